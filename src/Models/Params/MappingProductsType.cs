/*
 * Picks the key used to match products: EAN, manufacturer symbol or name, each with a Caption
 * label.
 */
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Params
{
    public enum MappingProductsType
    {
        [Caption("Po EAN")]
        Ean,
        [Caption("Po symbolu producenta")]
        SymbolProducenta,
        [Caption("Po nazwie")]
        Nazwa
    }
}
