/*
 * Selects an import's scope; with no explicit values Id is 0, PriceAndStock 1 and All 2.
 */
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Enova
{
    public enum ImportType
    {
        Id,
        PriceAndStock,
        All
    }
}
