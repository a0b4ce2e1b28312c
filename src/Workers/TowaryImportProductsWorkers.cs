/*
 * Adds an action to the products list that imports products through SyncTowary.Import, passing the
 * ProductIdsArray from @params. The ids go unchanged either to one chosen wholesaler or, for
 * "Wszystkie", to each active one in its own session, with the result texts joined. Any exception
 * is logged and returned as an error box.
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

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.TowaryImportProductsWorkers), typeof(Soneta.Towary.Towary))]

namespace telverio.HurtownieSync.Workers;

public class TowaryImportProductsWorkers : ContextBase {
    /// <summary>
    /// configWholesales is assigned only in IsVisibleImportProducts; before that the licence check
    /// receives null.
    /// </summary>
    public TowaryImportProductsWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

    static List<ConfigWholesale> configWholesales { get; set; }

    [Context]
    public ChooseConfigWholesaleImportProductsParams @params { get; set; }

    [Action("Hurtownie/Importuj towary...",
     Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
     Icon = ActionIcon.Accept,
     Priority = 90020)]
    public object ImportProducts() {
        try {
            if (@params.WholesaleName == "Wszystkie") {
                string logs = "";
                foreach (ConfigWholesale configWholesale in WorkersTools.AddConfigWholesalesToCx(Context)) {
                    using (Session otherSession = Session.Login.CreateSession(true, false)) {
                        // The same ProductIdsArray is sent to every wholesaler, and each session
                        // is disposed after its import.
                        logs += SyncTowary.Import(otherSession, configWholesale, @params.ProductIdsArray).Text + "\r\n";
                    }
                }

                return Tools.GetMbox("Synchronizacja hurtowni...", logs, MessageBoxInformationType.Information);
            }

            // A name with no active match leaves configWholesaleToUse null.
            ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

            return SyncTowary.Import(Session, configWholesaleToUse, @params.ProductIdsArray);
        }
        catch (Exception e) {
            Tools.SaveEnovaError(e);
            return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
        }
    }

    /// <summary>
    /// Shown whenever at least one active wholesaler exists, and the list is also stored for the
    /// constructor.
    /// </summary>
    public static bool IsVisibleImportProducts(Context cx) {
        configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

        return WorkersTools.AddConfigWholesalesToCx(cx).Count > 0;
    }
}
