/*
 * Adds wholesaler actions to the trade-document list: updating orders for the selected documents,
 * importing invoices, generating ZD documents (offered on PZ views) and copying recipient
 * addresses from ecommerce. Each public action wraps a private method in a try/catch that logs the
 * exception through Tools.SaveEnovaError and returns it as an error message box. The private
 * methods read the wholesaler name from @params, find the matching active configuration through
 * WorkersTools.AddConfigWholesalesToCx and hand the work to SyncDokHandlowe. Each action has an
 * IsVisible method that shows it only when at least one active wholesaler exists and the current
 * view's trade category fits.
 */
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: Worker(typeof(telverio.HurtownieSync.Workers.DokHandloweWorkers), typeof(DokHandlowe))]

namespace telverio.HurtownieSync.Workers;

public class DokHandloweWorkers : ContextBase {
        /// <summary>
        /// The licence check receives the static configWholesales list, which in this class is
        /// assigned only in IsVisibleUpdateZamowienia; until that method has run the list is null.
        /// </summary>
        public DokHandloweWorkers(Context cx) : base(cx) => _licence.LicenceChecker.Check(cx, configWholesales);

        /// <summary>
        /// WholesaleName either names one configuration or equals "Wszystkie", which the import and
        /// ZD actions treat as every active configuration and the other actions reject.
        /// </summary>
        [Context]
        public ChooseConfigWholesaleParams @params { get; set; }

        /// <summary>
        /// The documents selected in the list, passed to SyncDokHandlowe by the update, ZD and
        /// address-copy actions; the combined ZD-and-address action does not use them.
        /// </summary>
        [Context]
        public DokumentHandlowy[] Dokumenty { get; set; }

        /// <summary>
        /// Static, so the value is shared by every instance of this worker and is overwritten on
        /// each call of IsVisibleUpdateZamowienia.
        /// </summary>
        static List<ConfigWholesale> configWholesales { get; set; }

        /// <summary>
        /// The menu path puts the action under "Hurtownie", and Priority orders the actions in that
        /// submenu, here 90005 to 90040.
        /// </summary>
        [Action("Hurtownie/Aktualizuj dane zamówień (zaznaczone)",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90005)]
        public object UpdateZamowienia() {
                try {
                        return updateZamowienia();
                }
                catch (Exception e) {
                        // The error is logged first, and then its message is shown in the box, so
                        // the cause is kept even after the box is closed.
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        public static bool IsVisibleUpdateZamowienia(Context cx) {
            // The list stored here is what the constructor hands to the licence check; the second
            // call below finds the list already in the context and does not load it again.
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);

            // True only when at least one active wholesaler exists and the view's category is WZ
            // or ZD.
            return WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
                   WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.WZ, KategoriaHandlowa.ZD });
        }


        [Action("Hurtownie/Importuj faktury",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90010)]
        public object ImportInvoices() {
                try {
                        return importInvoices();
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        /// <summary>
        /// Same rule as for updating orders: at least one active wholesaler, and the view's
        /// category is WZ or ZD.
        /// </summary>
        public static bool IsVisibleImportInvoices(Context cx) =>
            WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
            WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.WZ, KategoriaHandlowa.ZD });


        [Action("Hurtownie/Generuj ZD",
         Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
         Icon = ActionIcon.Accept,
         Priority = 90020)]
        public object GenerateZd() {
                try {
                        return generateZd(true);
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        /// <summary>
        /// Offered only on the PZ view, and only when at least one active wholesaler exists.
        /// </summary>
        public static bool IsVisibleGenerateZd(Context cx) =>
            WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
            WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.PZ, });

        [Action("Hurtownie/Wstaw adres z ecommerce",
        Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
        Icon = ActionIcon.Accept,
        Priority = 90030)]
        public object CopyPointRecipientFromEcommerce() {
                try {
                        return copyPointRecipientFromEcommerce();
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        /// <summary>
        /// Offered only on the ZD view, and only when at least one active wholesaler exists.
        /// </summary>
        public static bool IsVisibleCopyPointRecipientFromEcommerce(Context cx) =>
            WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
            WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.ZD, });



        [Action("Hurtownie/Generuj ZD i wstaw adres z ecommerce",
        Mode = ActionMode.SingleSession | ActionMode.ConfirmSave | ActionMode.Progress,
        Icon = ActionIcon.Accept,
        Priority = 90040)]
        public object GenerateZdAndCopyPointRecipientFromEcommerce() {
                try {
                        return generateZdAndCopyPointRecipientFromEcommerce();
                }
                catch (Exception e) {
                        Tools.SaveEnovaError(e);
                        return Tools.GetMbox("Błąd", e.Message, MessageBoxInformationType.Error);
                }
        }

        /// <summary>
        /// Offered only on the PZ view, like the plain ZD generation.
        /// </summary>
        public static bool IsVisibleGenerateZdAndCopyPointRecipientFromEcommerce(Context cx) =>
            WorkersTools.AddConfigWholesalesToCx(cx).Count() > 0 &&
            WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] { KategoriaHandlowa.PZ, });

        #region methods

        /// <summary>
        /// Needs one concrete wholesaler: choosing "Wszystkie" returns an error box and nothing is
        /// sent to SyncDokHandlowe.
        /// </summary>
        private MessageBoxInformation updateZamowienia() {
                if (@params.WholesaleName == "Wszystkie") {
                        return Tools.GetMbox("Synchronizacja hurtowni...", "Należy wybrać hurtownię.", MessageBoxInformationType.Error);
                }

                // If no active configuration carries the chosen name, FirstOrDefault gives null
                // and that null is passed on.
                ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                return SyncDokHandlowe.UpdateZamowienia(Session, configWholesaleToUse, Dokumenty);

        }

        /// <summary>
        /// With "Wszystkie", each active configuration is imported in its own session and the
        /// result texts are joined with CRLF into one information box; with a single name, the
        /// action's own Session is used and SyncDokHandlowe's box is returned as is.
        /// </summary>
        private MessageBoxInformation importInvoices(bool isOnlySelectedMode = false) {
                if (@params.WholesaleName == "Wszystkie") {
                        string logs = "";
                        foreach (ConfigWholesale configWholesale in WorkersTools.AddConfigWholesalesToCx(Context)) {
                                // The separate session is disposed at the end of each pass, so no
                                // wholesaler's import shares a session with another's.
                                using (Session otherSession = Session.Login.CreateSession(true, false)) {
                                        logs += SyncDokHandlowe.ImportInvoices(otherSession, configWholesale).Text + "\r\n";
                                }
                        }

                        return Tools.GetMbox("Synchronizacja hurtowni...", logs, MessageBoxInformationType.Information);
                }
                else {
                        ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                        return SyncDokHandlowe.ImportInvoices(Session, configWholesaleToUse);
                }
        }


        /// <summary>
        /// Follows the same all-or-one pattern as importInvoices, passing the selected documents
        /// and false as the last argument in both branches.
        /// </summary>
        private MessageBoxInformation generateZd(bool isOnlySelectedMode = false) {
                if (@params.WholesaleName == "Wszystkie") {
                        string logs = "";
                        foreach (ConfigWholesale configWholesale in WorkersTools.AddConfigWholesalesToCx(Context)) {
                                using (Session otherSession = Session.Login.CreateSession(true, false)) {
                                        logs += SyncDokHandlowe.GenerateZd(otherSession, configWholesale, Dokumenty, false).Text + "\r\n";
                                }
                        }

                        return Tools.GetMbox("Synchronizacja hurtowni...", logs, MessageBoxInformationType.Information);
                } else {
                        ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                        return SyncDokHandlowe.GenerateZd(Session, configWholesaleToUse, Dokumenty, false);
                }
        }

        /// <summary>
        /// Refuses "Wszystkie" with a warning box, not an error box as in updateZamowienia, and
        /// otherwise copies addresses only for the selected documents.
        /// </summary>
        private MessageBoxInformation copyPointRecipientFromEcommerce() {
                if (@params.WholesaleName == "Wszystkie") {
                        return Tools.GetMbox("Synchronizacja hurtowni...", "Należy wybrać hurtownię.", MessageBoxInformationType.Warning);
                }

                ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                return SyncDokHandlowe.CopyPointRecipientFromEcommerceForSelected(Session, configWholesaleToUse, Dokumenty);
        }

        private MessageBoxInformation generateZdAndCopyPointRecipientFromEcommerce() {
                if (@params.WholesaleName == "Wszystkie") {
                        return Tools.GetMbox("Synchronizacja hurtowni...", "Należy wybrać hurtownię.", MessageBoxInformationType.Warning);
                }

                ConfigWholesale configWholesaleToUse = WorkersTools.AddConfigWholesalesToCx(Context).Where(ca => ca.Name == @params.WholesaleName).FirstOrDefault();

                // Unlike generateZd, null is passed instead of the selected documents and true as
                // the last argument, so the documents are not taken from the list selection.
                return SyncDokHandlowe.GenerateZd(Session, configWholesaleToUse, null, true);
        }

        #endregion methods

}
