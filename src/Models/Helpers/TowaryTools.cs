/*
 * Looks up enova goods (Towar) and related lists through the session's HandelModule. Dictionary
 * helpers return sorted names of feature definitions of one type and sorted codes of service-type
 * goods. GetExistingTowaryIds reports which incoming wholesale product ids already have a matching
 * good, found through the feature named in ConfigWholesale.TowaryFeatureId. EnovaFindTowar matches
 * a single TransformResponseProduct by EAN, manufacturer-symbol feature or name, depending on the
 * mapping type. It can throw a WithoutStackException so that a missing good is logged without a
 * stack trace. EnovaFindTowarByWholesaleId matches a product by the same wholesale-id feature and
 * returns null when nothing matches.
 */
using Soneta.Business;
using Soneta.CRM;
using Soneta.Handel;
using Soneta.Kasa;
using Soneta.Towary;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.Models.Transforms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace telverio.HurtownieSync.Models.Helpers
{
    public class TowaryTools
    {
        #region Static methods

        /// <summary>
        /// A null typeNumbersParam means decimal features. The names are sorted with the default
        /// string comparer.
        /// </summary>
        public static string[] GetFeatureList(Session session, FeatureTypeNumber? typeNumbersParam = null)
        {
            var typeNumber = typeNumbersParam == null ? FeatureTypeNumber.Decimal : typeNumbersParam;
            var handel = HandelModule.GetInstance(session);

            var fds = handel.Towary.Towary.FeatureDefinitions.Cast<FeatureDefinition>().Where(fd => fd.TypeNumber == typeNumber).OrderBy(fd => fd.Name);

            return fds.Select(fd => fd.Name).ToArray();
        }

        /// <summary>
        /// Scans all goods by code and keeps only those of type Usługa.
        /// </summary>
        public static string[] GetUslugiKodyList(Session session)
        {
            var handel = HandelModule.GetInstance(session);

            var uslugi = handel.Towary.Towary.WgKodu.Where(t => t.Typ == TypTowaru.Usługa);

            return uslugi.Select(t => t.Kod).OrderBy(p => p).ToArray();
        }

        /// <summary>
        /// Scans every good and reads the feature named by TowaryFeatureId. Ids from productsIds
        /// with no matching good are absent from the result, and duplicate matches are collapsed by
        /// Distinct.
        /// </summary>
        public static List<string> GetExistingTowaryIds(Session session, ConfigWholesale configWholesale, string[] productsIds)
        {
            HandelModule handel = HandelModule.GetInstance(session);

            return handel.Towary.Towary.WgKodu.Where(
                t => productsIds.Contains(t.Features.GetString(configWholesale.TowaryFeatureId))
            ).Select(t => t.Features.GetString(configWholesale.TowaryFeatureId)).Distinct().ToList();
        }

        /// <summary>
        /// If the key field for the chosen mapping is empty, or the mapping type has no case, towar
        /// stays null and featureStr stays "", so any thrown message then names only the product
        /// id.
        /// </summary>
        public static Towar EnovaFindTowar(
            ConfigWholesale configWholesale, Session session, TransformResponseProduct product,
            MappingProductsType mappingProductsType,
            string symbolProducentaFeature = null,
            bool throwExceptionWhenNotFinded = false
        )
        {
            HandelModule handel = HandelModule.GetInstance(session);
            Towar towar = null;
            string featureStr = "";

            switch (mappingProductsType)
            {
                case MappingProductsType.Ean:
                    if (!string.IsNullOrEmpty(product.ean))
                    {
                        // Uses the EAN index with the trimmed value and takes the first good when
                        // several share an EAN.
                        towar = handel.Towary.Towary.WgEAN[product.ean.Trim()].FirstOrDefault();
                        featureStr = $"z EAN: '{product.ean}'";
                    }
                    break;
                case MappingProductsType.SymbolProducenta:
                    if (!string.IsNullOrEmpty(product.producer_symbol))
                    {
                        // Does a linear scan over all goods in name order. Goods without the
                        // feature give null and never match, and the first match wins.
                        towar = handel.Towary.Towary.WgNazwy.Where(
                            t => t.Features.GetString(symbolProducentaFeature)?.Trim() == product.producer_symbol.Trim()
                        ).FirstOrDefault();
                        featureStr = $"z cechą '{symbolProducentaFeature}' mającą wartość: '{product.producer_symbol}'";
                    }
                    break;
                case MappingProductsType.Nazwa:
                    if (!string.IsNullOrEmpty(product.name))
                    {
                        // Uses the name index, so the trimmed product name must equal the good's
                        // name exactly.
                        towar = handel.Towary.Towary.WgNazwy[product.name.Trim()].FirstOrDefault();
                        featureStr = $"z nazwą: '{product.name}'";
                    }
                    break;
            }
            if (towar == null && throwExceptionWhenNotFinded)
            {
                throw new WithoutStackException(
                    $"Nie znaleziono towaru {featureStr} (ID: {product.id})."
                );
            }

            return towar;
        }

        /// <summary>
        /// Never throws for a missing good. It returns null when product.id is empty or no good's
        /// trimmed wholesale-id feature equals the trimmed id.
        /// </summary>
        public static Towar EnovaFindTowarByWholesaleId(
            ConfigWholesale configWholesale, Session session, TransformResponseProduct product
        )
        {
            HandelModule handel = HandelModule.GetInstance(session);
            Towar towar = null;

            if (!string.IsNullOrEmpty(product.id))
            {
                towar = handel.Towary.Towary.WgNazwy.Where(
                    t => t.Features.GetString(configWholesale.TowaryFeatureId)?.Trim() == product.id.Trim()
                ).FirstOrDefault();
            }
            return towar;
        }

        #endregion
    }
}
