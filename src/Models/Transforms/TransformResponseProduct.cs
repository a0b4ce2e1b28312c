/*
 * Maps wholesaler product lists into a common product shape, then finds the entry matching a
 * Towar. GetByWholesaleType converts only Incom lists, and other types return an empty list.
 * FindByTowar matches by EAN, by a producer symbol held in a caller-chosen Towar feature, or by
 * name. FindByTowarWholesaleId matches the wholesaler's own id, which is stored in the Towar
 * feature named by the configuration. Every lookup compares trimmed strings and returns the first
 * match in list order.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.IncomWsdl;
using Soneta.Towary;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Models.Transforms
{
    public class TransformResponseProduct
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ean { get; set; }
        public string producer_symbol { get; set; }
        public decimal price_netto { get; set; }
        public double stock { get; set; }
        public string unit { get; set; }
        public string tax_rate { get; set; }
        /// <summary>
        /// The list is passed as object so that each wholesaler branch can cast it to its own proxy
        /// type.
        /// </summary>
        public static List<TransformResponseProduct> GetByWholesaleType(ConfigWholesale configWholesale, object productList)
        {
            List<TransformResponseProduct> res = new List<TransformResponseProduct>();
            switch (configWholesale.Type)
            {
                case WholesaleType.Incom:
                    res = getByIncom(configWholesale, productList);
                    break;
            }
            return res;
        }
        private static List<TransformResponseProduct> getByIncom(ConfigWholesale configWholesale, object productList)
        {
            // Expects a List<TowarInfoTypePHP>.
            var responseProducts = productList as List<TowarInfoTypePHP>;
            List<TransformResponseProduct> res = new List<TransformResponseProduct>();
            foreach (var rp in responseProducts)
            {
                // The Incom Symbol becomes the id that FindByTowarWholesaleId compares against. A
                // missing net price or stock becomes 0.
                res.Add(new TransformResponseProduct()
                {
                    id = rp.Symbol,
                    name = rp.Nazwa,
                    ean = rp.EAN,
                    producer_symbol = rp.SymbolProducenta,
                    price_netto = rp.CenaNetto ?? 0,
                    stock = (double)(rp.Stan ?? 0),
                    unit = rp.JednostkaMiary,
                    tax_rate = rp.StawkaVAT
                });
            }
            return res;
        }
        /// <summary>
        /// Returns null when nothing matches, when the Towar has no value for the chosen mapping,
        /// or when the mapping type has no case below. The exception is used only if
        /// throwExceptionWhenNotFinded is true.
        /// </summary>
        public static TransformResponseProduct FindByTowar(List<TransformResponseProduct> products, Towar towar, MappingProductsType mappingProductsType, string symbolProducentaFeature = null, bool throwExceptionWhenNotFinded = false)
        {
            TransformResponseProduct res = null;
            // Describes the search criterion for the error message, and stays empty when the Towar
            // had nothing to search by.
            string text = "";
            switch (mappingProductsType)
            {
                case MappingProductsType.Ean:
                    if (!string.IsNullOrEmpty(towar.EAN))
                    {
                        // Both sides are trimmed and compared case-sensitively, so ' 590123 '
                        // matches '590123' but a difference in letter case does not. Products with
                        // an empty EAN are skipped, and among duplicates the first one wins.
                        res = products
                            .Where(p => !string.IsNullOrEmpty(p.ean) && p.ean.Trim() == towar.EAN.Trim())
                            .FirstOrDefault();
                        text = $"z EAN: '{towar.EAN}'";
                    }
                    break;
                case MappingProductsType.SymbolProducenta:
                    if (!string.IsNullOrEmpty(symbolProducentaFeature))
                    {
                        // The producer symbol lives in a Towar feature whose name the caller
                        // passes in, so without that name this mapping never matches.
                        string towarSymbolProducenta = towar.Features.GetString(symbolProducentaFeature);
                        if (!string.IsNullOrEmpty(towarSymbolProducenta))
                        {
                            res = products
                                .Where(p => !string.IsNullOrEmpty(p.producer_symbol) && p.producer_symbol.Trim() == towarSymbolProducenta.Trim())
                                .FirstOrDefault();
                        }
                        // Set even when the feature value is empty, so the message then shows an
                        // empty value.
                        text = $"z cechą '{symbolProducentaFeature}' mającą wartość: '{towarSymbolProducenta}'";
                    }
                    break;
                case MappingProductsType.Nazwa:
                    if (!string.IsNullOrEmpty(towar.Nazwa))
                    {
                        res = products
                            .Where(p => !string.IsNullOrEmpty(p.name) && p.name.Trim() == towar.Nazwa.Trim())
                            .FirstOrDefault();
                        text = $"z nazwą: '{towar.Nazwa}'";
                    }
                    break;
            }
            // The non-short-circuit & on two bools gives the same result as &&.
            if (res == null & throwExceptionWhenNotFinded)
            {
                // The message is built from the criterion text and the Towar's ToString.
                throw new WithoutStackException($"Nie znaleziono produktu {text} (Towar: {towar}).");
            }
            return res;
        }
        public static TransformResponseProduct FindByTowarWholesaleId(ConfigWholesale configWholesale, List<TransformResponseProduct> products, Towar towar)
        {
            TransformResponseProduct res = null;
            // The feature name comes from the configuration. An empty feature value skips the
            // search and returns null.
            string towarWholesaleId = towar.Features.GetString(configWholesale.TowaryFeatureId);
            if (!string.IsNullOrEmpty(towarWholesaleId))
            {
                res = products
                    .Where(p => !string.IsNullOrEmpty(p.id) && p.id.Trim() == towarWholesaleId.Trim())
                    .FirstOrDefault();
            }
            return res;
        }
    }
}
