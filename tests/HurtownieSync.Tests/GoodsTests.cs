using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Towary;
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Params;
using Xunit;

public class GoodsTests
{
    static TowarInfoTypePHP Product(string symbol, string nazwa = null, string ean = null, string symbolProducenta = null, decimal cena = 0, decimal stan = 0) =>
        new TowarInfoTypePHP { Symbol = symbol, Nazwa = nazwa, EAN = ean, SymbolProducenta = symbolProducenta, CenaNetto = cena, Stan = stan };

    [Fact]
    public void ImportIds_MatchesByEanSymbolAndName_CountsUnmatched_LeavesExisting()
    {
        var session = Host.NewSession();
        var account = Host.Account(session);
        var poEan = Host.AddTowar(session, "T1", "Zasilacz", "5901234");
        var poSymbolu = Host.AddTowar(session, "T2", "Mysz");
        poSymbolu.Features["SymbolProducenta"] = " SP-2 ";
        var poNazwie = Host.AddTowar(session, "T3", "Kabel HDMI");
        var maId = Host.AddTowar(session, "T4", "Monitor", "5909999");
        maId.Features["IncomId"] = "X9";
        var bezOdpowiednika = Host.AddTowar(session, "T5", "Drukarka");
        var poSymboluTowaru = Host.AddTowar(session, "T6", "Pendrive");
        poSymboluTowaru.Features["SymbolProducenta"] = "SP-6 ";
        var incom = Host.IncomData();
        incom.Towary.AddRange(new[]
        {
            Product("P1", "Zasilacz 65W", "5901234"), Product("P2", "Mysz USB", symbolProducenta: "SP-2"),
            Product("P3", "Kabel HDMI"), Product("P4", "Tusz"), Product("X9", "Monitor", "5909999"),
        });

        using (var server = new StandInServer(incom))
        {
            var poEanWynik = SyncTowary.ImportIds(session, account, IterationType.Wholesale, MappingProductsType.Ean);
            var poSymboluWynik = SyncTowary.ImportIds(session, account, IterationType.Wholesale, MappingProductsType.SymbolProducenta, "SymbolProducenta");
            var poNazwieWynik = SyncTowary.ImportIds(session, account, IterationType.Enova, MappingProductsType.Nazwa);

            Assert.EndsWith("Towary: 4. Zaimportowano: 1. Pominięto: 0. Błędy: 3.", poEanWynik.Text);
            Assert.EndsWith("Towary: 3. Zaimportowano: 1. Pominięto: 0. Błędy: 2.", poSymboluWynik.Text);
            Assert.EndsWith("Towary: 3. Zaimportowano: 1. Pominięto: 0. Błędy: 2.", poNazwieWynik.Text);

            server.Incom.Towary.Add(Product("P6", "Pendrive 32GB", symbolProducenta: "SP-6"));
            var poSymboluTowaruWynik = SyncTowary.ImportIds(session, account, IterationType.Enova, MappingProductsType.SymbolProducenta, "SymbolProducenta");
            Assert.EndsWith("Towary: 2. Zaimportowano: 1. Pominięto: 0. Błędy: 1.", poSymboluTowaruWynik.Text);
        }
        Assert.Equal(new[] { "P1", "P2", "P3", "X9", "", "P6" }, new[] { poEan, poSymbolu, poNazwie, maId, bezOdpowiednika, poSymboluTowaru }.Select(t => t.Features.GetString("IncomId")));
    }

    [Fact]
    public void ImportPriceAndStock_SetsPriceHigherPriceAndStock_SkipsUnknownIds()
    {
        var session = Host.NewSession();
        var account = Host.Account(session);
        var tani = Host.AddTowar(session, "T1", "Zasilacz");
        tani.Features["IncomId"] = " P1 ";
        tani.Ceny["Detaliczna"].Netto = new Soneta.Types.DoubleCy(5m);
        var drogi = Host.AddTowar(session, "T2", "Mysz");
        drogi.Features["IncomId"] = "P2";
        drogi.Ceny["Detaliczna"].Netto = new Soneta.Types.DoubleCy(8m);
        var spozaHurtowni = Host.AddTowar(session, "T3", "Kabel");
        spozaHurtowni.Features["IncomId"] = "P7";
        var incom = Host.IncomData();
        incom.Towary.AddRange(new[] { Product("P1", cena: 10.5m, stan: 7), Product("P2", cena: 3m, stan: 0), Product("P3", cena: 1m, stan: 1) });

        using (var server = new StandInServer(incom))
        {
            var poHurtowni = SyncTowary.ImportPriceAndStock(session, account, IterationType.Wholesale);
            Assert.EndsWith("Towary: 3. Zaimportowano: 2. Pominięto: 1. Błędy: 0.", poHurtowni.Text);

            server.Incom.Towary[0].CenaNetto = 11m;
            var poTowarach = SyncTowary.ImportPriceAndStock(session, account, IterationType.Enova);
            Assert.EndsWith("Towary: 3. Zaimportowano: 2. Pominięto: 1. Błędy: 0.", poTowarach.Text);
        }
        Assert.Equal(11m, (decimal)tani.Ceny["Hurtowa"].Netto);
        Assert.Equal(11m, (decimal)tani.Ceny["Detaliczna"].Netto);
        Assert.Equal(7m, tani.Features.GetDecimal("IncomStan"));
        Assert.Equal(3m, (decimal)drogi.Ceny["Hurtowa"].Netto);
        Assert.Equal(8m, (decimal)drogi.Ceny["Detaliczna"].Netto);
        Assert.Equal(0m, (decimal)spozaHurtowni.Ceny["Hurtowa"].Netto);
    }

    [Fact]
    public void Import_AddsNewGoods_SkipsExisting_AndNeedsIds()
    {
        var session = Host.NewSession();
        var account = Host.Account(session);
        var istniejacy = Host.AddTowar(session, "T1", "Mysz");
        istniejacy.Features["IncomId"] = "P2";
        var incom = Host.IncomData();
        incom.Towary.Add(new TowarInfoTypePHP { Symbol = "P1", Nazwa = "Zasilacz 65W", EAN = "5901234", StawkaVAT = "8", JednostkaMiary = "kg", CenaNetto = 12m, Stan = 4 });
        incom.Towary.Add(Product("P2", "Mysz USB"));

        using (new StandInServer(incom))
        {
            Assert.Equal("Incom: Nie podano ID produktów do pobrania.", SyncTowary.Import(session, account, new[] { " ", "" }).Text);

            var wynik = SyncTowary.Import(session, account, new[] { "P1", "P2", "PX" });
            Assert.EndsWith("Towary: 1. Zaimportowano: 1. Pominięto: 0. Błędy: 0.", wynik.Text);
        }
        var towary = TowaryModule.GetInstance(session).Towary;
        Assert.Equal(2, towary.Count());
        var nowy = towary.WgEAN["5901234"].Single();
        Assert.Equal("Zasilacz 65W", nowy.Nazwa);
        Assert.Equal("P1", nowy.Features.GetString("IncomId"));
        Assert.Equal("8%", nowy.DefinicjaStawki.Kod);
        Assert.Equal("kg", nowy.Jednostka.Kod);
        Assert.Equal(12m, (decimal)nowy.Ceny["Hurtowa"].Netto);
        Assert.Equal(4m, nowy.Features.GetDecimal("IncomStan"));
    }

    [Fact]
    public void WrongPassword_GivesError_AndImportsNothing()
    {
        var session = Host.NewSession();
        var account = Host.Account(session);
        account.ApiClientSecret = "zle";
        var incom = Host.IncomData();
        incom.Towary.Add(Product("P1", "Zasilacz"));

        using (new StandInServer(incom))
        {
            var wynik = SyncTowary.Import(session, account, new[] { "P1" });
            Assert.Equal("Błąd", wynik.Caption);
            Assert.Contains("Nieprawidłowy login lub hasło.", wynik.Text);
        }
        Assert.Empty(TowaryModule.GetInstance(session).Towary);
    }
}
