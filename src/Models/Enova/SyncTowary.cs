/*
 * Synchronises products from a wholesaler into the Enova Towary table by assigning wholesaler IDs
 * to existing towary, updating their prices and stock, or creating new towary. Each public entry
 * point checks the connection, fetches the wholesaler's product list through MakeImportRequest,
 * narrows it, counts the work and hands off to importToEnova. importToEnova either walks the
 * wholesaler list or walks Enova towary and matches them back to that list. It opens a separate
 * session and transaction per item, so one failure is logged and counted without stopping the
 * rest. The wholesaler ID is kept in the feature named by TowaryFeatureId, which later lookups
 * match on.
 */
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.Models.Responses;
using telverio.HurtownieSync.Models.Responses.Incom;
using telverio.HurtownieSync.Models.Transforms;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Core;
using Soneta.Handel;
using Soneta.Tools;
using Soneta.Towary;
using Soneta.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace telverio.HurtownieSync.Models.Enova
{
    public class SyncTowary
    {
        /// <summary>
        /// Fills in wholesaler IDs on towary that lack them. Products whose IDs
        /// TowaryTools.GetExistingTowaryIds reports are dropped first, so only unassigned IDs are
        /// matched, using mappingProductsType and the producer-symbol feature when one is given.
        /// </summary>
        public static MessageBoxInformation ImportIds(Session session, ConfigWholesale configWholesale, IterationType iterationType, MappingProductsType mappingProductsType, string symbolProducentaFeature = null)
        {
            TraceInfo.WriteProgress(configWholesale.Name + ": Importowanie identyfikatorów...");

            var mbox = configWholesale.CheckConnection();
            // The connection result is returned as is when its caption is the error caption, which
            // stops the import before any product is fetched.
            if (mbox.Caption == "Błąd")
                return mbox;

            var products = MakeImportRequest(configWholesale);

            var existingTowaryIds = TowaryTools.GetExistingTowaryIds(session, configWholesale, products.Select(p => p.id).ToArray());
            products = products.Where(p => !existingTowaryIds.Contains(p.id)).ToList();

            // Passes isOnlyIds as true so that, when iterating Enova, only towary with an empty ID
            // feature are counted, matching what importToEnova will walk.
            int productsTotalCount = getImportTotalCount(iterationType, session, configWholesale, products, true);

            importToEnova(products, session, configWholesale, out int importedCount, out int skippedCount, 
                                    out int errorsCount, iterationType, 
                                    ImportType.Id, mappingProductsType, symbolProducentaFeature);

            return Tools.GetMbox("Synchronizacja hurtowni...", $"{configWholesale.Name}: Zakończono sychronizację identyfikatorów towarów.\r\nTowary: {productsTotalCount}. Zaimportowano: {importedCount}. Pominięto: {skippedCount}. Błędy: {errorsCount}.");
        }

        /// <summary>
        /// Updates price and stock for towary already linked to a wholesaler ID. The product list
        /// is not filtered here; unlinked items are skipped later in importToEnova.
        /// </summary>
        public static MessageBoxInformation ImportPriceAndStock(Session session, ConfigWholesale configWholesale, IterationType iterationType)
        {
            TraceInfo.WriteProgress(configWholesale.Name + ": Importowanie cen i ilości...");

            var mbox = configWholesale.CheckConnection();
            if (mbox.Caption == "Błąd")
                return mbox;

            var products = MakeImportRequest(configWholesale);

            int productsTotalCount = getImportTotalCount(iterationType, session, configWholesale, products, false);

            importToEnova(products, session, configWholesale, out int importedCount, out int skippedCount, 
                                    out int errorsCount, iterationType, ImportType.PriceAndStock);

            return Tools.GetMbox("Synchronizacja hurtowni...", $"{configWholesale.Name}: Zakończono sychronizację danych towarów.\r\nTowary: {productsTotalCount}. Zaimportowano: {importedCount}. Pominięto: {skippedCount}. Błędy: {errorsCount}.");
        }

        public static MessageBoxInformation Import(Session session, ConfigWholesale configWholesale, string[] productIds)
        {
            TraceInfo.WriteProgress(configWholesale.Name + ": Importowanie towarów...");

            var mbox = configWholesale.CheckConnection();
            if (mbox.Caption == "Błąd")
                return mbox;

            // A null result is treated as meaning no usable IDs were given, and the import stops
            // with a message.
            var notEmptyProductIds = Tools.GetNotEmptyStringArrayElements(productIds);
            if (notEmptyProductIds == null)
                return Tools.GetMbox("Synchronizacja hurtowni...", configWholesale.Name + ": Nie podano ID produktów do pobrania.");

            // The full wholesaler list is fetched and then cut down to the requested IDs.
            var productsTransformed = MakeImportRequest(configWholesale).Where(p => notEmptyProductIds.Contains(p.id)).ToList();
            
            // Requested IDs the wholesaler did not return are only logged, not counted as errors;
            // for example, requesting A,B,C when only A and C come back logs B.
            var productIdsToRemove = notEmptyProductIds.Where(id => !productsTransformed.Select(p => p.id).Contains(id)).ToArray();
            var productIdsToRemoveNotEmpty = Tools.GetNotEmptyStringArrayElements(productIdsToRemove);
            if (productIdsToRemoveNotEmpty != null)
                Tools.SaveEnovaLog($"Nie znaleziono w hurtownii towarów o ID: '" + string.Join(",", productIdsToRemoveNotEmpty) + "'.");

            // Products already linked to a towar are dropped here, so this path only creates new
            // towary and the reported total counts only what remains.
            productsTransformed = removeExistingProducts(configWholesale, productsTransformed);
            int productsTotalCount = productsTransformed.Count;

            // Always iterates the wholesaler list with ImportType.All, creating one new towar per
            // remaining product.
            importToEnova(productsTransformed, session, configWholesale, out int importedCount, out int skippedCount, 
                                    out int errorsCount, IterationType.Wholesale, ImportType.All);
         
            return Tools.GetMbox("Synchronizacja hurtowni...", $"{configWholesale.Name}: Zakończono sychronizację danych towarów.\r\nTowary: {productsTotalCount}. Zaimportowano: {importedCount}. Pominięto: {skippedCount}. Błędy: {errorsCount}.");
        }

        /// <summary>
        /// Finds towary whose ID feature matches any product ID with a single In query and removes
        /// those products. For products A,B,C where a towar carries B in the feature, A and C are
        /// returned. When no non-empty IDs come back, the list is returned unchanged and nothing is
        /// logged.
        /// </summary>
        private static List<TransformResponseProduct> removeExistingProducts(ConfigWholesale configWholesale, List<TransformResponseProduct> products)
        {
            var handelModule = HandelModule.GetInstance(configWholesale.Session);
            // Feature fields are addressed in a FieldCondition by the path Features.<name>.
            var featureName = "Features." + configWholesale.TowaryFeatureId;

            var productIds = products.Select(p => p.id).ToArray();
            var whereIn = new FieldCondition.In(featureName, productIds);

            var towaryExist = handelModule.Towary.Towary.WgKodu[whereIn];

            var productIdsToRemove = towaryExist.Select(t => t.Features.GetString(configWholesale.TowaryFeatureId)).ToArray();
            var productIdsToRemoveNotEmpty = Tools.GetNotEmptyStringArrayElements(productIdsToRemove);
            if (productIdsToRemoveNotEmpty != null)
            {
                Tools.SaveEnovaLog("Pominięto import towarów, które już istnieją w telverio: '" + string.Join(",", productIdsToRemoveNotEmpty) + "'.");
            }
            else return products;

            return products.Where(p => !productIdsToRemoveNotEmpty.Contains(p.id)).ToList();
        }

        /// <summary>
        /// Only the Incom type is handled; any other wholesaler type returns an empty list.
        /// </summary>
        public static List<TransformResponseProduct> MakeImportRequest(ConfigWholesale configWholesale)
        {
            var products = new List<TransformResponseProduct>();

            switch (configWholesale.Type)
            {
                case WholesaleType.Incom:
                    List<TowarInfoTypePHP> allTowaryInfo = ResponseIncomTowaryInfoGetList.GetAllTowaryInfo(configWholesale);
                    products = TransformResponseProduct.GetByWholesaleType(configWholesale, allTowaryInfo);

                    break;
                default: 
                    break;
            }

            return products;
        }

        /// <summary>
        /// Get total iterations count for Import.
        /// </summary>
        /// <returns>Total iterations count.</returns>
        private static int getImportTotalCount(IterationType iterationType, Session session, ConfigWholesale configWholesale, List<TransformResponseProduct> products, bool isOnlyIds)
        {
            // Wholesale iteration counts the product list, Enova iteration counts the towary that
            // importToEnova would walk with the same filter, and any other type counts 0.
            switch (iterationType)
            {
                case IterationType.Wholesale: 
                    return products.Count;

                case IterationType.Enova: 
                    return getTowaryToProcess(session, configWholesale, isOnlyIds).Count();

                default: 
                    return 0;
            }
        }

        /// <summary>
        /// Get towary to process.
        /// </summary>
        private static IEnumerable<Towar> getTowaryToProcess(Session session, ConfigWholesale configWholesale, bool isOnlyIds)
        {
            // The filtered branch is a deferred LINQ query, so it is evaluated again each time it
            // is counted or enumerated.
            IEnumerable<Towar> towaryQuery;

            var handelModule = HandelModule.GetInstance(session);
            var towaryWgCode = handelModule.Towary.Towary.WgKodu;

            // With isOnlyIds, only towary whose ID feature is null or empty are kept, that is,
            // those still needing a wholesaler ID.
            if (isOnlyIds)
                towaryQuery = towaryWgCode.Where(t => string.IsNullOrEmpty(t.Features.GetString(configWholesale.TowaryFeatureId)));
            else
                towaryQuery = towaryWgCode;
            
            return towaryQuery;
        }

        /// <summary>
        /// Import towary to Enova.
        /// </summary>
        private static void importToEnova(List<TransformResponseProduct> products, Session session, ConfigWholesale configWholesale, 
                                                out int importedCount, out int skippedCount, out int errorsCount,
                                                IterationType iterationType, ImportType importType,
                                                MappingProductsType? mappingProductsType = null, string symbolProducentaFeature = null)
        {
            // i is the 1-based position used for progress and must advance for every item,
            // including skipped ones.
            int i = 1;
            importedCount = 0;
            skippedCount = 0;
            errorsCount = 0;

            switch (iterationType)
            {
                case IterationType.Wholesale:
                    foreach (var product in products)
                    {
                        try
                        {
                            // Progress is position over total; for example, item 3 of 4 gives
                            // 0.75.
                            var percent = new Percent(Convert.ToDecimal(i) / products.Count);
                            TraceInfo.SetProgressBar(percent);
                            TraceInfo.WriteProgress($"{configWholesale.Name}: Importowanie towaru ({i}/{products.Count}) - '{product.name}'...");

                            // Each product gets its own session and transaction, so an exception
                            // before Commit leaves only that product's changes unsaved while the
                            // loop goes on.
                            using (Session s = session.Login.CreateSession(false, false))
                            {
                                using (ITransaction t = s.Logout(true))
                                {
                                    switch (importType)
                                    {
                                        case ImportType.Id:
                                            // Value is read without a check; the ImportIds caller
                                            // always supplies a mapping type.
                                            var towar = TowaryTools.EnovaFindTowar(configWholesale, s, product, mappingProductsType.Value, symbolProducentaFeature, true);
                                            importTowarIdToEnova(configWholesale, towar, product.id);
                                            break;
                                        case ImportType.PriceAndStock:
                                            var towarPriceAndStock = TowaryTools.EnovaFindTowarByWholesaleId(configWholesale, s, product);
                                            if (towarPriceAndStock != null)
                                            {
                                                importTowarPriceAndStockToEnova(configWholesale, towarPriceAndStock, product);
                                            }
                                            else
                                            {
                                                // An unlinked towar counts as a skip, not an error.
                                                // i is advanced here because continue bypasses the
                                                // increment at the end of the loop, and Commit and
                                                // Save are bypassed too.
                                                skippedCount++;
                                                i++;
                                                continue;
                                            }

                                            break;
                                        case ImportType.All:
                                            // ImportTowarToEnova does not commit; the Commit below
                                            // applies the new towar.
                                            ImportTowarToEnova(configWholesale, s, product, null);
                                            break;
                                    }
                                    t.Commit();
                                }

                                // Commit applies the transaction to the session, and Save then
                                // writes the session out; a product counts as imported only after
                                // both succeed.
                                s.Save();
                            }

                            importedCount++;
                        }
                        catch (Exception e)
                        {
                            // Any exception counts as one error and is logged with the product ID,
                            // and the loop moves on to the next product.
                            errorsCount++;
                            var errors = Tools.GetErrors(e, true);
                            Tools.SaveEnovaLog("Błąd produktu: " + product.id + " => " + errors);
                        }

                        i++;
                    }
                    break;

                case IterationType.Enova:
                    // HasValue plays the role of isOnlyIds. ID import (mapping type given) walks
                    // only towary lacking an ID, while price and stock import walks all towary.
                    var towaryQuery = getTowaryToProcess(session, configWholesale, mappingProductsType.HasValue);
                    var productsTotalCount = towaryQuery.Count();

                    foreach (var towarQuery in towaryQuery)
                    {
                        try
                        {
                            var percent = new Percent(Convert.ToDecimal(i) / productsTotalCount);
                            TraceInfo.SetProgressBar(percent);
                            TraceInfo.WriteProgress($"{configWholesale.Name}: Importowanie towaru ({i}/{productsTotalCount}) - '{towarQuery}'...");

                            using (Session s = session.Login.CreateSession(false, false))
                            {
                                var handelModule = HandelModule.GetInstance(s);
                                // The towar is reloaded by ID in the new session, since the
                                // enumerated row belongs to the outer session and edits must go
                                // through s.
                                var towar = handelModule.Towary.Towary[towarQuery.ID];

                                using (ITransaction t = s.Logout(true))
                                {
                                    if (mappingProductsType.HasValue)
                                    {
                                        // Matches a wholesaler product to the towar using the
                                        // mapping type and the optional producer-symbol feature,
                                        // then writes that product's id.
                                        var productFound = TransformResponseProduct.FindByTowar(products, towar, mappingProductsType.Value, symbolProducentaFeature, true);
                                        importTowarIdToEnova(configWholesale, towar, productFound.id);
                                    }
                                    else
                                    {
                                        // For price and stock, the match uses the wholesaler ID
                                        // already stored on the towar; towary without a match are
                                        // counted as skipped.
                                        var productFound = TransformResponseProduct.FindByTowarWholesaleId(configWholesale, products, towar);
                                        if (productFound != null)
                                        {
                                            importTowarPriceAndStockToEnova(configWholesale, towar, productFound);
                                        }
                                        else
                                        {
                                            skippedCount++;
                                            i++;
                                            continue;
                                        }
                                    }

                                    t.Commit();
                                }

                                s.Save();
                            }

                            importedCount++;
                        }
                        catch (Exception e)
                        {
                            errorsCount++;
                            var errors = Tools.GetErrors(e, true);
                            Tools.SaveEnovaLog($"Błąd towaru: {towarQuery} => {errors}");
                        }

                        i++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the ID only when the towar exists and its ID feature is still empty, so an
        /// existing link is never overwritten and a null towar from a failed lookup is ignored.
        /// </summary>
        private static void importTowarIdToEnova(ConfigWholesale configWholesale, Towar towar, string productId)
        {
            if (towar != null && string.IsNullOrEmpty(towar.Features.GetString(configWholesale.TowaryFeatureId)))
            {
                towar.Features[configWholesale.TowaryFeatureId] = productId;
            }
        }

        private static void importTowarPriceAndStockToEnova(ConfigWholesale configWholesale, Towar towar, TransformResponseProduct product)
        {
            // Sets the net price in the configured price definition and stores the stock quantity
            // in the configured feature.
            towar.Ceny[configWholesale.TowaryDefinicjaCeny].Netto = new DoubleCy(product.price_netto);
            towar.Features[configWholesale.TowaryFeatureIloscImport] = product.stock;

            // The higher price only ever rises: with a stored higher net price of 12, a new net
            // price of 10 leaves it at 12, while 15 raises it to 15.
            if (product.price_netto > towar.Ceny[configWholesale.TowaryDefinicjaCenyWyzszej].Netto)
                towar.Ceny[configWholesale.TowaryDefinicjaCenyWyzszej].Netto = new DoubleCy(product.price_netto);
        }

        /// <summary>
        /// Import towar to Enova.
        /// </summary>
        public static void ImportTowarToEnova(ConfigWholesale configWholesale, Session sessionEdit, TransformResponseProduct product, string ecommerceId)
        {
            // Creates one towar from a wholesaler product inside the caller's session and
            // transaction; it does not commit or save. The row is added to the table before its
            // fields and features are set.
            var coreModule = CoreModule.GetInstance(sessionEdit);
            var handelModule = HandelModule.GetInstance(sessionEdit);

            var towarNew = new Towar();
            
            handelModule.Towary.Towary.AddRow(towarNew);

            towarNew.Nazwa = product.name;
            towarNew.EAN = product.ean;

            // The ecommerce ID is stored only when both a value and the target feature name are
            // present.
            if (!string.IsNullOrEmpty(ecommerceId) && !string.IsNullOrEmpty(configWholesale.ZdFeatureEcommerceTowarId))
                towarNew.Features[configWholesale.ZdFeatureEcommerceTowarId] = ecommerceId;

            if (!string.IsNullOrEmpty(product.tax_rate))
            {
                // Rate codes are looked up with a percent sign; for example, a tax_rate of ' 23'
                // becomes '23%'.
                var taxRate = product.tax_rate.Trim() + "%";
                var definicjaStawkiVat = coreModule.DefStawekVat.WgKodu[taxRate];
                if (definicjaStawkiVat != null)
                {
                    towarNew.DefinicjaStawki = definicjaStawkiVat;
                }
                else
                {
                    // An unknown VAT code is logged, and the towar keeps whatever default rate it
                    // was created with.
                    Tools.SaveEnovaLog($"Nie znaleziono stawki VAT o kodzie '{taxRate}' dla towaru o id '{product.id}'. Ustawiono domyślną.");
                }
            }

            if (!string.IsNullOrEmpty(product.unit))
            {
                // Units are matched by trimmed code; an unknown unit is logged and the default is
                // kept.
                var unit = product.unit.Trim();
                var jednostkaMiary = handelModule.Towary.Jednostki.WgKodu[unit];
                if (jednostkaMiary != null)
                {
                    towarNew.Jednostka = jednostkaMiary;
                }
                else
                {
                    Tools.SaveEnovaLog($"Nie znaleziono jednostki miary o kodzie '{unit}' dla towaru o id '{product.id}'. Ustawiono domyślną.");
                }
            }

            // Links the new towar to the product ID and then applies price and stock, the same
            // steps the other import types use.
            importTowarIdToEnova(configWholesale, towarNew, product.id);

            importTowarPriceAndStockToEnova(configWholesale, towarNew, product);
        }
    }
}
