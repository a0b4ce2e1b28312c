/*
 * Synchronizes trade documents between enova and a wholesaler along three paths. Purchase invoices
 * are downloaded and created or updated as FZ documents. Supplier orders (ZD) are sent to the
 * wholesaler or refreshed from it. ZD documents are generated from customer orders (ZO), and
 * e-commerce delivery data and Allegro tracking numbers are passed on. Each public entry point
 * gathers its documents and walks them one by one with a progress bar; it logs and counts each
 * item's exception and then returns a summary MessageBoxInformation. Writes go through child
 * sessions from session.Login, each committed in a Logout(true) transaction and then saved, and
 * documents are linked through features whose names come from ConfigWholesale.
 */
namespace telverio.HurtownieSync.Models.Enova;

using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.InsertUpdate.Incom;
using telverio.HurtownieSync.Models.Responses.Incom;
using telverio.HurtownieSync.Models.Transforms;
using telverio.HurtownieSync.UI.Models.Allegro;
using telverio.HurtownieSync.UI.Models.Enova.Config;
using telverio.HurtownieSync.UI.Models.InsertUpdate.Incom;
using telverio.HurtownieSync.UI.Models.Params;
using Microsoft.Extensions.DependencyInjection;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.CRM;
using Soneta.Handel;
using Soneta.Handel.RelacjeDokumentow.Api;
using Soneta.Kasa;
using Soneta.Magazyny;
using Soneta.Towary;
using Soneta.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using Date = Soneta.Types.Date;

/// <summary>
/// Stateless: every member is static and works only on the Session and ConfigWholesale passed in,
/// so nothing carries over between calls.
/// </summary>
public class SyncDokHandlowe
{
    #region Faktury Zakupu

    /// <summary>
    /// Runs the whole invoice import in this order: connection check, download, product import,
    /// per-invoice import, then saving the new download date. The order matters because invoice
    /// positions look products up by a feature that the product import fills in.
    /// </summary>
    public static MessageBoxInformation ImportInvoices(Session session, ConfigWholesale configWholesale)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Importowanie faktur z hurtowni...");

        var checkConnectionMbox = configWholesale.CheckConnection();
        // CheckConnection signals failure only through its caption, so the check compares the
        // caption text and returns that message box to the user unchanged.
        if (checkConnectionMbox.Caption == "Błąd") return checkConnectionMbox;

        var invoices = makeImportRequest(configWholesale);
        var downloadedItemsCnt = invoices.Count;
        // Gathers each product id used on any position of any downloaded invoice, without
        // duplicates, so every product is requested once even if it appears on many invoices.
        var productsIds = invoices.SelectMany(it => it.positions).Select(p => p.product_id).Distinct().ToArray();

        //import products before the invoices are imported
        SyncTowary.Import(session, configWholesale, productsIds);

        // The counters come back as out parameters because each invoice runs in its own try block,
        // so a single failure does not stop the rest.
        importToEnova(invoices, session, configWholesale, out int addedCount, out int updatedCount, out int errorsCount,
            out Date lastInvoiceDate);

        //aktualizacja daty - jako datę pobierania ustawaiamy datę ostatniej faktury
        updateConfigFzPobierzOdDaty(session, configWholesale.Name, lastInvoiceDate);

        // Pobrano counts downloaded invoices, so it equals Dodano plus Zaktualizowano plus Błędy.
        return Tools.GetMbox("Synchronizacja hurtowni...",
            $"{configWholesale.Name}: Zakończono sychronizację faktur.\r\nPobrano: {downloadedItemsCnt}. Dodano: {addedCount}. Zaktualizowano: {updatedCount}. Błędy: {errorsCount}.",
            MessageBoxInformationType.Information);
    }

    /// <summary>
    /// Only WholesaleType.Incom has a branch. For any other type the list stays empty: nothing is
    /// imported, and updateConfigFzPobierzOdDaty gets Date.Empty and leaves the config alone.
    /// </summary>
    private static List<TransformResponseInvoice> makeImportRequest(ConfigWholesale configWholesale)
    {
        var invoices = new List<TransformResponseInvoice>();
        switch (configWholesale.Type) 
        { 
            case WholesaleType.Incom:
                var incomFaktury = ResponseIncomFakturyGetList.GetAllFaktury(configWholesale);
                invoices = TransformResponseInvoice.GetByWholesaleType(configWholesale, incomFaktury);
                break;
        }

        return invoices;
    }

    /// <summary>
    /// Imports the invoices in list order. An exception on one invoice is logged with its wholesale
    /// id and counted in errorsCount, and the loop goes on to the next invoice.
    /// </summary>
    private static void importToEnova(
        List<TransformResponseInvoice> invoices,
        Session session,
        ConfigWholesale configWholesale,
        out int addedCount,
        out int updatedCount,
        out int errorsCount,
        out Date lastInvoiceDate)
    {
        int lpCounter = 1;
        addedCount = 0;
        updatedCount = 0;
        errorsCount = 0;
        // Date.Empty stays as the result when no invoice succeeds, which tells
        // updateConfigFzPobierzOdDaty to skip saving.
        lastInvoiceDate = Date.Empty;
        foreach (var invoice in invoices)
        {
            //aktualizacja progressbaru    
            var isUpdate = false;
            try
            {
                // The fraction is the position of the current invoice, so it never reaches zero:
                // the third of four invoices gives 3 / 4 = 0.75.
                var progress = new Percent(lpCounter / (decimal)invoices.Count);
                Soneta.Tools.TraceInfo.SetProgressBar(progress);
                Soneta.Tools.TraceInfo.WriteProgress(
                    $"{configWholesale.Name}: Importowanie faktury ({lpCounter}/{invoices.Count}) - '{invoice.number}'...");

                // isUpdate is declared outside the try block and reset to false for each invoice.
                // It only affects the counters when importFzToEnova returns normally.
                importFzToEnova(session, configWholesale, invoice, out isUpdate);
                // Set only after a successful import, so the value kept is the date of the last
                // invoice that succeeded in list order, not necessarily the latest date.
                lastInvoiceDate = invoice.date;

                if (isUpdate) updatedCount++;
                else addedCount++;
            }
            catch (Exception e)
            {
                // A failed invoice counts only as an error; it never counts as added or updated,
                // even if it failed partway through an update.
                errorsCount++;
                // pominbladSystemu: true is passed the same way in every catch in this class
                // before the text is written to the enova log.
                var exceptionMsg = Tools.GetErrors(e, pominbladSystemu: true);
                Tools.SaveEnovaLog($"Błąd faktury: {invoice.id} => {exceptionMsg}");
            }

            lpCounter++;
        }
    }

    /// <summary>
    /// Writes one invoice in three separately saved steps. First comes the document with its
    /// description and positions, plus links to a matching supplier order when it was created from
    /// one. Then the payment due date is set, and last the target state. isUpdate tells the caller
    /// whether an existing buffered invoice was changed or a new one was added.
    /// </summary>
    private static void importFzToEnova(Session session, ConfigWholesale configWholesale, TransformResponseInvoice invoice, out bool isUpdate)
    {
        DokumentHandlowy fz = null;
        // A separate child session keeps this invoice's changes apart from the caller's session,
        // so its Save affects only this invoice.
        using (var wSession = session.Login.CreateSession(false, false))
        {
            // hm belongs to wSession, so every row read or added through it belongs to this child
            // session.
            var hm = HandelModule.GetInstance(wSession);

            DokumentHandlowy zamowienie = null;
            using (var t = wSession.Logout(true))
            {
                //szukanie faktury po id z hurtowni, sprawdzenia czy istnieje już faktura i czy nie jest zatwierdzona
                //jeżeli fz istnieje i jest zatwierdzona, rzuca wyjątek
               
                fz = getDokument(configWholesale, invoice, hm, out zamowienie, out isUpdate);

                //ustawiamy dane bazowe dokumentu (tylko przy dodawaniu)
                setBaseData(fz, invoice, configWholesale, hm, isUpdate);
                // The description is rebuilt on every import; on updates, FzCzyNadpisywacOpis
                // decides whether the old text is kept.
                setOpis(fz, configWholesale.FzCzyNadpisywacOpis, invoice, isUpdate);

                //dodajemy lub aktualizujemy pozycje
                foreach (var invoicePosition in invoice.positions)
                {
                    //ułożenie pozycji na podstawie product_id i configWholesale.TowaryFeatureId
                    var towar = getTowar(hm, configWholesale, invoice, invoicePosition);

                    // For a new invoice this returns null and isUpdatePosition false, so
                    // storePozycja creates every position from scratch.
                    PozycjaDokHandlowego pozycja = getPozycja(isUpdate, fz, towar, invoice, invoicePosition, configWholesale, hm, out bool isUpdatePosition);
                    // Called once per incoming position. On update, positions already on the
                    // document whose Lp no longer appears in the invoice are left untouched.
                    storePozycja(pozycja, fz, towar, hm, invoice, invoicePosition, configWholesale, isUpdatePosition);
                }

                // One commit covers the header, the description and all positions, so an exception
                // before this line discards the whole invoice edit.
                t.Commit();
            }

            // zamowienie is set only when getDokument found a supplier order for a new invoice.
            // Updates of an existing invoice never create position links here.
            if(zamowienie != null)
            {
                using (var t = wSession.Logout(true))
                {
                    // Runs in a second transaction, after the invoice and its positions have been
                    // committed, because it needs the final set of FZ positions.
                    var relZdFz = getRelacjaZdFz(hm, zamowienie, fz);

                    if(!(relZdFz is null))
                    {
                        foreach(var fzPoz in fz.Pozycje)
                        {
                            // Pairs each FZ position with the first ZD position for the same
                            // product (compared by Towar.ID). If the ZD holds that product twice,
                            // only the first position is ever linked.
                            var zdPoz = zamowienie.Pozycje.Where(p => p.Towar.ID == fzPoz.Towar.ID).FirstOrDefault();

                            if(!(zdPoz is null))
                            {
                                // rozpoznajRodziceRelacji: true is passed so the position link is
                                // created against the document-level relation relZdFz.
                                var rel = new PozycjaRelacjiHandlowej(relZdFz, zdPoz, fzPoz, rozpoznajRodziceRelacji: true);

                                hm.PozRelHandlowej.AddRow(rel);
                            }
                        }

                        // Committed only when a relation was obtained; otherwise the transaction
                        // is disposed without committing.
                        t.Commit();
                    }
                }
            }

            // Saved before the payment date and state are set: those two steps open their own
            // sessions and reload the document by fz.ID. Setting the state comes last so that the
            // document stays in Bufor while positions and payment are written.
            wSession.Save();
        }

        //aktualizacja terminu płatności
        setFzTerminPlatnosci(session, fz, invoice);
        //aktualizacja stanu dokumentu tylko na sam koniec
        setFzStan(session, fz, invoice, configWholesale);
    }

    /// <summary>
    /// Returns the copy relation between the supplier order and the invoice. A new
    /// RelacjaHandlowa.Kopiowania is built from the ZD definition's copy relation. If the invoice
    /// already has a parent relation with the same parent and child, that existing relation is
    /// returned in place of the new one.
    /// </summary>
    private static RelacjaHandlowa.Kopiowania getRelacjaZdFz(HandelModule hm, DokumentHandlowy zd, DokumentHandlowy fz)
    {
        var relZdFz = new RelacjaHandlowa.Kopiowania(hm.DefDokHandlowych.ZamówienieDostawcy.RelacjaKopiowaniaDefinicja, zd, fz);

        var fzPowiazania = fz.NadrzedneRelacje.ToList();

        foreach(var pow in fzPowiazania)
        {
            // Compares only the parent and child documents, not the relation type. The last
            // matching relation in NadrzedneRelacje wins.
            if(pow.Nadrzedny == relZdFz.Nadrzedny && pow.Podrzedny == relZdFz.Podrzedny)
            {
                relZdFz = (RelacjaHandlowa.Kopiowania)pow;
            }
        }

        return relZdFz;
    }

    /// <summary>
    /// Szukane zamówienia do dostawcy po numerze faktury
    /// </summary>
    private static DokumentHandlowy getZamowienie(ConfigWholesale configWholesale, TransformResponseInvoice invoice, HandelModule hm)
    {
        // NumerWgNumeruDokumentu is searched with the wholesaler's external order number, so the
        // supplier order is matched by its own enova number.
        var zamowienia = hm.DokHandlowe.NumerWgNumeruDokumentu;
        var zamowienie = zamowienia[invoice.order_external_nr];

        // Fills the wholesale order-number feature on the supplier order only when it is still
        // empty and the invoice carries an order number. A value that is already set is never
        // overwritten. The write happens in the caller's transaction.
        if (zamowienie != null
            && string.IsNullOrEmpty(zamowienie.Features.GetString(configWholesale.DokHanFeatureNr))
            && !string.IsNullOrEmpty(invoice.order_nr))
        {
            zamowienie.Features[configWholesale.DokHanFeatureNr] = invoice.order_nr;
        }

        return zamowienie;
    }

    /// <summary>
    /// Passed as WybierzPozycjeCallback when the invoice is created from a supplier order. For each
    /// position of the target document, it assigns the position to a RelacjaPozycjiWorker with
    /// Kopiuj set to false.
    /// </summary>
    private static void wyborPozycjiCallback(DokumentDocelowy docelowy)
    {
        var worker = new RelacjaPozycjiWorker
        {
            Docelowy = docelowy
        };

        var Pozycje = docelowy.Pozycje.Cast<PozycjaDokHandlowego>();

        foreach (var poz in Pozycje)
        {
            worker.Pozycja = poz;
            worker.Kopiuj = false;
        }
    }
    /// <summary>
    /// Finds or creates the invoice document. It looks for an invoice with the configured symbol
    /// whose wholesale-id feature equals invoice.id. If one exists in Bufor it is returned with
    /// isUpdate true, and if one exists in any other state an exception is thrown. If none exists,
    /// a new document is created, as a child of the matching supplier order when there is one and
    /// blank otherwise.
    /// </summary>
    private static DokumentHandlowy getDokument(ConfigWholesale configWholesale, TransformResponseInvoice invoice, HandelModule hm, out DokumentHandlowy zamowienie, out bool isUpdate)
    {
        //pobiermay obecny dokument wg nr hurtowni
        DokumentHandlowy fz = null;
        isUpdate = false;
        var faktury = hm.DokHandlowe.NumerWgNumeruDokumentu;
        // Both conditions must hold. Documents of other definitions carrying the same wholesale id
        // are ignored, as are invoices of the same definition carrying a different id.
        var condition = new FieldCondition.Equal("Definicja.Symbol", configWholesale.FzSymbol)
                      & new FieldCondition.Equal("Features." + configWholesale.DokHanFeatureId, invoice.id);
        fz = faktury[condition]
            .FirstOrDefault();

        // WithoutStackException is used here so the log entry carries only the message with the
        // full document number.
        if (fz != null && fz.Stan != StanDokumentuHandlowego.Bufor)
            throw new WithoutStackException("Nie można aktualizować zatwierdzonego dokumentu: " + fz.Numer.NumerPelny + ".");
        
        //jezeli dokument nie istnieje to tworzy nowy
        zamowienie = null;
        // zamowienie stays null on updates, which is what makes importFzToEnova skip relation
        // linking for existing invoices.
        isUpdate = fz != null;
        if (fz == null)
        {
            //szukanie zamowienia do dostawcy o danym numerze
            zamowienie = getZamowienie(configWholesale, invoice, hm);

            if(zamowienie is null)
            {
                Tools.SaveEnovaLog($"Nie znaleziono zamówienia do dostawcy (nr: '{invoice.order_nr}', nr własny: '{invoice.order_external_nr}') dla faktury zakupu o nr: '{invoice.number}'.");
                // The blank document gets its definition, warehouse and contractor later, in
                // setBaseData, because its Definicja is still null there.
                fz = new DokumentHandlowy();
                hm.DokHandlowe.AddRow(fz);
            }
            else
            {
                // The IRelacjeService from the session's service provider builds the FZ as a child
                // of the order using the definition FzSymbol. Only the first resulting document is
                // used.
                var relacjeService = hm.Session.GetRequiredService<IRelacjeService>();
                var docs = new[] { zamowienie };

                var hendlery = new HandlerSet
                {
                    WybierzPozycjeCallback = wyborPozycjiCallback
                };

                fz = relacjeService.NowyPodrzednyIndywidualny(docs, configWholesale.FzSymbol, null, hendlery).FirstOrDefault();
            }
        }

        return fz;

    }

    /// <summary>
    /// Fills the invoice header. Definition, warehouse and contractor are set only on a brand-new
    /// blank document. Dates, wholesale features and the foreign number are rewritten on every
    /// call, so an update picks up changes from the wholesaler.
    /// </summary>
    private static void setBaseData(
        DokumentHandlowy fz,
        TransformResponseInvoice invoice,
        ConfigWholesale configWholesale,
        HandelModule hm,
        bool isUpdate)
    {
        var crm = CRMModule.GetInstance(fz.Session);

        // Documents created from a supplier order already have a Definicja, so this block is
        // skipped for them and they keep the warehouse and contractor they got when they were
        // created.
        if (!isUpdate && fz.Definicja == null)
        {
            //właściwości niewymagane do aktualizacji
            var defDokHandlowy = hm.DefDokHandlowych.WgSymbolu[configWholesale.FzSymbol];
            // The throw ends the whole invoice import; importToEnova logs it and counts it as one
            // error.
            fz.Definicja = defDokHandlowy ??
                           throw new Exception("Nieznaleziona definicja dokumentu: '" + configWholesale.FzSymbol +
                                               "'.");

            var magazyn = hm.Magazyny.Magazyny.WgNazwa[configWholesale.FzMagazyn];
            fz.Magazyn = magazyn ??
                         throw new Exception("Nieznaleziony magazyn: '" + configWholesale.FzMagazyn +
                                             "'.");

            // Guid.Parse throws a FormatException when DokHanKontrahentGuid is not a valid GUID
            // string, before any lookup is made.
            var kontrahent = crm.Kontrahenci[Guid.Parse(configWholesale.DokHanKontrahentGuid)];
            fz.Kontrahent = kontrahent ?? throw new Exception("Nieznaleziony kontrahent: '" +
                                                              configWholesale.DokHanKontrahentGuid + "'.");
        }

        // Document, operation and receipt dates all take the single invoice date.
        fz.Data = invoice.date;
        fz.DataOperacji = invoice.date;
        fz.DataOtrzymania = invoice.date;

        var typeHurtowniPath = ConfigMain.GetFzFeatureWholesaleType(fz.Session);
        var nameHurtowniPath = ConfigMain.GetFzFeatureWholesaleName(fz.Session);

        // The wholesale-id feature written here is the key getDokument searches on, so the next
        // import of the same invoice finds this document and updates it.
        fz.Features[configWholesale.DokHanFeatureId] = invoice.id;
        fz.Features[configWholesale.DokHanFeatureNr] = invoice.number;
        fz.Obcy.Numer = invoice.number;
        // Storing the wholesale type and name lets invoices from different configured wholesalers
        // be told apart on the document itself.
        fz.Features[typeHurtowniPath] = configWholesale.Type.ToString();
        fz.Features[nameHurtowniPath] = configWholesale.Name;
    }

    /// <summary>
    /// Writes a fixed block of invoice data into the description. A new invoice starts with a
    /// DODANO timestamp. On update, an AKTUALIZACJA timestamp is added, either to an emptied
    /// description when czyNadpisywacPrzyAktualizacji is true or after a line break appended to the
    /// old text.
    /// </summary>
    private static void setOpis(DokumentHandlowy fz, bool czyNadpisywacPrzyAktualizacji, TransformResponseInvoice invoice, bool isUpdate)
    {
        if (isUpdate)
        {
            if (czyNadpisywacPrzyAktualizacji)
                fz.Opis = string.Empty;
            else
                fz.Opis.Add("\r\n");

            // The timestamp uses DateTime.Now with day.month.year and 24-hour time, in local time.
            fz.Opis.Add("AKTUALIZACJA: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
        }
        else
        {
            // Assignment rather than Add, so a new document's description starts with this line.
            fz.Opis = ("DODANO: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
        }

        fz.Opis.Add("Dokument z hurtownii");
        fz.Opis.Add("ID: " + invoice.id);
        fz.Opis.Add("Numer: " + invoice.number);
        fz.Opis.Add($"Data dodania: {invoice.date:dd.MM.yyyy}");
        fz.Opis.Add($"Data operacji: {invoice.date:dd.MM.yyyy}");
        fz.Opis.Add("Nr zamówienia: " + invoice.order_nr);
        fz.Opis.Add("Nr własny zamówienia: " + invoice.order_external_nr);
        // A missing payment date is written as "b.d." instead of a date.
        fz.Opis.Add("Termin płatności: " +
                    (!invoice.payment_date.HasValue
                        ? "b.d."
                        : invoice.payment_date.Value.ToString("dd.MM.yyyy")));
    }

    /// <summary>
    /// Resolves the enova product for an invoice position by matching the TowaryFeatureId feature
    /// against product_id. When nothing matches, it falls back to the product with code
    /// FzBrakTowaruKod and logs the miss. That fallback is what storePozycja later recognises.
    /// </summary>
    private static Towar getTowar(HandelModule hm, ConfigWholesale configWholesale, TransformResponseInvoice invoice, TransformResponseInvoicePosition invoicePosition)
    {
        Towar towar = null;

        // A feature equality condition on the code-keyed index; only the first match is used if
        // several products share the id.
        FieldCondition.Equal fieldCondition = new FieldCondition.Equal("Features." + configWholesale.TowaryFeatureId, invoicePosition.product_id);
        towar = hm.Towary.Towary.WgKodu[fieldCondition].FirstOrDefault();

        if (towar == null)
        {
            towar = hm.Towary.Towary.WgKodu[configWholesale.FzBrakTowaruKod];

            Tools.SaveEnovaLog($"Nie znaleziono w telverio towaru. Faktura: '{invoice.id}', Produkt: '{invoicePosition.product_id}'.");
        }

        return towar;
    }

    /// <summary>
    /// Finds the existing position to update. On update, it matches by document ID and Lp together
    /// and ignores the product, so two positions with the same product name are kept apart.
    /// Example: an incoming position with lp 3 on an existing invoice updates the position numbered
    /// 3, and if there is none, a new position is added.
    /// </summary>
    private static PozycjaDokHandlowego getPozycja(
        bool isUpdate,
        DokumentHandlowy fz,
        Towar towar,
        TransformResponseInvoice invoice,
        TransformResponseInvoicePosition invoicePosition,
        ConfigWholesale configWholesale,
        HandelModule hm,
        out bool isUpdatePosition)
    {
        //szukanie pozycji o danym towarze i lp. Szukamy dodatkowo po LP, bo mogą by być 2 produkty z taką samą nazwą.
        if (isUpdate)
        {
            var condition = new FieldCondition.Equal("Dokument.ID", fz.ID)
                          & new FieldCondition.Equal("Lp", invoicePosition.lp);

            var pozycja = hm.PozycjeDokHan.WgTowar[condition].FirstOrDefault();
            isUpdatePosition = pozycja != null;

            return pozycja;
        }
        else
        {
            //jeżeli faktura jest nowa to tworzymy nowe pozycje
            isUpdatePosition = false;
            return null;
        }
    }

    /// <summary>
    /// Creates the position when none was matched, then sets quantity and price. On update, the
    /// product of an existing position is not changed; only its quantity, price and possibly its
    /// name are.
    /// </summary>
    private static void storePozycja(
        PozycjaDokHandlowego pozycja,
        DokumentHandlowy fz,
        Towar towar,
        HandelModule hm,
        TransformResponseInvoice invoice,
        TransformResponseInvoicePosition invoicePosition,
        ConfigWholesale configWholesale,
        bool isUpdatePosition)
    {
        // A new position is added to the table before Towar is set, and the product is assigned
        // only on creation.
        if (!isUpdatePosition)
        {
            pozycja = new PozycjaDokHandlowego(fz);
            hm.PozycjeDokHan.AddRow(pozycja);
            pozycja.Towar = towar;
        }

        // The quantity uses the unit code of the resolved product, so the wholesaler's quantity is
        // taken in that product's own unit.
        pozycja.Ilosc = new Quantity(invoicePosition.quantity, towar.Jednostka.Kod);

        //sprawdzenie czy liczone od netto, czy od brutta na fakturze
        var cenaHurt = fz.Definicja.LiczonaOd == SposobLiczeniaVAT.Netto
            ? invoicePosition.price_netto
            : invoicePosition.price_brutto;
        // The wholesale price is picked to match how the document definition computes VAT: the net
        // price for netto definitions and the gross price otherwise. It is always stored in PLN.
        pozycja.Cena = new Currency(cenaHurt, "PLN");

        //uzupełnienie nazwy jeżeli towaru nie było w bazie i przywrócenie na odpowiednim towarze w pozycji
        if (pozycja.Towar.Kod == configWholesale.FzBrakTowaruKod)
        {
            // For a placeholder product, the wholesale product id is recorded in the position
            // name. Example with FzCzyNadpisywacOpis false, existing name "N" and product_id "A1":
            // the name becomes "N" + "\r\nTowar: A1". With it true, the name becomes "Towar: A1".
            var poz = $"{(configWholesale.FzCzyNadpisywacOpis ? "" : "\r\n")}Towar: " + invoicePosition.product_id;
            pozycja.PełnaNazwa = (configWholesale.FzCzyNadpisywacOpis ? "" : pozycja.PełnaNazwa) + poz;
        }
    }

    /// <summary>
    /// Sets the payment due date in a separate session after the invoice has been saved. Only the
    /// first payment of the document is changed.
    /// </summary>
    private static void setFzTerminPlatnosci(
        Session session,
        DokumentHandlowy fz,
        TransformResponseInvoice document)
    {
        // Without a due date from the wholesaler, the terms the document got on creation stay as
        // they are.
        if (document.payment_date == null) return;

        using (var wSession = session.Login.CreateSession(false, false))
        {
            var hMod = HandelModule.GetInstance(wSession);
            var doc = hMod.DokHandlowe[fz.ID];
            using (var t = wSession.Logout(true))
            {
                // The transaction is committed only when the document has a payment; otherwise it
                // is disposed and the following Save has nothing from this method to write.
                var platnosc = doc.Platnosci.Cast<Platnosc>().FirstOrDefault();
                if (platnosc != null)
                {
                    platnosc.Termin = document.payment_date.Value;
                    t.Commit();
                }
            }

            wSession.Save();
        }
    }

    /// <summary>
    /// Moves the document to the configured FzStan as the very last step of importing one invoice,
    /// in its own session. Once it leaves Bufor, getDokument will refuse to update this invoice on
    /// later imports.
    /// </summary>
    private static void setFzStan(
        Session session,
        DokumentHandlowy dokument,
        TransformResponseInvoice invoice,
        ConfigWholesale configWholesale)
    {
        using (var wSession = session.Login.CreateSession(false, false))
        {
            var hMod = HandelModule.GetInstance(wSession);
            var doc = hMod.DokHandlowe[dokument.ID];
            using (var t = wSession.Logout(true))
            {
                doc.Stan = configWholesale.FzStan;
                t.Commit();
            }

            wSession.Save();
        }
    }

    /// <summary>
    /// Stores lastInvoiceDate as FzPobierzOdDaty of the active configuration with the given name.
    /// The full list of wholesale configurations is read from enova JSON, changed in memory and
    /// written back.
    /// </summary>
    private static void updateConfigFzPobierzOdDaty(Session session,
        string configWholesaleName, Date lastInvoiceDate)
    {
        // Date.Empty means no invoice succeeded, and then the stored configuration is not read or
        // written at all.
        if (lastInvoiceDate != Date.Empty)
        {
            var configWholesales = JsonTools.GetConfigWholesalesFromEnovaJson(session);
            // Only an active configuration with this exact name is changed. If none matches, the
            // list is still saved back unchanged.
            var currentConfig = configWholesales.Where(ca => ca.IsActive && ca.Name == configWholesaleName)
                .FirstOrDefault();
            if (currentConfig != null) currentConfig.FzPobierzOdDaty = lastInvoiceDate;

            JsonTools.SaveConfigWholesalesJsonToEnova(session, configWholesales);
        }
    }
    #endregion

    #region Zamówienia do Dostawcy

    /// <summary>
    /// Sends supplier orders that do not yet have a wholesale id to the wholesaler.
    /// isOnlySelectedMode limits the run to the selected documents; otherwise every matching
    /// supplier order of the configured contractor is taken. isSetBlokada is passed through to the
    /// order request.
    /// </summary>
    public static MessageBoxInformation ExportZamowienia(
        Session session,
        ConfigWholesale configWholesale,
        bool isOnlySelectedMode,
        bool isSetBlokada,
        DokumentHandlowy[] zaznaczoneDokumenty)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Eksportowanie zamówień do hurtowni...");

        var checkConnectionMbox = configWholesale.CheckConnection();
        if (checkConnectionMbox.Caption == "Błąd") return checkConnectionMbox;

        // withEmptyId: true selects orders that have no wholesale id yet; UpdateZamowienia passes
        // false to select orders that already have one.
        var zamowienia = getZdFromEnova(session, configWholesale, isOnlySelectedMode, zaznaczoneDokumenty, withEmptyId: true);
        var downloadedItemsCnt = zamowienia.Count();

        exportToWholesale(zamowienia, session, configWholesale, isSetBlokada, out int errorsCount);

        // Dodano is derived as sent minus errors, not counted separately.
        return Tools.GetMbox("Synchronizacja hurtowni...",
            $"{configWholesale.Name}: Zakończono sychronizację zamówień.\r\nWysłano: {downloadedItemsCnt}. Dodano: {downloadedItemsCnt - errorsCount}. Błędy: {errorsCount}.",
            MessageBoxInformationType.Information);
    }

    /// <summary>
    /// Refreshes the wholesale net total and wholesale state on the selected supplier orders, which
    /// are taken from the selected documents only.
    /// </summary>
    public static MessageBoxInformation UpdateZamowienia(
       Session session,
       ConfigWholesale configWholesale,
       DokumentHandlowy[] zaznaczoneDokumenty)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Aktualizacja zamówień...");

        var checkConnectionMbox = configWholesale.CheckConnection();
        if (checkConnectionMbox.Caption == "Błąd") return checkConnectionMbox;

        // The third argument is true, so only the passed documents are considered. With false for
        // withEmptyId, only orders that already carry a wholesale id are selected.
        var zamowienia = getZdFromEnova(session, configWholesale, true, zaznaczoneDokumenty, false);
        var downloadedItemsCnt = zamowienia.Count();

        updateInEnova(zamowienia, session, configWholesale, out int errorsCount);

        return Tools.GetMbox("Synchronizacja hurtowni...",
            $"{configWholesale.Name}: Zakończono aktualizację zamówień.\r\nWysłano: {downloadedItemsCnt}. Zaktualizowano: {downloadedItemsCnt - errorsCount}. Błędy: {errorsCount}.",
            MessageBoxInformationType.Information);
    }

    /// <summary>
    /// Builds one FieldCondition and queries supplier orders through HandelModule of the given
    /// session. Category, the null test on the wholesale-id feature, and the contractor GUID must
    /// all hold.
    /// </summary>
    private static List<DokumentHandlowy> getZdFromEnova(
        Session session,
        ConfigWholesale configWholesale,
        bool isOnlySelectedMode,
        DokumentHandlowy[] zaznaczoneDokumenty,
        bool withEmptyId)
    {
        var condition = new FieldCondition.Equal("Kategoria", KategoriaHandlowa.ZamówienieDostawcy)
                & new FieldCondition.Null("Features." + configWholesale.DokHanFeatureId, withEmptyId)
                & new FieldCondition.Equal("Kontrahent.Guid", configWholesale.DokHanKontrahentGuid);

        // The selected documents are matched by their IDs turned into strings for
        // FieldCondition.In.
        if (isOnlySelectedMode)
        {
            var ids = zaznaczoneDokumenty.Select(d => d.ID.ToString()).ToArray();
            condition &= new FieldCondition.In("ID", ids);
        }

        var hm = HandelModule.GetInstance(session);
       
        return hm.DokHandlowe.NumerWgNumeruDokumentu[condition].ToList();
    }

    /// <summary>
    /// Exports each order in its own try block. An order whose wholesale id is still empty is sent,
    /// and the key returned is stored on the order while its error feature is cleared. An order
    /// that already has an id throws, which is counted as an error. Any exception is logged and
    /// written into the order's error feature.
    /// </summary>
    private static void exportToWholesale(List<DokumentHandlowy> zamowienia, Session session, ConfigWholesale configWholesale, bool isSetBlokada, out int errorsCount)
    {
        int lpCounter = 1;
        errorsCount = 0;
        foreach (var zamowienie in zamowienia)
        {
            //aktualizacja progressbaru     
            try
            {
                var progress = new Percent(lpCounter / (decimal)zamowienia.Count);
                Soneta.Tools.TraceInfo.SetProgressBar(progress);
                Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Eksportowanie zamówienia ({lpCounter}/{zamowienia.Count}) - '{zamowienie}'...");

                // The id is read again here from the loaded document, so a document passed in with
                // an id set is still refused.
                var wholesaleId = zamowienie.Features.GetString(configWholesale.DokHanFeatureId);
                var isWholesaleIdEmpty = string.IsNullOrEmpty(wholesaleId);

                if (isWholesaleIdEmpty)
                {
                    using (var wSession = session.Login.CreateSession(false, false))
                    {
                        //tworzenie requestu i wysłanie 
                        var wholesaleKey = makeExportOrderRequest(configWholesale, zamowienie, isSetBlokada);

                        // An empty key, which makeExportOrderRequest returns for wholesaler types
                        // other than Incom, leaves the document unchanged and is not counted as an
                        // error.
                        if (!string.IsNullOrEmpty(wholesaleKey))
                        {
                            var hm = HandelModule.GetInstance(wSession);
                            var doc = hm.DokHandlowe[zamowienie.ID];
                            using (var t = wSession.Logout(true))
                            {
                                doc.Features[configWholesale.DokHanFeatureId] = wholesaleKey;
                                // Clearing the error feature in the same transaction as storing
                                // the key means a successful resend removes an earlier failure
                                // message.
                                doc.Features[configWholesale.ZdFeatureError] = string.Empty;

                                t.Commit();
                            }
                            wSession.Save();
                        }
                    }
                }
                else
                {
                    throw new WithoutStackException(
                        $"Zamówienie '{zamowienie}' zostało już dodane do hurtownii i ma przypisane ID: '{wholesaleId}'.");
                }
            }
            catch (Exception e)
            {
                errorsCount++;
                var exceptionMsg = Tools.GetErrors(e, pominbladSystemu: true);
                Tools.SaveEnovaLog($"Błąd dokument: {zamowienie} => {exceptionMsg}\r\n");

                // e.Message is stored without the extra detail that Tools.GetErrors adds for the
                // log.
                setDokumentError(session, configWholesale, zamowienie, e.Message);
            }

            lpCounter++;
        }
    }

    /// <summary>
    /// Writes errorMsg into the ZdFeatureError feature of the order in a child session. Any
    /// exception inside is only logged, so a failure while recording the error cannot break the
    /// export loop.
    /// </summary>
    private static void setDokumentError(
        Session session,
        ConfigWholesale configWholesale, 
        DokumentHandlowy zamowienie,
        string errorMsg)
    {
        try
        {
            // When no error feature is configured, the error is only logged by the caller and
            // nothing is written to the document.
            if (!string.IsNullOrEmpty(configWholesale.ZdFeatureError))
            {
                using var wSession = session.Login.CreateSession(false, false);
                var hm = HandelModule.GetInstance(wSession);
                var doc = hm.DokHandlowe[zamowienie.ID];
                using (var t = wSession.Logout(true))
                {
                    doc.Features[configWholesale.ZdFeatureError] = errorMsg;
                    t.Commit();
                }
                wSession.Save();
            }
        }
        catch(Exception ex)
        {
            var exceptionMsg = Tools.GetErrors(ex, pominbladSystemu: true);
            Tools.SaveEnovaLog($"Błąd przy ustawianiu błędu dokumentu: {zamowienie} => {exceptionMsg}\r\n");
        }
    }

    /// <summary>
    /// Only WholesaleType.Incom sends the order, through InsertIncomOrder.SetZamowienieV4. Every
    /// other type returns an empty key without contacting any wholesaler.
    /// </summary>
    private static string makeExportOrderRequest(ConfigWholesale configWholesale, DokumentHandlowy zamowienie, bool isSetBlokada)
    {
        var key = string.Empty;
        switch (configWholesale.Type)
        {
            case WholesaleType.Incom:
                key = InsertIncomOrder.SetZamowienieV4(configWholesale, zamowienie, isSetBlokada);
                break;
        }

        return key;
    }

    /// <summary>
    /// Updates supplier orders from the wholesaler's order list. The list is fetched once through
    /// the SOAP client before the loop, so all documents are compared against the same snapshot.
    /// </summary>
    private static void updateInEnova(List<DokumentHandlowy> zamowienia, Session session, ConfigWholesale configWholesale, out int errorsCount)
    {
        int lpCounter = 1;
        errorsCount = 0;

        var soapClient = SoapTools.GetSoapClient();
        // The API client id and secret from the configuration authenticate the call, and only its
        // Zamówienia collection is used.
        var hurtownieZamowienia = soapClient.GetZamowieniaList(configWholesale.ApiClientId, configWholesale.ApiClientSecret, true).Zamówienia;

        foreach (var zamowienie in zamowienia)
        {
            //aktualizacja progressbaru     
            try
            {
                var progress = new Percent(lpCounter / (decimal)zamowienia.Count);
                Soneta.Tools.TraceInfo.SetProgressBar(progress);
                Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Aktualizacja zamówienia ({lpCounter}/{zamowienia.Count}) - '{zamowienie}'...");

                //pobranie zaktualizowanego zamówienia z incoma
                var incomZamowienie = hurtownieZamowienia.Where(z => z.NumerWłasny == zamowienie.Numer.NumerPelny).FirstOrDefault();
                // Matching is done on the wholesaler's NumerWłasny against the enova full document
                // number. A miss throws, so it is counted and logged like any other failure.
                if (incomZamowienie == null)
                {
                    throw new Exception($"Nie znaleziono zamówienia w hurtownii '{configWholesale.Name}' o numerze własnym '{zamowienie.Numer.NumerPelny}'.");
                }

                using (var wSession = session.Login.CreateSession(false, false))
                {
                    var hm = HandelModule.GetInstance(wSession);
                    var doc = hm.DokHandlowe[zamowienie.ID];
                    using (var t = wSession.Logout(true))
                    {
                        // The wholesale net value is the sum of Netto over the wholesaler's
                        // positions, stored as text. Example: positions of 10.50 and 4.50 store
                        // "15" formatted with the current culture.
                        doc.Features[configWholesale.ZdFeatureWholesaleNetto] = incomZamowienie.ZamówieniePozycje.Sum(p => p.Netto).ToString();
                        doc.Features[configWholesale.ZdFeatureWholesaleStan] = incomZamowienie.Stan;

                        t.Commit();
                    }
                    wSession.Save();
                }
            }
            catch (Exception e)
            {
                errorsCount++;
                var exceptionMsg = Tools.GetErrors(e, pominbladSystemu: true);
                Tools.SaveEnovaLog($"Błąd dokument: {zamowienie} => {exceptionMsg}\r\n");
            }

            lpCounter++;
        }
    }

    /// <summary>
    /// Generates one supplier order (ZD) for each selected customer order (ZO). When
    /// withCopyPointRecipientOrAddressFromEcommerce is true, the same flag also limits the ZOs to
    /// the configured e-commerce statuses and copies pickup point or address data onto each new ZD.
    /// </summary>
    public static MessageBoxInformation GenerateZd(
        Session session,
        ConfigWholesale configWholesale,
        DokumentHandlowy[] zaznaczoneDokumenty,
        bool withCopyPointRecipientOrAddressFromEcommerce = false)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Generowanie ZD...");

        // The flag is passed as onlyWithStatusId, so it both filters the input and turns on the
        // later copy step.
        var zamowieniaOdbiorcy = getZoFromEnova(session, zaznaczoneDokumenty, configWholesale, withCopyPointRecipientOrAddressFromEcommerce);
        var downloadedItemsCnt = zamowieniaOdbiorcy.Count();

        generateZamowieniaDostawcy(session, configWholesale,
            zamowieniaOdbiorcy, out int errorsCount, out int addedCount, withCopyPointRecipientOrAddressFromEcommerce);

        // Przetworzono includes customer orders skipped because they already have a ZD, which are
        // counted neither as added nor as errors.
        return Tools.GetMbox("Synchronizacja hurtowni...",
            $"Generowanie ZD: Zakończono.\r\nPrzetworzono: {downloadedItemsCnt}. Dodano: {addedCount}. Błędy: {errorsCount}.",
            MessageBoxInformationType.Information);
    }

    /// <summary>
    /// Queries customer orders. A null zaznaczoneDokumenty means no ID filter, so every customer
    /// order matches. The status filter is added only when onlyWithStatusId is true and the
    /// configured status list is not null.
    /// </summary>
    private static List<DokumentHandlowy> getZoFromEnova(
       Session session,
       DokumentHandlowy[] zaznaczoneDokumenty,
       ConfigWholesale configWholesale,
       bool onlyWithStatusId = false)
    {
        var condition = new FieldCondition.Equal("Kategoria", KategoriaHandlowa.ZamówienieOdbiorcy);

        if (zaznaczoneDokumenty != null)
        {
            var ids = zaznaczoneDokumenty.Select(d => d.ID.ToString()).ToArray();
            condition &= new FieldCondition.In("ID", ids);
        }

        if(onlyWithStatusId && configWholesale.ZoEcommerceStatusIdGenerateZdArray != null)
        {
            // The e-commerce status feature must equal one of the configured values in
            // ZoEcommerceStatusIdGenerateZdArray.
            condition &= new FieldCondition.In("Features." + configWholesale.ZoFeatureEcommerceStatusId, configWholesale.ZoEcommerceStatusIdGenerateZdArray);
        }

        var hm = HandelModule.GetInstance(session);
        return hm.DokHandlowe.NumerWgNumeruDokumentu[condition].ToList();
    }

    /// <summary>
    /// Before the loop, it tries to import any missing products by EAN for all orders at once.
    /// Then, per ZO, it reassigns placeholder positions to real products, creates the ZD, records
    /// the ZD number on the ZO and optionally copies delivery data. Each step saves its own
    /// session.
    /// </summary>
    private static void generateZamowieniaDostawcy(Session session, ConfigWholesale configWholesale, 
        List<DokumentHandlowy> zamowienia, out int errorsCount, out int addedCount, bool withCopyPointRecipientOrAddressFromEcommerce = false)
    {
        int lpCounter = 1;
        errorsCount = 0;
        addedCount = 0;

        //import towarów po kodzie EAN
        importTowaryByEan(session, configWholesale, zamowienia);

        // importTowaryByEan has already run for all orders at this point, so assignZoTowary and
        // generateZd can find newly imported products by EAN.
        foreach (var zamowienie in zamowienia)
        {
            //aktualizacja progressbaru     
            try
            {
                var progress = new Percent(lpCounter / (decimal)zamowienia.Count);
                Soneta.Tools.TraceInfo.SetProgressBar(progress);
                Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Generowanie ZD z ZO ({lpCounter}/{zamowienia.Count}) - '{zamowienie}'...");

                // A filled ZD-number feature marks a ZO that already has a ZD, so it is skipped.
                // The counter is advanced here because continue bypasses the increment at the end
                // of the loop.
                if (!string.IsNullOrEmpty(zamowienie.Features.GetString(configWholesale.DokHanFeatureNrZdNaZo))) { lpCounter++; continue; }

                // Runs before generateZd so the ZO's placeholder positions already point at real
                // products when they are copied.
                assignZoTowary(session, configWholesale, zamowienie);

                //generuje dokument ZD
                var zd = generateZd(session, configWholesale, zamowienie);

                //na ZO dodaje informację jaki numer dokumentu ZD został wygenerowany
                assignZdNumerToZo(session, configWholesale, zamowienie, zd.Numer.NumerPelny);

                // The ZD is reloaded into a new child session so the copy writes through that
                // session and is saved with it. isReturnMbox false sends any warning to the log
                // instead of a message box.
                if (withCopyPointRecipientOrAddressFromEcommerce)
                {
                    using (var wSession = session.Login.CreateSession(false, false))
                    {
                        var hm = HandelModule.GetInstance(wSession);
                        var doc = hm.DokHandlowe[zd.ID];
                        CopyPointRecipientOrAddressFromEcommerce(wSession, configWholesale, doc, false);
                        wSession.Save();
                    }
                }

                addedCount++;
            }
            catch (Exception e)
            {
                errorsCount++;
                var exceptionMsg = Tools.GetErrors(e, pominbladSystemu: true);
                Tools.SaveEnovaLog($"Błąd generowania ZD: (ZO ID: {zamowienie.ID}) => {exceptionMsg}");
            }

            lpCounter++;
        }
    }

    /// <summary>
    /// Returns the text after "EAN: " on the first line of PełnaNazwa that starts with "EAN".
    /// Example: "Kabel\r\nEAN: 5901234\r\nID produktu: 77" gives "5901234". It gives null when no
    /// line starts with "EAN". Only the exact "EAN: " prefix, space included, is stripped.
    /// </summary>
    private static string getEanFromPozycjaPełnaNazwa(PozycjaDokHandlowego pozycja)
    {
        var pełnaNazwa = pozycja.PełnaNazwa;

        // Rozdzielenie łańcucha po znaku nowej linii
        var linie = pełnaNazwa.Split(new[] { "\r\n" }, StringSplitOptions.None);

        // Wyszukanie wiersza zaczynającego się od "EAN"
        var wierszEAN = linie.Where(l => l.StartsWith("EAN")).FirstOrDefault();

        var ean = wierszEAN?.Replace("EAN: ", "")?.Trim();

        return ean;
    }

    /// <summary>
    /// Same line parsing as the EAN reader but for the "ID produktu" line. For the same example it
    /// returns "77", or null when no such line exists.
    /// </summary>
    private static string getEcommerceIdFromPozycjaPełnaNazwa(PozycjaDokHandlowego pozycja)
    {
        var pełnaNazwa = pozycja.PełnaNazwa;

        // Rozdzielenie łańcucha po znaku nowej linii
        var linie = pełnaNazwa.Split(new[] { "\r\n" }, StringSplitOptions.None);

        // Wyszukanie wiersza zaczynającego się od "ID produktu"
        var wierszECommerceId = linie.Where(l => l.StartsWith("ID produktu")).FirstOrDefault();

        var ecommerceId = wierszECommerceId?.Replace("ID produktu: ", "")?.Trim();

        return ecommerceId;
    }

    /// <summary>
    /// Imports from the wholesaler the products referenced by EAN on customer-order positions that
    /// still carry the e-commerce placeholder product and have a name. Per-position errors are
    /// logged but not counted. Products that already exist in enova with that EAN are not imported
    /// again.
    /// </summary>
    private static void importTowaryByEan(Session session, ConfigWholesale configWholesale,  List<DokumentHandlowy> zamowienia)
    {
        //pozycje z towarem typu 'BrakTowaru' i wypełnioną nazwą = pełna nazwa zawiera znak EAN:
        var pozycjeZBrakiemTowaru = zamowienia.SelectMany(z =>
            z.Pozycje.Where(p => p.Towar.Kod == configWholesale.ZoEcommerceBrakTowaruKod && !string.IsNullOrEmpty(p.PełnaNazwa)))
                .ToList();

        //podejmuje próbę pobrania towaru o danym kodzie EAN z PPOH z wyrzuceniem ew. błędu do errorów
        if (pozycjeZBrakiemTowaru.Count > 0)
        {
            Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Importowanie brakujących towarów...");

            var lpCounter = 1;
            // The whole wholesale product list is downloaded once and then searched in memory for
            // each position.
            var products = SyncTowary.MakeImportRequest(configWholesale);

            var hm = HandelModule.GetInstance(session);
            foreach (var pozycja in pozycjeZBrakiemTowaru)
            {
                try
                {
                    //aktualizacja progressbaru     
                    var progress = new Percent(lpCounter / (decimal)pozycjeZBrakiemTowaru.Count);
                    Soneta.Tools.TraceInfo.SetProgressBar(progress);
                    Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Importowanie towaru dla pozycji ({lpCounter}/{pozycjeZBrakiemTowaru.Count}) - '{pozycja}'...");

                    // Both values are parsed from the position name. The e-commerce id is handed
                    // to the product import along with the product.
                    var ean = getEanFromPozycjaPełnaNazwa(pozycja);
                    var ecommerceId = getEcommerceIdFromPozycjaPełnaNazwa(pozycja);

                    if (!string.IsNullOrEmpty(ean))
                    {
                        var towarWEnovie = hm.Towary.Towary.WgEAN[ean].FirstOrDefault();

                        // A product already present under this EAN, for example one imported for
                        // an earlier position in the same run, is left as it is.
                        if (towarWEnovie != null) continue;

                        // Only the first wholesale product with exactly this EAN is used. When
                        // none matches, the position is skipped without any log entry.
                        var product = products.Where(p => p.ean == ean).FirstOrDefault();

                        if (product != null)
                        {
                            // Each product import gets its own child session, committed and saved
                            // on its own, so one failed product does not undo others.
                            using var wSession = session.Login.CreateSession(false, false);
                            using (var t = wSession.Logout(true))
                            {
                                SyncTowary.ImportTowarToEnova(configWholesale, wSession, product, ecommerceId);
                                t.Commit();
                            }
                            wSession.Save();
                        }
                    }
                }
                catch (Exception e)
                {
                    var exceptionMsg = Tools.GetErrors(e, true);
                    Tools.SaveEnovaLog($"Błąd pozycji z brakiem towaru: '{pozycja}' => {exceptionMsg}");
                }

                lpCounter++;
            }
        }
    }

    /// <summary>
    /// Replaces the e-commerce placeholder product on a customer order's positions with the real
    /// product found by EAN. A document outside Bufor is first switched to Bufor. The positions are
    /// changed in a second transaction, and the original state is then restored in a third, because
    /// a non-buffered document rejects the product change.
    /// </summary>
    private static void assignZoTowary(Session session, ConfigWholesale configWholesale, DokumentHandlowy zamowienieOdbiorcy)
    {
        //jeżeli dokument nie zostanie odblokowany, to nie pozwoli się dosadzić towaru we właściwym
        //Document is locked for user 'Admin'.
        using (var wSession = session.Login.CreateSession(false, false))
        {
            var hm = HandelModule.GetInstance(wSession);
            // The ZO is reloaded by Guid into the child session so its positions can be edited
            // there.
            var doc = hm.DokHandlowe[zamowienieOdbiorcy.Guid];
            var stanDoc = doc.Stan;
            var pozycje = doc.Pozycje
                    .Where(p => p.Towar.Kod == configWholesale.ZoEcommerceBrakTowaruKod);

            // When the ZO has no placeholder positions, nothing is changed and no Save happens.
            if (pozycje.Count() > 0)
            {
                if (stanDoc != StanDokumentuHandlowego.Bufor)
                {
                    using (var t = wSession.Logout(true))
                    {
                        doc.Stan = StanDokumentuHandlowego.Bufor;
                        t.Commit();
                    }
                }

                using (var t = wSession.Logout(true))
                {
                    
                    foreach (var poz in pozycje)
                    {
                        var ean = getEanFromPozycjaPełnaNazwa(poz);
                        if (!string.IsNullOrEmpty(ean))
                        {
                            var towarWEnovie = hm.Towary.Towary.WgEAN[ean].FirstOrDefault();
                            if (towarWEnovie != null)
                            {
                                // The quantity is read before Towar is changed and set again
                                // afterwards, so the order quantity is kept after the product is
                                // swapped.
                                var currentIl = poz.Ilosc;
                                poz.Towar = towarWEnovie;
                                poz.Ilosc = currentIl;
                            }
                            else
                            {
                                Tools.SaveEnovaLog($"Nie udało się znaleźć towaru o EANie '{ean}'. Nie przypisano towaru do ZO.");
                            }
                        }
                        else
                        {
                            Tools.SaveEnovaLog($"Na pozycji ZO '{doc}' z brakiem towaru nie wykryto EANu. Nie przypisano towaru do ZO.");
                        }
                    }
                    t.Commit();
                }

                // Restores the state read before any change. It runs only when the state was
                // switched to Bufor earlier, in its own transaction after the positions were
                // committed.
                if (stanDoc != StanDokumentuHandlowego.Bufor)
                {
                    using (var t = wSession.Logout(true))
                    {
                        doc.Stan = stanDoc;
                        t.Commit();
                    }
                }

                wSession.Save();
            }
        }
    }

    /// <summary>
    /// Builds a new supplier order (ZD) from a customer order in one transaction. It takes the ZO's
    /// warehouse and the configured contractor, copies the e-commerce pickup-point features, maps
    /// delivery and payment methods, and copies each position except transport with only product
    /// and quantity. It returns the new document after saving.
    /// </summary>
    private static DokumentHandlowy generateZd(Session session, ConfigWholesale configWholesale, DokumentHandlowy zamowienieOdbiorcy)
    {
        DokumentHandlowy nowyDokument = new DokumentHandlowy();
        using (var wSession = session.Login.CreateSession(false, false))
        {
            using (var t = wSession.Logout(true))
            {
                var hm = HandelModule.GetInstance(wSession);
                var crm = CRMModule.GetInstance(wSession);

                var zoDoc = hm.DokHandlowe[zamowienieOdbiorcy.Guid];

                //słownik dokumentów
                var dokumenty = hm.DefDokHandlowych;
                //symbol dokumentu
                var symbol = "ZD";
                // The ZD definition symbol is fixed in code rather than taken from the
                // configuration.
                var defDokHandlowy = dokumenty.WgSymbolu[symbol];
                nowyDokument.Definicja = defDokHandlowy ??
                                         throw new Exception("Nieznaleziona definicja dokumentu: '" + symbol + "'.");

                //magazyny
                var magazyny = hm.Magazyny.Magazyny;
                //magazyn - taki sam jak na Zamówieniu do Odbiorcy
                nowyDokument.Magazyn = magazyny[zoDoc.Magazyn.Guid];

                //kontrahent
                var kontrahenci = crm.Kontrahenci;
                //kontrahent - ze zdefiniowany w konfiguracji
                var kontrahent = kontrahenci[Guid.Parse(configWholesale.DokHanKontrahentGuid)];
                // The contractor is the one from the configuration, not the ZO's customer, because
                // the ZD is addressed to the wholesaler.
                nowyDokument.Kontrahent = kontrahent;

                //insertuje dokument tylko z definicją i magazynem do bazy enova
                hm.DokHandlowe.AddRow(nowyDokument);

                // Both dates are today's date at generation time, not the customer order's dates.
                nowyDokument.Data = Date.Today;
                nowyDokument.DataOperacji = Date.Today;

                //przepisuje dane punktu odbioru
                nowyDokument.Features[configWholesale.ZdFeatureEcommercePointId] = zoDoc.Features[configWholesale.ZdFeatureEcommercePointId];
                // The pickup-point id and the recipient's email, phone and name are copied from
                // the ZO feature by feature under the same feature names.
                // CopyPointRecipientOrAddressFromEcommerce reads them later from the ZD.
                nowyDokument.Features[configWholesale.ZdFeaturePointRecipientEcommerceEmail] = zoDoc.Features[configWholesale.ZdFeaturePointRecipientEcommerceEmail];
                nowyDokument.Features[configWholesale.ZdFeaturePointRecipientEcommercePhone] = zoDoc.Features[configWholesale.ZdFeaturePointRecipientEcommercePhone];
                nowyDokument.Features[configWholesale.ZdFeaturePointRecipientEcommerceName] = zoDoc.Features[configWholesale.ZdFeaturePointRecipientEcommerceName];

                //na ZD uzupełniany jest wg listy sposobów dostaw i zapłaty
                if (!string.IsNullOrEmpty(configWholesale.ZdFeatureEcommerceDeliveryMethod) && !string.IsNullOrEmpty(configWholesale.ZdFeatureSposobDostawyId))
                {
                    var ecommerceName = zoDoc.Features.GetString(configWholesale.ZdFeatureEcommerceDeliveryMethod);
                    // The e-commerce delivery method name on the ZO is looked up in the configured
                    // mapping. When there is no match, the ZD delivery feature stays unset.
                    var sposob = configWholesale.ConfigWholesaleEcommerceSposobyDostawy.Where(sd => sd.EcommerceName == ecommerceName).FirstOrDefault();
                    if(sposob != null)
                    {
                        nowyDokument.Features[configWholesale.ZdFeatureSposobDostawyId] = sposob.WholesaleSposobDostawyId;
                    }
                }
                if (!string.IsNullOrEmpty(configWholesale.ZdFeatureEcommercePaymentMethod) && !string.IsNullOrEmpty(configWholesale.ZdFeatureSposobZaplatyId))
                {
                    var ecommerceName = zoDoc.Features.GetString(configWholesale.ZdFeatureEcommercePaymentMethod);
                    var sposob = configWholesale.ConfigWholesaleEcommerceSposobyZaplaty.Where(sz => sz.EcommerceName == ecommerceName).FirstOrDefault();
                    // Unlike delivery, payment always gets a value: the mapped wholesale payment
                    // id, or the configured default ZdSposobZaplaty when the e-commerce name is
                    // not in the mapping.
                    nowyDokument.Features[configWholesale.ZdFeatureSposobZaplatyId] = sposob != null ? sposob.WholesaleSposobZaplatyId : configWholesale.ZdSposobZaplaty;

                    // For cash on delivery, the amount to collect is the ZO's gross total in
                    // document currency. A missing mapping counts as not cash on delivery.
                    if (sposob?.IsCod ?? false) nowyDokument.Features[configWholesale.ZdFeatureKwotaPobrania] = zoDoc.BruttoCy.Value;
                }

                //skopiowanie pozycji zamówienia sprzedażowego do dostawcy
                var pozycje = zoDoc.Pozycje.Where(p => p.Towar.Kod != configWholesale.ZoEcommerceTransportKod);
                // Positions carrying the configured transport product are left out, so shipping
                // charges from the shop do not become ordered goods.
                foreach (var pozycja in pozycje)
                {
                    Towar towar = null;

                    // A placeholder position whose EAN now matches a product uses that product.
                    // This covers products imported by importTowaryByEan that assignZoTowary could
                    // not assign.
                    if (pozycja.Towar.Kod == configWholesale.ZoEcommerceBrakTowaruKod)
                    {
                        var ean = getEanFromPozycjaPełnaNazwa(pozycja);

                        if (!string.IsNullOrEmpty(ean))
                        {
                            towar = hm.Towary.Towary.WgEAN[ean].FirstOrDefault();
                        }
                    }

                    // Otherwise the product is taken by the Guid of the ZO position's product. For
                    // a placeholder position with no EAN match, that is the placeholder product
                    // itself.
                    if(towar == null)
                    {
                        //na Zamówieniu Sprzedażowy może być inna jednostka podstawowa, dlatego szukamy
                        //zawsze towaru po Guid-zie
                        towar = hm.Towary.Towary[pozycja.Towar.Guid];
                    }
                    
                    //tworzy pozycję we dostawcy
                    var nowaPozycja = new PozycjaDokHandlowego(nowyDokument);
                    hm.PozycjeDokHan.AddRow(nowaPozycja);

                    //na pozycji wstawia wyszukany towar z enovy i jego ilość (ma tylko 2 pola!)
                    nowaPozycja.Towar = towar;
                    // Only Towar and Ilosc are copied, so prices and other position data on the ZD
                    // come from enova's own defaults for that product.
                    nowaPozycja.Ilosc = pozycja.Ilosc;
                }

                t.Commit();
            }

            wSession.Save();
        }

        // The returned document belongs to the disposed child session. Callers only read its Numer
        // and ID, and reload it when they need to change it.
        return nowyDokument;
    }

    /// <summary>
    /// Stores the generated ZD's full number in the ZO feature DokHanFeatureNrZdNaZo.
    /// generateZamowieniaDostawcy uses this feature to skip already processed ZOs.
    /// CopyPointRecipientOrAddressFromEcommerce and the Allegro tracking code use it to link the ZO
    /// and the ZD.
    /// </summary>
    private static void assignZdNumerToZo(Session session, ConfigWholesale configWholesale, DokumentHandlowy zamowienieOdbiorcy, string zdNumer)
    {
        using (var wSession = session.Login.CreateSession(false, false))
        {
            using (var t = wSession.Logout(true))
            {
                var hm = HandelModule.GetInstance(wSession);
                var doc = hm.DokHandlowe[zamowienieOdbiorcy.Guid];
                doc.Features[configWholesale.DokHanFeatureNrZdNaZo] = zdNumer;

                t.Commit();
            }

            wSession.Save();
        }
        
    }

    /// <summary>
    /// Runs the pickup-point or address copy for each selected ZD with warnings sent to the log.
    /// Changes are committed in the given session, but this method does not call Save on it.
    /// </summary>
    public static MessageBoxInformation CopyPointRecipientFromEcommerceForSelected(Session session, ConfigWholesale configWholesale,
        DokumentHandlowy[] zaznaczoneDokumentyZd)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"{configWholesale.Name}: Kopiowanie adresu z ecommerce...");

        // Ustawiono counts every selected document, whether or not its copy succeeded or changed
        // anything.
        var processedCount = zaznaczoneDokumentyZd.Length;

        foreach(var dok in zaznaczoneDokumentyZd)
        {
            CopyPointRecipientOrAddressFromEcommerce(session, configWholesale, dok, false);
        }

        var mbox = Tools.GetMbox("Synchronizacja hurtowni...",
           $"Kopiowanie adresu z ecommerce: Zakończono.\r\nUstawiono: {processedCount}.", MessageBoxInformationType.Information);

        return mbox;
    }

    /// <summary>
    /// Copies shipping data onto a ZD inside the given session. With a pickup-point id, it fills
    /// the point id and a recipient text made of email, phone and name. Without a point id and
    /// without a stored address Guid, it creates a shipping address at the wholesaler from the
    /// linked ZO's recipient data and stores its Guid. isReturnMbox decides whether problems come
    /// back as a message box or go to the log.
    /// </summary>
    public static MessageBoxInformation CopyPointRecipientOrAddressFromEcommerce(Session session,
        ConfigWholesale configWholesale, DokumentHandlowy dokumentZd, bool isReturnMbox)
    {
        // All four pickup-point feature names must be configured; otherwise nothing is copied and
        // the configuration message is reported.
        if (!string.IsNullOrEmpty(configWholesale.ZdFeatureEcommercePointId) &&
            !string.IsNullOrEmpty(configWholesale.ZdFeaturePointRecipientEcommerceEmail) &&
            !string.IsNullOrEmpty(configWholesale.ZdFeaturePointRecipientEcommercePhone) &&
            !string.IsNullOrEmpty(configWholesale.ZdFeaturePointRecipientEcommerceName))
        {
            var pointId = dokumentZd.Features.GetString(configWholesale.ZdFeatureEcommercePointId);
            // A ZD that has neither a point id nor an empty address Guid falls through both
            // branches, so an address already stored is never created again.
            var adresGuid = dokumentZd.Features.GetString(configWholesale.ZdFeatureAdresGuid);
            if (!string.IsNullOrEmpty(pointId))
            {
                var feaEmail = dokumentZd.Features.GetString(configWholesale.ZdFeaturePointRecipientEcommerceEmail);
                var feaName = dokumentZd.Features.GetString(configWholesale.ZdFeaturePointRecipientEcommerceName);

                var isForeignPhone = false;
                var feaPhone = dokumentZd.Features.GetString(configWholesale.ZdFeaturePointRecipientEcommercePhone);
                //w ecommerce telefony zaczynają się od polskiego prefiksu +48 i sprzedawca nie musi to zmieniać
                //jeżeli numer nie jest polski, to należy go ręcznie popawić
                if (feaPhone.StartsWith("+"))
                {
                    // Polish numbers lose the "+48" prefix, so "+48600100200" is stored as
                    // "600100200". Any other "+" number is kept as it is but flagged, and numbers
                    // without "+" are kept unchanged.
                    if (feaPhone.StartsWith("+48")) feaPhone = feaPhone.Replace("+48", "");
                    else isForeignPhone = true;
                }

                using (var t = session.Logout(true))
                {
                    dokumentZd.Features[configWholesale.ZdFeaturePointId] = pointId;
                    dokumentZd.Features[configWholesale.ZdFeaturePointRecipient] = string.IsNullOrEmpty(pointId) ? string.Empty : $"{feaEmail}|{feaPhone}|{feaName}";

                    t.Commit();
                }

                if (isForeignPhone)
                {
                    // The data has already been committed. The warning is raised after that, and
                    // InvokeChanged notifies the session of the change before it is returned or
                    // logged.
                    session.InvokeChanged();

                    var msg = $"Dane z e-commerce zostały wprowadzone, ale wykryto nie polski numer telefonu, dlatego należy ręcznie usunąć prefiks.";

                    if (isReturnMbox)
                    {
                        return Tools.GetMbox("Uwaga", msg, MessageBoxInformationType.Warning);
                    }
                    else
                    {
                        Tools.SaveEnovaLog($"'{dokumentZd}': {msg}");
                        return null;
                    }
                    
                }
            }
            else if(string.IsNullOrEmpty(adresGuid))
            {
                //szukanie zamówienia odbiorcy
                var hm = HandelModule.GetInstance(session);
                var condition =
                    new FieldCondition.Equal("Features." + configWholesale.DokHanFeatureNrZdNaZo,
                        dokumentZd.Numer.NumerPelny);
                // The ZO is found through the feature that assignZdNumerToZo filled with this ZD's
                // full number.
                var zamowienieOdbiorcy = hm.DokHandlowe.NumerWgNumeruDokumentu[condition].FirstOrDefault();

                if (zamowienieOdbiorcy == null)
                {
                    var msg = $"Nie znaleziono dokumentu ZO z cechą '{configWholesale.DokHanFeatureNrZdNaZo}' równą '{dokumentZd.Numer.NumerPelny}'. Adres wysyłkowy nie został dodany.";

                    if (isReturnMbox)
                    {
                        return Tools.GetMbox("Błąd", msg, MessageBoxInformationType.Warning);
                    }
                    else
                    {
                        Tools.SaveEnovaLog($"'{dokumentZd}': {msg}");
                        return null;
                    }
                }

                // Guid.Empty doubles as the failure marker. An exception from the address call is
                // caught, its message is kept for the report, and the Guid stays empty.
                var addressGuid = Guid.Empty;
                var exceptionMsg = string.Empty;

                try
                {
                    // The wholesaler's shipping address is built from the ZO's recipient data
                    // (DaneOdbiorcy), not from the ZD.
                    addressGuid = InsertIncomAddress.SetAdresWysylkowyV2(
                        configWholesale,
                        zamowienieOdbiorcy.DaneOdbiorcy);
                }
                catch (Exception e)
                {
                    exceptionMsg = e.Message;
                }

                if (addressGuid == Guid.Empty)
                {
                    var msg = $"Nie udało się wygenerować adresu wysyłkowego dla dokumentu ZO '{zamowienieOdbiorcy}' na podstawie danych odbiorcy dokumentu. Błąd: '{exceptionMsg}'.";

                    if (isReturnMbox)
                    {
                        return Tools.GetMbox("Błąd", msg, MessageBoxInformationType.Warning);
                    }
                    else
                    {
                        Tools.SaveEnovaLog($"'{dokumentZd}': {msg}");
                        return null;
                    }
                }

                // The new address Guid is stored on the ZD, which keeps later calls from creating
                // another address for it.
                using (var t = session.Logout(true))
                {
                    dokumentZd.Features[configWholesale.ZdFeatureAdresGuid] = addressGuid.ToString();

                    t.Commit();
                }
            }
        }
        else
        {
            var msg = $"Należy uzupełnić wszystki cechy e-commerce w konfiguracji dodatku.";

            if (isReturnMbox)
            {
                return Tools.GetMbox("Błąd", msg, MessageBoxInformationType.Warning);
            }
            else
            {
                Tools.SaveEnovaLog($"'{dokumentZd}': {msg}");
                return null;
            }
        }

        // Reached when the data was written without a foreign-phone warning, or when the ZD
        // already had an address. Returning null means there is nothing to report.
        return null;
    }

    public static MessageBoxInformation AllegroAddParcelTrackingNumber(
      Session session,
      DokumentHandlowy[] zaznaczoneDokumenty,
      AllegroAddParcelTrackingNumberParams @params,
      ConfigWholesale configWholesale)
    {
        Soneta.Tools.TraceInfo.WriteProgress($"Allegro: Dodawanie numeru listu przewozowego...");

        // Manual parameters describe a single parcel, so they are refused when more than one
        // document is selected.
        if(@params != null && zaznaczoneDokumenty.Length > 1)
        {
            return Tools.GetMbox("Synchronizacja hurtowni...",
                "Allegro: Numer listu przewozowego można przypisać tylko do jednego zamówienia w trybie ręcznym.", MessageBoxInformationType.Error);
        }

        // No status filter is applied here; every selected document of the customer-order category
        // is considered.
        var zamowieniaOdbiorcy = getZoFromEnova(session, zaznaczoneDokumenty, configWholesale);

        int lpCounter = 1;
        int errorsCount = 0;
        int addedCount = 0;

        foreach (var zamowienie in zamowieniaOdbiorcy)
        {
            //aktualizacja progressbaru     
            try
            {
                var progress = new Percent(lpCounter / (decimal)zamowieniaOdbiorcy.Count);
                Soneta.Tools.TraceInfo.SetProgressBar(progress);
                Soneta.Tools.TraceInfo.WriteProgress($"Allegro: Dodawnie numerów listów przewozowych ({lpCounter}/{zamowieniaOdbiorcy.Count}) - '{zamowienie}'...");

                //pobranie IdWZamowieniaAllegro z Zamówienia Odbiorcy
                var allegroOIdKey = ConfigMain.GetAllegroFeatureOrderId(session);
                // The feature names for the Allegro order id and shipment id come from the main
                // configuration, read through the session.
                var allegroOrderId = zamowienie.Features.GetString(allegroOIdKey);

                if (string.IsNullOrEmpty(allegroOrderId))
                {
                    Tools.SaveEnovaLog($"Allegro: Zamówienie '{zamowienie}' nie ma wprowadzonej wartości dla cechy z ID zamówienia Allegro: '{allegroOIdKey}'.");
                    continue;
                }

                //jeżeli jest już dodany Id przesyłki, to nie dodają nr paczki - nie ma opcji edycji
                var allegroSIdKey = ConfigMain.GetAllegroFeatureShipmentId(session);
                var shipmentId = zamowienie.Features.GetString(allegroSIdKey);

                // Allegro offers no way to edit a shipment once it is added, so an order with a
                // stored shipment id is never sent again.
                if (!string.IsNullOrEmpty(shipmentId))
                {
                    Tools.SaveEnovaLog($"Allegro: Zamówienie '{zamowienie}' ma już wprowadzoną wartość w cesze z ID przesyłki Allegro: '{allegroSIdKey}': '{shipmentId}'.");
                    continue;
                }

                var wyslijZamowienieParams = getAllegroAddParcelTrackingNumberBody(zamowienie, @params, configWholesale);
                // A null body means the order should not get a tracking number (a parcel-locker
                // delivery or missing ZD data), and the order is skipped without counting an
                // error.
                if (wyslijZamowienieParams == null) continue;

                var response = AllegroApi.PostOrderCheckoutFormShipments(session,
                    allegroOrderId,
                    wyslijZamowienieParams);

                using (var wSession = session.Login.CreateSession(false, false))
                {

                  
                    using (var t = wSession.Logout(true))
                    {
                        var hm = HandelModule.GetInstance(wSession);
                        var doc = hm.DokHandlowe[zamowienie.Guid];
                        // Storing the shipment id returned by Allegro is what makes later runs
                        // skip this order.
                        doc.Features[allegroSIdKey] = response.id;

                        t.Commit();
                    }
                    wSession.Save();
                }

                addedCount++;
            }
            catch (Exception e)
            {
                errorsCount++;
                var exceptionMsg = Tools.GetErrors(e, pominbladSystemu: true);
                Tools.SaveEnovaLog($"Błąd Allegro: (ZO ID: {zamowienie.ID}) => {exceptionMsg}");
            }

            lpCounter++;
        }

        // Wysłano is the number of orders examined, including those skipped by the checks above.
        return Tools.GetMbox("Synchronizacja hurtowni...",
            $"Allegro: Zakończono dodawanie numerów listów przewozowych.\r\nWysłano: {zamowieniaOdbiorcy.Count}. Dodano: {addedCount}. Błędy: {errorsCount}.",
            MessageBoxInformationType.Information);
    }

    /// <summary>
    /// Builds the Allegro shipment body. In manual mode it copies the parameters. In automatic mode
    /// it finds the ZD by the number stored on the ZO and maps the ZD's delivery method to a
    /// carrier: "InPost Kurier" gives INPOST and "DHL Kurier" gives DHL. Any other name gives OTHER
    /// with that name as carrierName, and "InPost Paczkomaty 24/7" gives no shipment. It returns
    /// null whenever no request should be sent.
    /// </summary>
    private static InsertUpdateParcelTrackingNumber getAllegroAddParcelTrackingNumberBody(
        DokumentHandlowy zo,
        AllegroAddParcelTrackingNumberParams @params,
        ConfigWholesale configWholesale)
    {
        //w zależności czy auto, czy w trybie ręczny zwraca się różne wartości
        if(@params != null)
        {
            return new InsertUpdateParcelTrackingNumber
            {
                carrierId = @params.CarrierId,
                waybill = @params.Waybill,
                carrierName = @params.CarrierName
            };
        }
        else
        {
            // With no configuration and no manual parameters, there is no way to find the ZD, so
            // null is returned.
            if (configWholesale != null)
            {
                var zdNrKey = configWholesale.DokHanFeatureNrZdNaZo;
                var zdNr = zo.Features.GetString(zdNrKey);
                var hm = HandelModule.GetInstance(zo.Session);
                // The ZD is looked up by the full number stored on the ZO in
                // DokHanFeatureNrZdNaZo.
                var zd = hm.DokHandlowe.NumerWgNumeruDokumentu[zdNr];
                if (zd != null)
                {
                    //jeżeli 'Sposób dostawy' jest 'InPost Paczkomaty 24/7' to nie dodaje
                    var zdSposobDostawyKey = configWholesale.ZdFeatureSposobDostawyId;
                    var sposobDostawy = zd.Features.GetString(zdSposobDostawyKey);

                    // An empty delivery method or an empty tracking number is logged and skipped,
                    // and both checks come before the parcel-locker test.
                    if (string.IsNullOrEmpty(sposobDostawy))
                    {
                        Tools.SaveEnovaLog($"Allegro: ZD '{zd}' nie wprowadzonej wartości na cesze ze sposobem dostawy: '{configWholesale.ZdFeatureSposobDostawyId}' (dla ZO '{zo}'). Pominięto.");
                        return null;
                    }

                    var nrListuPrzewKey = ConfigMain.GetAllegroFeatureParcelTrackingNr(zo.Session);
                    var nrListuPrzew = zd.Features.GetString(nrListuPrzewKey);
                    if(string.IsNullOrEmpty(nrListuPrzew))
                    {
                        Tools.SaveEnovaLog($"Allegro: ZD '{zd}' nie wprowadzonej wartości na cesze z numerem listu przewozowego: '{nrListuPrzewKey}' (dla ZO '{zo}'). Pominięto.");
                        return null;
                    }

                    // Parcel-locker deliveries get no tracking number from here, so they return
                    // null without a log entry.
                    if(sposobDostawy == "InPost Paczkomaty 24/7")
                    {
                        return null;
                    }
                    else if(sposobDostawy == "InPost Kurier")
                    {
                        // Known couriers are sent by carrier id only, with carrierName left null.
                        return new InsertUpdateParcelTrackingNumber
                        {
                            carrierId = "INPOST",
                            waybill = nrListuPrzew,
                            carrierName = null
                        };
                    }
                    else if(sposobDostawy == "DHL Kurier")
                    {
                        return new InsertUpdateParcelTrackingNumber
                        {
                            carrierId = "DHL",
                            waybill = nrListuPrzew,
                            carrierName = null
                        };
                    }

                    //metoda ustawia przewoźnika na 'Inny' i wysyła nazwę kuriera

                    Tools.SaveEnovaLog($"Allegro: Uwaga! Ustawiono przewoźnika na 'Inny' o nazwie '{sposobDostawy}' dla ZO '{zo}'.");

                    // Any other delivery method name is sent as carrier OTHER with the method name
                    // as carrierName, after a warning is logged.
                    return new InsertUpdateParcelTrackingNumber
                    {
                        carrierId = "OTHER",
                        waybill = nrListuPrzew,
                        carrierName = sposobDostawy
                    };
                }
                else
                {
                    Tools.SaveEnovaLog($"Allegro: Brak ZD o numerze '{zdNr}' dla ZO '{zo}'.");
                }
            }

            // Reached when no ZD with the stored number exists (already logged above) or when
            // there is no configuration.
            return null;
        }
    }
    #endregion
}
