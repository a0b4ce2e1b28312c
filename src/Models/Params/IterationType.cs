/*
 * Chooses which side a pass iterates over: wholesaler products (Wholesale, 0) or telverio goods
 * (Enova, 1).
 */
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Params
{
    public enum IterationType
    {
        [Caption("Po produktach hurtowni")]
        Wholesale,
        [Caption("Po towarach telverio")]
        Enova
    }
}
