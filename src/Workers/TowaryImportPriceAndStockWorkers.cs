/*
 * Adds an action to the products list that imports prices and stock levels through
 * SyncTowary.ImportPriceAndStock, using the IterationType chosen in @params. It follows the same
 * all-or-one pattern as the identifier import. Each wholesaler is run in its own session in the
 * "Wszystkie" case, and any exception is logged and shown as an error box.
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

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.TowaryImportPriceAndStockWorkers), typeof(Soneta.Towary.Towary))]

namespace telverio.HurtownieSync.Workers;

public class TowaryImportPriceAndStockWorkers : ContextBase {
    /// <summary>
    /// configWholesales is assigned only in IsVisibleImportPriceAndStock, so the licence check gets
    /// null until that method has run.
    /// </summary>
    public TowaryImportPriceAndStockWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

    static List<ConfigWholesale> configWholesales { get; set; }

    [Context]
    public ChooseConfigWholesaleImportProductPriceAndStockParams @params { get; set; }

    [Action("Hurtownie/Importuj cenę i ilość...",
     Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
     Icon = ActionIcon.Accept,
     Priority = 90010)]
    public object ImportPriceAndStock() {
        try {
            // The result texts of the wholesalers are joined with CRLF, giving one line per
            // wholesaler in a single information box.
            if (@params.WholesaleName == "Wszystkie") {
                string logs = "";
                foreach (ConfigWholesale configWholesale in WorkersTools.AddConfigWholesalesToCx(Context)) {
                    using (Session otherSession = Session.Login.CreateSession(true, false)) {
                        logs += SyncTowary.ImportPriceAndStock(otherSession, configWholesale, @params.IterationType).Text + "\r\n";
                    }
                }

                return Tools.GetMbox("Synchronizacja hurtowni...", logs, MessageBoxInformationType.Information);
            }

            // The chosen name must match an active configuration exactly; with no match, null is
            // passed to SyncTowary.
            ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

            return SyncTowary.ImportPriceAndStock(Session, configWholesaleToUse, @params.IterationType);
        }
        catch (Exception e) {
            Tools.SaveEnovaError(e);
            return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
        }
    }

    /// <summary>
    /// Shown whenever at least one active wholesaler exists, regardless of the view, and the list
    /// is also kept for the licence check.
    /// </summary>
    public static bool IsVisibleImportPriceAndStock(Context cx) {
        configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

        return WorkersTools.AddConfigWholesalesToCx(cx).Count > 0;
    }
}
