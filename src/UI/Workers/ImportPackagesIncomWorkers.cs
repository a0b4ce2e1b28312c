/*
 * Adds an action to commercial document lists that imports an INCOM package specification CSV. It
 * writes each waybill number into the matching document's NrListuPrzewozowego feature. The file is
 * validated, read as Windows-1250 through IncomePackageTools, reduced to distinct packages, and
 * then applied document by document. Problems with a single row are only logged, while file or
 * parsing errors come back as a message box.
 */
using telverio.HurtownieSync._licence;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Params;
using telverio.HurtownieSync.UI.Models.Other;
using telverio.HurtownieSync.Workers;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.UI;
using Soneta.Handel;
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: Worker(typeof(telverio.HurtownieSync.UI.Workers.ImportPackagesIncomWorkers), typeof(DokHandlowe))]

namespace telverio.HurtownieSync.UI.Workers
{
    public class ImportPackagesIncomWorkers : ContextBase
    {
        [Context]
        public ChooseFileImportPackagesParams @params { get; set; }

        /// <summary>
        /// This static list is shared across instances. It is filled by IsVisibleImportPackages and
        /// read by the constructor's licence check, and it stays null until the visibility check
        /// has run.
        /// </summary>
        static List<ConfigWholesale> configWholesales { get; set; }//do licencji

        public ImportPackagesIncomWorkers(Context cx) : base(cx)
        {
            LicenceChecker.Check(cx, configWholesales);
        }

        [Action("Hurtownie/Importuj Przesyłki INCOM",
            Mode = ActionMode.None | ActionMode.ConfirmSave | ActionMode.Progress | ActionMode.SingleSession,
            Icon = ActionIcon.Display,
            Priority = 90000)]
        public object ImportPackages()
        {
            // Any exception is logged through SaveEnovaError and returned as an error message box
            // instead of propagating.
            try
            {
                return ImportDanychAction(@params);
            }
            catch (Exception ex)
            {
                Tools.SaveEnovaError(ex);
                return Tools.GetMbox("Błąd", ex.Message, MessageBoxInformationType.Error);
            }
        }

        /// <summary>
        /// Besides deciding visibility for the two given trade categories, this refreshes the
        /// static configuration list used by the licence check.
        /// </summary>
        public static bool IsVisibleImportPackages(Context cx)
        {
            configWholesales = WorkersTools.AddConfigWholesalesToCx(cx);//do licencji
            return WorkersTools.IsCorrectView(cx, new KategoriaHandlowa[] {
                    KategoriaHandlowa.SprzedażKrajowa,
                    KategoriaHandlowa.RozchódWewnetrzny });
        }

        public object WczytajPlik(ChooseFileImportPackagesParams prms)//nazwa musi być WczytajPlik gdyż jest zarezerwowana na uprawnienia w enova - prms w uprawnieniach będzie null
        {
            // In 365 mode this checks PlikMulti, which the Data setter fills, and otherwise checks
            // Plik. A null return means the file is usable and the import may go on.
            string path = BusApplication.Instance.Is365 ? prms.PlikMulti : prms.Plik;
            if (string.IsNullOrEmpty(path))
            {
                return Tools.GetMbox("Synchronizacja hurtowni...", $"Brak wybranego Pliku", MessageBoxInformationType.Error);
            }

            try
            {
                if (!BusApplication.Instance.Is365)
                {
                    // File existence is checked only on desktop, since the 365 variant receives
                    // the file as a stream.
                    if (!System.IO.File.Exists(prms.Plik))
                    {
                        return Tools.GetMbox("Synchronizacja hurtowni...", $"Plik nie istnieje", MessageBoxInformationType.Error);
                    }
                }
            }
            catch (Exception e)
            {
                return Tools.GetMbox("Synchronizacja hurtowni...", $"Błąd pliku. " + string.Format("Błąd: {0} \n Ścieżka: {1}", e.Message, prms.Plik), MessageBoxInformationType.Error);
            }
            return null;
        }

        private object ImportDanychAction(ChooseFileImportPackagesParams prms)
        {
            try
            {
                object mbox = WczytajPlik(prms);
                if(mbox!=null)
                    return mbox;

                string path = prms.GetFileName();
                IncomePackageTools plikDaneSprzedawcy = null;
                // In 365 mode the uploaded data stream is read; otherwise the local file is opened
                // read-only.
                using (var stream =BusApplication.Instance.Is365? prms.Data.GetStream() : new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    plikDaneSprzedawcy = IncomePackageTools.WczytajPlikDoZmiennej(stream, System.Text.Encoding.GetEncoding("Windows-1250"));
                }

                //wczytuje dane z pliku do listy
                List<IncomePackage> rdList = plikDaneSprzedawcy.GetIncomePackage();
                // Distinct uses IncomePackage equality, so rows with the same invoice date,
                // invoice number, reference and waybill collapse into one. An invalid invoice date
                // throws here and is reported by the catch below.
                rdList = rdList.Distinct().ToList();

                //uzupełnia informacje w dokumentach handlowych
                UzupelnijZamowienieInfo(rdList);

                return Tools.GetMbox("Synchronizacja hurtowni...", $"Koniec importu. Więcej szczegołów w logu", MessageBoxInformationType.Information);
            }
            catch (Exception e)
            {
                return Tools.GetMbox("Synchronizacja hurtowni...", e.Message, MessageBoxInformationType.Error);
            }
        }

        private void UzupelnijZamowienieInfo(List<IncomePackage> rdList)
        {
            HandelModule handelModule = HandelModule.GetInstance(Session);

            // Each package is handled on its own, and a missing document or waybill skips only
            // that package.
            foreach (IncomePackage r in rdList)
            {
                DokumentHandlowy dokumentHandlowy = null;
                try
                {
                    // The lookup is by document number. Any exception from the indexer is
                    // swallowed, so a failed lookup is handled as a missing document below.
                    dokumentHandlowy = handelModule.DokHandlowe.NumerWgNumeruDokumentu[r.NrDokumentuRef];
                }
                catch
                {
                }

                if (dokumentHandlowy == null)
                {
                    Tools.SaveEnovaError(new Exception($"Nie znaleziono zamówienia {r.NrDokumentuRef}"));
                    continue;
                }

                // Rows without a waybill are logged and leave the document unchanged.
                if (string.IsNullOrEmpty(r.NrListuPrzewozowego))
                {
                    Tools.SaveEnovaError(new Exception($"Zamówienia {r.NrDokumentuRef} - brak listu przewozowego"));
                    continue;
                }

                // Each document is changed inside its own transaction, which is committed right
                // after the feature is set.
                using (ITransaction transaction = Session.Logout(true))
                {
                    // Modyfikacja dokumentu
                    dokumentHandlowy.Features["NrListuPrzewozowego"] = r.NrListuPrzewozowego;

                    // Zatwierdzenie zmian
                    transaction.Commit();
                }
            }
        }


    }
}
