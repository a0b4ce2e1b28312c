using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Params;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.DokHandloweExportWorkers), typeof(DokHandlowe))]

namespace telverio.HurtownieSync.Workers;

public class DokHandloweExportWorkers : ContextBase {
        public DokHandloweExportWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

        [Context]
        public ChooseConfigWholesaleExportOrdersParams @params { get; set; }

        [Context]
        public DokumentHandlowy[] Dokumenty { get; set; }

        static List<ConfigWholesale> configWholesales { get; set; }

        [Action("Hurtownie/Eksportuj zamówienia (zaznaczone)",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90006)]
        public object ExportZamowienia() {
                try {
                        if (@params.WholesaleName == "Wszystkie") {
                                return Tools.GetMbox("Synchronizacja hurtowni...", "Należy wybrać hurtownię.", MessageBoxInformationType.Error);
                        }

                        ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                        return SyncDokHandlowe.ExportZamowienia(Session, configWholesaleToUse, true, @params.IsSetBlokada, Dokumenty);
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        public static bool IsVisibleExportZamowienia(Context cx) {
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

            return WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
                   WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.WZ, KategoriaHandlowa.ZD });
        }
}
