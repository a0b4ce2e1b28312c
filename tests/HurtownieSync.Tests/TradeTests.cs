using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business.UI;
using Soneta.Handel;
using Soneta.Types;
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.PageForms.Incom;
using telverio.HurtownieSync.UI.Models.Enova.Config;
using telverio.HurtownieSync.UI.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Responses.Incom;
using Xunit;

public class TradeTests
{
    static SposobZaplatyOdbioruTypePHP Sposob(string zaplata, string odbior) => new SposobZaplatyOdbioruTypePHP { SposóbZapłaty = zaplata, SposóbOdbioru = odbior };

    [Fact]
    public void UpdateZamowienia_SetsNettoAndState_FromOrderWithSameOwnNumber()
    {
        var trade = new Trade();
        var zd1 = trade.Doc("ZD");
        var zd2 = trade.Doc("ZD");
        zd1.Features["IncomId"] = "11";
        zd2.Features["IncomId"] = "12";
        var incom = Host.IncomData();
        incom.Zamowienia.Add(new ZamowienieTypePHP
        {
            Numer = "11", NumerWłasny = "ZD/1", Stan = "W realizacji",
            ZamówieniePozycje = new List<ZamowieniePozycjaTypePHP> { new ZamowieniePozycjaTypePHP { Netto = 100m }, new ZamowieniePozycjaTypePHP { Netto = 34.9m } }
        });

        using (new StandInServer(incom))
        {
            var wynik = SyncDokHandlowe.UpdateZamowienia(trade.Session, trade.Account, new[] { zd1, zd2 });
            Assert.EndsWith("Wysłano: 2. Zaktualizowano: 1. Błędy: 1.", wynik.Text);
        }
        Assert.Equal("134.9", zd1.Features.GetString("HurtNetto"));
        Assert.Equal("W realizacji", zd1.Features.GetString("HurtStan"));
        Assert.Equal("", zd2.Features.GetString("HurtStan"));
    }

    [Fact]
    public void ImportInvoices_MakesFz_TiesItToZd_AndUpdatesOnlyBuffer()
    {
        var trade = new Trade();
        var zasilacz = Host.AddTowar(trade.Session, "T1", "Zasilacz");
        zasilacz.Features["IncomId"] = "P1";
        var zd = trade.Doc("ZD", (zasilacz, 2, 10m));
        var incom = Host.IncomData();
        incom.Towary.Add(new TowarInfoTypePHP { Symbol = "P2", Nazwa = "Mysz USB", CenaNetto = 4m });
        incom.Faktury.Add(new FakturaTypePHP
        {
            Numer = "FV/1", DataFaktury = new DateTime(2024, 5, 6), TerminPłatności = new DateTime(2024, 5, 20), ZamówienieNumer = "501", ZamówienieNumerWłasny = "ZD/1",
            FakturaPozycje = new List<FakturaPozycjaTypePHP>
            {
                new FakturaPozycjaTypePHP { Lp = 1, Towar = "P1", Ilość = 2, Cena = 10m, StawkaVAT = "23" },
                new FakturaPozycjaTypePHP { Lp = 2, Towar = "PX", Ilość = 1, Cena = 5m, StawkaVAT = "23" },
            }
        });
        incom.Faktury.Add(new FakturaTypePHP
        {
            Numer = "FV/2", DataFaktury = new DateTime(2024, 5, 8),
            FakturaPozycje = new List<FakturaPozycjaTypePHP>
            {
                new FakturaPozycjaTypePHP { Lp = 1, Towar = "P2", Ilość = 3, Cena = 4m, StawkaVAT = "23" },
                new FakturaPozycjaTypePHP { Lp = 2, Towar = "P2", Ilość = 1, Cena = 7m, StawkaVAT = "" },
            }
        });
        JsonTools.SaveConfigWholesalesJsonToEnova(trade.Session, new List<telverio.HurtownieSync.Models.Enova.Config.ConfigWholesale> { trade.Account });

        using (new StandInServer(incom))
        {
            var pierwszy = SyncDokHandlowe.ImportInvoices(trade.Session, trade.Account);
            Assert.EndsWith("Pobrano: 2. Dodano: 2. Zaktualizowano: 0. Błędy: 0.", pierwszy.Text);

            var konto = JsonTools.GetConfigWholesalesFromEnovaJson(trade.Session).Single();
            Assert.Equal(new Date(2024, 5, 8), konto.FzPobierzOdDaty);
            trade.DefFz.LiczonaOd = SposobLiczeniaVAT.Brutto;
            konto.FzStan = StanDokumentuHandlowego.Zatwierdzony;
            var drugi = SyncDokHandlowe.ImportInvoices(trade.Session, konto);
            Assert.EndsWith("Pobrano: 1. Dodano: 0. Zaktualizowano: 1. Błędy: 0.", drugi.Text);

            var trzeci = SyncDokHandlowe.ImportInvoices(trade.Session, konto);
            Assert.EndsWith("Pobrano: 1. Dodano: 0. Zaktualizowano: 0. Błędy: 1.", trzeci.Text);
        }

        var fz1 = trade.Hm.DokHandlowe.Single(d => d.Obcy.Numer == "FV/1");
        Assert.Equal("FZ/1", fz1.Numer.NumerPelny);
        Assert.Same(trade.Magazyn, fz1.Magazyn);
        Assert.Same(trade.Incom, fz1.Kontrahent);
        Assert.Equal("FV/1", fz1.Features.GetString("IncomId"));
        Assert.Equal("Incom", fz1.Features.GetString("TorvavexHurtownieWholesaleName"));
        Assert.Equal("Incom", fz1.Features.GetString("TorvavexHurtownieWholesaleType"));
        Assert.Equal("501", zd.Features.GetString("IncomNr"));
        Assert.Same(zd, fz1.NadrzedneRelacje.Single().Nadrzedny);
        var pozycjeRelacji = trade.Session.Login.Database.PozRelHandlowej.Single();
        Assert.Same(zd.Pozycje[0], pozycjeRelacji.Nadrzedna);
        Assert.Same(fz1.Pozycje[0], pozycjeRelacji.Podrzedna);
        Assert.Equal(new[] { "T1", "BRAK" }, fz1.Pozycje.Select(p => p.Towar.Kod));
        Assert.Equal(10m, fz1.Pozycje[0].Cena.Value);
        Assert.Equal("Brak towaru\r\nTowar: PX", fz1.Pozycje[1].PełnaNazwa);
        Assert.Equal(new Date(2024, 5, 20), fz1.Platnosci.Single().Termin);
        Assert.Equal(StanDokumentuHandlowego.Bufor, fz1.Stan);

        var fz2 = trade.Hm.DokHandlowe.Single(d => d.Obcy.Numer == "FV/2");
        Assert.Equal(StanDokumentuHandlowego.Zatwierdzony, fz2.Stan);
        var mysz = fz2.Pozycje[0];
        Assert.Equal("P2", mysz.Towar.Features.GetString("IncomId"));
        Assert.Equal(4.92m, mysz.Cena.Value);
        Assert.Equal(3, mysz.Ilosc.Value);
        Assert.Equal(7m, fz2.Pozycje[1].Cena.Value);
    }

    [Fact]
    public void GenerateZd_MakesZdFromZo_MapsWays_ResolvesMissingGoods_SkipsDone()
    {
        var trade = new Trade();
        var zasilacz = Host.AddTowar(trade.Session, "T1", "Zasilacz");
        trade.Account.ConfigWholesaleEcommerceSposobyDostawy.Add(new ConfigWholesaleEcommerceSposobDostawy(trade.Session) { EcommerceName = "Kurier", WholesaleSposobDostawyId = "Kurier DPD" });
        trade.Account.ConfigWholesaleEcommerceSposobyZaplaty.Add(new ConfigWholesaleEcommerceSposobZaplaty(trade.Session) { EcommerceName = "Za pobraniem", WholesaleSposobZaplatyId = "Pobranie", IsCod = true });
        var zo = trade.Doc("ZO", (zasilacz, 2, 50m), (trade.Brak, 1, 20m), (trade.Transport, 1, 15m));
        zo.Pozycje[1].PełnaNazwa = "Kabel HDMI\r\nEAN: 5901234560036\r\nID produktu: 777";
        zo.Features["EcomDostawa"] = "Kurier";
        zo.Features["EcomPlatnosc"] = "Za pobraniem";
        zo.Features["EcomPunkt"] = "KRA01M";
        var zrobione = trade.Doc("ZO", (zasilacz, 1, 50m));
        zrobione.Features["NrZD"] = "ZD/7";
        var incom = Host.IncomData();
        incom.Towary.Add(new TowarInfoTypePHP { Symbol = "P3", Nazwa = "Kabel HDMI 2m", EAN = "5901234560036", CenaNetto = 9m });

        using (new StandInServer(incom))
        {
            var wynik = SyncDokHandlowe.GenerateZd(trade.Session, trade.Account, new[] { zo, zrobione });
            Assert.EndsWith("Przetworzono: 2. Dodano: 1. Błędy: 0.", wynik.Text);
        }

        var zd = trade.Hm.DokHandlowe.Single(d => d.Definicja.Symbol == "ZD");
        Assert.Equal("ZD/1", zo.Features.GetString("NrZD"));
        Assert.Equal("ZD/7", zrobione.Features.GetString("NrZD"));
        Assert.Same(trade.Incom, zd.Kontrahent);
        Assert.Same(trade.Magazyn, zd.Magazyn);
        Assert.Equal("Kurier DPD", zd.Features.GetString("SposobDostawy"));
        Assert.Equal("Pobranie", zd.Features.GetString("SposobZaplaty"));
        Assert.Equal(135m, zd.Features.GetDecimal("KwotaPobrania"));
        Assert.Equal("KRA01M", zd.Features.GetString("EcomPunkt"));
        Assert.Equal(new[] { ("T1", 2.0), ("", 1.0) }, zd.Pozycje.Select(p => (p.Towar.Kod, p.Ilosc.Value)));
        var kabel = zd.Pozycje[1].Towar;
        Assert.Equal("P3", kabel.Features.GetString("IncomId"));
        Assert.Equal("777", kabel.Features.GetString("EcomTowarId"));
        Assert.Same(kabel, zo.Pozycje[1].Towar);
    }

    [Fact]
    public void CopyPointRecipient_CopiesPoint_WarnsForeignPhone_CreatesAddress_NeedsPhone()
    {
        var trade = new Trade();
        var zdPunkt = trade.Doc("ZD");
        zdPunkt.Features["EcomPunkt"] = "KRA01M";
        zdPunkt.Features["EcomEmail"] = "jan@example.pl";
        zdPunkt.Features["EcomTelefon"] = "+48600100200";
        zdPunkt.Features["EcomNazwa"] = "Jan Kowalski";
        var zdZagranica = trade.Doc("ZD");
        zdZagranica.Features["EcomPunkt"] = "WAW02M";
        zdZagranica.Features["EcomTelefon"] = "+420777888999";
        var zdAdres = trade.Doc("ZD");
        var zoAdres = trade.Doc("ZO");
        zoAdres.Features["NrZD"] = zdAdres.Numer.NumerPelny;
        zoAdres.DaneOdbiorcy.Nazwa = "Anna Nowak";
        zoAdres.DaneOdbiorcy.KodKraju = "PL";
        zoAdres.DaneOdbiorcy.Adres.Ulica = "Długa";
        zoAdres.DaneOdbiorcy.Adres.NrDomu = "5";
        zoAdres.DaneOdbiorcy.Adres.NrLokalu = "2";
        zoAdres.DaneOdbiorcy.Adres.KodPocztowyS = "30-001";
        zoAdres.DaneOdbiorcy.Adres.Poczta = "Kraków";
        zoAdres.DaneOdbiorcy.Adres.Telefon = "600300400";
        var zdBezTelefonu = trade.Doc("ZD");
        var zoBezTelefonu = trade.Doc("ZO");
        zoBezTelefonu.Features["NrZD"] = zdBezTelefonu.Numer.NumerPelny;
        zoBezTelefonu.DaneOdbiorcy = new Soneta.Core.DaneKontrahenta { Nazwa = "Ewa", Adres = new Soneta.Core.Adres { Ulica = "Krótka", NrDomu = "1", KodPocztowyS = "00-001", Poczta = "Warszawa" } };
        var zdBezUlicy = trade.Doc("ZD");
        var zoBezUlicy = trade.Doc("ZO");
        zoBezUlicy.Features["NrZD"] = zdBezUlicy.Numer.NumerPelny;
        zoBezUlicy.DaneOdbiorcy = new Soneta.Core.DaneKontrahenta { Nazwa = "Olga", Adres = new Soneta.Core.Adres { KodPocztowyS = "00-001", Poczta = "Warszawa", Telefon = "600500600" } };

        using (var server = new StandInServer(Host.IncomData()))
        {
            var log = Host.Log(() => Assert.EndsWith("Ustawiono: 5.",
                SyncDokHandlowe.CopyPointRecipientFromEcommerceForSelected(trade.Session, trade.Account, new[] { zdPunkt, zdZagranica, zdAdres, zdBezTelefonu, zdBezUlicy }).Text));

            Assert.Contains("'ZD/2': Dane z e-commerce zostały wprowadzone, ale wykryto nie polski numer telefonu", log);
            Assert.Contains("'ZD/4': Nie udało się wygenerować adresu wysyłkowego", log);
            Assert.Contains("Dokument ma pusty telefon w adresie.", log);
            Assert.Contains("Dokument ma pustą ulicę w adresie.", log);
            var adres = server.Incom.AdresyWysylkowe.Single();
            Assert.Equal(adres.ID.ToString(), zdAdres.Features.GetString("AdresGuid"));
            Assert.Equal(("Anna Nowak", "Kraków", "30-001", "Długa 5/2", "600300400"), (adres.NazwaMiejscaWysylki, adres.Miasto, adres.KodPocztowy, adres.Ulica, adres.Telefon));
        }
        Assert.Equal("KRA01M", zdPunkt.Features.GetString("PunktId"));
        Assert.Equal("jan@example.pl|600100200|Jan Kowalski", zdPunkt.Features.GetString("PunktOdbiorca"));
        Assert.Equal("|+420777888999|", zdZagranica.Features.GetString("PunktOdbiorca"));
        Assert.Equal("", zdBezTelefonu.Features.GetString("AdresGuid"));
        Assert.Equal("", zdBezUlicy.Features.GetString("AdresGuid"));
    }

    [Fact]
    public void GenerateZdWithCopy_GivesPointAndAddressOnOneRun()
    {
        var trade = new Trade();
        var zasilacz = Host.AddTowar(trade.Session, "T1", "Zasilacz");
        var zoPunkt = trade.Doc("ZO", (zasilacz, 1, 50m));
        zoPunkt.Features["EcomPunkt"] = "KRA01M";
        zoPunkt.Features["EcomEmail"] = "jan@example.pl";
        zoPunkt.Features["EcomTelefon"] = "600100200";
        zoPunkt.Features["EcomNazwa"] = "Jan Kowalski";
        var zoAdres = trade.Doc("ZO", (zasilacz, 2, 50m));
        zoAdres.DaneOdbiorcy = new Soneta.Core.DaneKontrahenta { Nazwa = "Anna Nowak", KodKraju = "PL", Adres = new Soneta.Core.Adres { Ulica = "Długa", NrDomu = "5", KodPocztowyS = "30-001", Poczta = "Kraków", Telefon = "600300400" } };

        using (var server = new StandInServer(Host.IncomData()))
        {
            var wynik = SyncDokHandlowe.GenerateZd(trade.Session, trade.Account, null, true);
            Assert.EndsWith("Przetworzono: 2. Dodano: 2. Błędy: 0.", wynik.Text);

            var zdPunkt = trade.Hm.DokHandlowe.NumerWgNumeruDokumentu[zoPunkt.Features.GetString("NrZD")];
            var zdAdres = trade.Hm.DokHandlowe.NumerWgNumeruDokumentu[zoAdres.Features.GetString("NrZD")];
            Assert.Equal("KRA01M", zdPunkt.Features.GetString("PunktId"));
            Assert.Equal("jan@example.pl|600100200|Jan Kowalski", zdPunkt.Features.GetString("PunktOdbiorca"));
            Assert.Equal(server.Incom.AdresyWysylkowe.Single().ID.ToString(), zdAdres.Features.GetString("AdresGuid"));
        }
    }

    [Fact]
    public void ExportZamowienia_SendsBasketAndOrder_StoresNumber_MarksErrors_OnlyBasket()
    {
        var trade = new Trade();
        var zasilacz = Host.AddTowar(trade.Session, "T1", "Zasilacz");
        zasilacz.Features["IncomId"] = "P1";
        var adres = Guid.NewGuid();
        var zd = trade.Doc("ZD", (zasilacz, 2, 10m));
        zd.Features["AdresGuid"] = adres.ToString();
        zd.Features["SposobDostawy"] = "Kurier DPD";
        zd.Features["SposobZaplaty"] = "Przelew";
        zd.Features["Blad"] = "stary błąd";
        var bezAdresu = trade.Doc("ZD", (zasilacz, 1, 10m));
        var tylkoKoszyk = trade.Doc("ZD", (zasilacz, 3, 10m));
        tylkoKoszyk.Features["TylkoKoszyk"] = true;
        var incom = Host.IncomData();
        incom.Towary.Add(new TowarInfoTypePHP { Symbol = "P1", Nazwa = "Zasilacz 65W", CenaNetto = 9m });
        incom.SposobyZaplatyOdbioru.Add(Sposob("Przelew", "Kurier DPD"));

        using (var server = new StandInServer(incom))
        {
            var wynik = SyncDokHandlowe.ExportZamowienia(trade.Session, trade.Account, false, true, null);
            Assert.EndsWith("Wysłano: 3. Dodano: 2. Błędy: 1.", wynik.Text);

            var zamowienie = server.Incom.ZamowieniaPrzetwarzane.Single();
            Assert.Equal("ZD/1", zamowienie.NumerObcy);
            Assert.Equal(adres, zamowienie.AdresWysylki);
            Assert.Equal(("P1", 2m), (zamowienie.ZamówieniePozycje.Single().Symbol, zamowienie.ZamówieniePozycje.Single().Ilość.Value));
            Assert.Equal("Wstrzymane", server.Incom.Zamowienia.Single().Stan);
            Assert.Equal(3m, server.Incom.Koszyki["Zamówienie-ZD/3"].KoszykPozycje.Single().Ilość);
        }
        Assert.Equal("1", zd.Features.GetString("IncomId"));
        Assert.Equal("", zd.Features.GetString("Blad"));
        Assert.Equal("", bezAdresu.Features.GetString("IncomId"));
        Assert.Equal("Nie wybrano adresu wysyłkowego na cesze adresu na zamówieniu 'ZD/2'.", bezAdresu.Features.GetString("Blad"));
        Assert.Equal("", tylkoKoszyk.Features.GetString("IncomId"));
    }

    [Fact]
    public void ApiModel_RunsEachSyncMode_AndRefusesUnknownOrMissingAccounts()
    {
        var trade = new Trade();
        Assert.Equal((false, "Brak zdefiniowanych aktywnych kont hurtowni."), status(ApiModel.ImportInvoices(trade.Session, "ImportInvoices", "Incom")));
        JsonTools.SaveConfigWholesalesJsonToEnova(trade.Session, new List<telverio.HurtownieSync.Models.Enova.Config.ConfigWholesale> { trade.Account });

        using (new StandInServer(Host.IncomData()))
        {
            Assert.Equal((false, "Nie znaleziono aktywnego konta hurtowni o nazwie 'Inny'."), status(ApiModel.ImportInvoices(trade.Session, "ImportInvoices", "Inny")));
            Assert.Equal((true, "Incom: Zakończono sychronizację faktur.\r\nPobrano: 0. Dodano: 0. Zaktualizowano: 0. Błędy: 0."),
                status(ApiModel.ImportInvoices(trade.Session, "ImportInvoices", "Incom")));
            Assert.Equal((true, "Generowanie ZD: Zakończono.\r\nPrzetworzono: 0. Dodano: 0. Błędy: 0."), status(ApiModel.GenerateZd(trade.Session, "GenerateZd", "Incom")));
            Assert.Equal((true, "Generowanie ZD: Zakończono.\r\nPrzetworzono: 0. Dodano: 0. Błędy: 0."), status(ApiModel.GenerateZd(trade.Session, "GenerateZdAndCopy", "Incom")));
            Assert.Equal((true, "Incom: Zakończono sychronizację zamówień.\r\nWysłano: 0. Dodano: 0. Błędy: 0."), status(ApiModel.ExportZamowienia(trade.Session, "ExportZamowieniaBlokada", "Incom")));
            Assert.Equal((true, "Incom: Zakończono sychronizację danych towarów.\r\nTowary: 0. Zaimportowano: 0. Pominięto: 0. Błędy: 0.\r\n"),
                status(ApiModel.ImportPriceAndStock(trade.Session, "ImportPriceAndStock", "Wszystkie", IterationType.Wholesale)));
            Assert.Equal((true, "Nieprawidłowy tryb synchronizacji dla wszystkich kont: 'GenerateZd'.\r\n"), status(ApiModel.GenerateZd(trade.Session, "GenerateZd", "Wszystkie")));
        }
    }

    [Fact]
    public void ZdTab_ListsWaysAndAddresses_CopyAnswersWithMessage_BehindLicence()
    {
        var trade = new Trade();
        var zd = trade.Doc("ZD");
        zd.Features["EcomPunkt"] = "WAW02M";
        zd.Features["EcomTelefon"] = "+420777888999";
        var incom = Host.IncomData();
        incom.SposobyZaplatyOdbioru.AddRange(new[] { Sposob("Przelew", "Kurier DPD"), Sposob("Pobranie", "Kurier DPD"), Sposob("Przelew", "Paczkomat") });
        incom.AdresyWysylkowe.Add(new AdresWysylkowyV2TypePHP { ID = Guid.NewGuid(), NazwaMiejscaWysylki = "Magazyn Kraków" });

        using (new StandInServer(incom))
        {
            Assert.Equal(new[] { "Kurier DPD", "Paczkomat" }, ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(trade.Account, true).Select(s => s.name));
            Assert.Equal(new[] { "Pobranie", "Przelew" }, ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(trade.Account, false).Select(s => s.id));
            Assert.Equal("Magazyn Kraków", SoapTools.GetSoapClient().GetAdresyWysylkoweListV2("klient", "haslo").AdresyWysylkoweV2List.Single().NazwaMiejscaWysylki);

            var uwaga = SyncDokHandlowe.CopyPointRecipientOrAddressFromEcommerce(trade.Session, trade.Account, zd, true);
            Assert.Equal(("Uwaga", MessageBoxInformationType.Warning), (uwaga.Caption, uwaga.Type));
            Assert.Equal("WAW02M", zd.Features.GetString("PunktId"));
            trade.Account.ZdFeaturePointRecipientEcommerceName = null;
            Assert.Equal("Należy uzupełnić wszystki cechy e-commerce w konfiguracji dodatku.", SyncDokHandlowe.CopyPointRecipientOrAddressFromEcommerce(trade.Session, trade.Account, zd, true).Text);

            JsonTools.SaveConfigWholesalesJsonToEnova(trade.Session, new List<telverio.HurtownieSync.Models.Enova.Config.ConfigWholesale> { trade.Account });
            var cx = new Soneta.Business.Context(trade.Session);
            Assert.False(new ZdIncom2(cx) { Zd = zd }.IsVisible());
            Assert.Contains("telverio.HurtownieSync", Assert.Throws<Exception>(() => new ZdIncom1(cx)).Message);
        }
    }

    static (bool, string) status(OperationStatus s) => (s.Status, s.Msg);
}
