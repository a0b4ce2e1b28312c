/*
 * Adds an action to the products list that imports product identifiers from one active wholesaler
 * or, when "Wszystkie" is chosen, from each of them in turn through SyncTowary.ImportIds. The
 * IterationType, MappingProductsType and SymbolProducentaFeature values from @params are forwarded
 * unchanged. Any exception is logged and returned as an error box.
 */
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using Soneta.Business;
using Soneta.Business.UI;
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.TowaryImportIdsWorkers), typeof(Soneta.Towary.Towary))]

namespace telverio.HurtownieSync.Workers;

public class TowaryImportIdsWorkers : ContextBase {
    /// <summary>
    /// The licence check receives the static configWholesales list, which is assigned only in
    /// IsVisibleImportIds and is null before that method has run.
    /// </summary>
    public TowaryImportIdsWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

    static List<ConfigWholesale> configWholesales { get; set; }

    [Context]
    public ChooseConfigWholesaleImportProductIdsParams @params { get; set; }

    [Action("Hurtownie/Importuj identyfikatory...",
     Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
     Icon = ActionIcon.Accept,
     Priority = 90000)]
    public object ImportIds() {
            try {
                    // Each wholesaler runs in its own session, which is disposed after its import;
                    // the result texts are joined with CRLF into one information box.
                    if (@params.WholesaleName == "Wszystkie") {
                            string logs = "";
                            foreach (ConfigWholesale configWholesale in WorkersTools.AddConfigWholesalesToCx(Context)) {
                                    using (Session otherSession = Session.Login.CreateSession(true, false)) {
                                            logs += SyncTowary.ImportIds(otherSession, configWholesale,
                                                                        @params.IterationType,
                                                                        @params.MappingProductsType,
                                                                        @params.SymbolProducentaFeature).Text + "\r\n";
                                    }
                            }

                            return Tools.GetMbox("Synchronizacja hurtowni...", logs, MessageBoxInformationType.Information);
                    }

                    // This single-wholesaler path uses the action's own Session; a name with no
                    // active match gives a null configuration.
                    ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                    return SyncTowary.ImportIds(Session, configWholesaleToUse,
                                                @params.IterationType,
                                                @params.MappingProductsType,
                                                @params.SymbolProducentaFeature);
            }
            catch (Exception e) {
                    Tools.SaveEnovaError(e);
                    return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
            }
    }

    /// <summary>
    /// No view check here: any products view shows the action when at least one active wholesaler
    /// exists. The list is also kept for the constructor's licence check.
    /// </summary>
    public static bool IsVisibleImportIds(Context cx) {
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

            return WorkersTools.AddConfigWholesalesToCx(cx).Count > 0;
        }
}
