using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.UI.Models.Params;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.AllegroWorkers), typeof(DokHandlowe))]
[assembly: Worker(typeof(telverio.HurtownieSync.Workers.AllegroAutoWorkers), typeof(DokHandlowe))]

namespace telverio.HurtownieSync.Workers;

public class AllegroWorkers : ContextBase {
        public AllegroWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

        [Context]
        public AllegroAddParcelTrackingNumberParams @params { get; set; }

        [Context]
        public DokumentHandlowy[] Dokumenty { get; set; }

        static List<ConfigWholesale> configWholesales { get; set; }//do licencji

        [Action("Hurtownie/Allegro: dodaj numer listu przewozowego",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90050)]
        public object AllegroAddParcelTrackingNumber() {
                try {
                        return SyncDokHandlowe.AllegroAddParcelTrackingNumber(Session, Dokumenty, @params, null);
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        public static bool IsVisibleAllegroAddParcelTrackingNumber(Context cx) {
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);//do licencji

            return WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.ZamówienieOdbiorcy });
        }
}

public class AllegroAutoWorkers : ContextBase {
        public AllegroAutoWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

        [Context]
        public ChooseConfigWholesaleParams @params { get; set; }

        [Context]
        public DokumentHandlowy[] Dokumenty { get; set; }

        static List<ConfigWholesale> configWholesales { get; set; }

        [Action("Hurtownie/Allegro: dodaj numery listów przewozowych z ZD",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90060)]
        public object AllegroAddParcelTrackingNumberAuto() {
                try {
                        if (@params.WholesaleName == "Wszystkie") {
                                return Tools.GetMbox("Synchronizacja hurtowni...", "Należy wybrać hurtownię.", MessageBoxInformationType.Error);
                        }

                        ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                        return SyncDokHandlowe.AllegroAddParcelTrackingNumber(Session, Dokumenty, null, configWholesaleToUse);
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        public static bool IsVisibleAllegroAddParcelTrackingNumberAuto(Context cx) {
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

            return WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
                   WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.ZamówienieOdbiorcy });
        }
}
