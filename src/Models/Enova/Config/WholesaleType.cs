/*
 * Names the supported wholesalers; Incom is the only member and, at value 0, the enum's default.
 */
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Enova.Config
{
    public enum WholesaleType
    {
        [Caption("Incom")]
        Incom = 0,
    }
}
