using System;
using System.IO;
using HurtownieSync.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Core;
using Soneta.CRM;
using Soneta.Handel;
using Soneta.Magazyny;
using Soneta.Towary;
using Soneta.Types;
using telverio.HurtownieSync.Models.Enova.Config;
using Xunit;

// The servers' address and the add-on's log are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part in tests: an enova365 database and the services stand-in on 127.0.0.1.</summary>
static class Host
{
    public static Session NewSession()
    {
        var session = new Login(new Database()).CreateSession(false, false);
        TowaryModule.GetInstance(session).Jednostki.AddRow(new Jednostka { Kod = "szt" });
        TowaryModule.GetInstance(session).Jednostki.AddRow(new Jednostka { Kod = "kg" });
        CoreModule.GetInstance(session).DefStawekVat.AddRow(new DefinicjaStawkiVat { Kod = "23%" });
        CoreModule.GetInstance(session).DefStawekVat.AddRow(new DefinicjaStawkiVat { Kod = "8%" });
        return session;
    }

    public static ConfigWholesale Account(Session session) => new ConfigWholesale(session)
    {
        Name = "Incom",
        Type = WholesaleType.Incom,
        IsActive = true,
        ApiClientId = "klient",
        ApiClientSecret = "haslo",
        TowaryFeatureId = "IncomId",
        TowaryDefinicjaCeny = "Hurtowa",
        TowaryDefinicjaCenyWyzszej = "Detaliczna",
        TowaryFeatureIloscImport = "IncomStan",
    };

    public static Towar AddTowar(Session session, string kod, string nazwa, string ean = "")
    {
        var towar = new Towar { Kod = kod, Nazwa = nazwa, EAN = ean };
        TowaryModule.GetInstance(session).Towary.AddRow(towar);
        return towar;
    }

    public static IncomData IncomData() => new IncomData { Login = "klient", Haslo = "haslo" };

    public static AllegroData AllegroData() => new AllegroData
    {
        ClientId = "aplikacja",
        ClientSecret = "sekret",
        Carriers = { new() { id = "INPOST", name = "InPost" }, new() { id = "DHL", name = "DHL" }, new() { id = "DPD", name = "DPD" }, new() { id = "OTHER" } },
    };

    /// <summary>Runs the action with the browser stand-in (stubs/bin/xdg-open) and gives the address it was asked to open.</summary>
    public static string Opened(Action action)
    {
        var bin = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(bin, "stubs", "bin", "xdg-open")))
            bin = Path.GetDirectoryName(bin);
        var log = Path.GetTempFileName();
        var path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", Path.Combine(bin, "stubs", "bin") + ":" + path);
        Environment.SetEnvironmentVariable("BROWSER_LOG", log);
        try
        {
            action();
            for (int i = 0; i < 100 && new FileInfo(log).Length == 0; i++)
                System.Threading.Thread.Sleep(50);
            return File.ReadAllText(log).Trim();
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Environment.SetEnvironmentVariable("BROWSER_LOG", null);
            File.Delete(log);
        }
    }

    /// <summary>Runs the action and gives the add-on's log lines it wrote.</summary>
    public static string Log(Action action)
    {
        var error = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try { action(); }
        finally { Console.SetError(error); }
        return log.ToString();
    }
}

/// <summary>A database with ZO, ZD and FZ definitions, the Incom contractor and an account set up for documents.</summary>
sealed class Trade
{
    public readonly Session Session = Host.NewSession();
    public readonly Kontrahent Incom = new Kontrahent { Kod = "INCOM", Nazwa = "Incom S.A." };
    public readonly Magazyn Magazyn = new Magazyn { Symbol = "MG", Nazwa = "Główny" };
    public readonly DefDokHandlowego DefFz = new DefDokHandlowego { Symbol = "FZ", Kategoria = KategoriaHandlowa.ZakupKrajowy };
    public readonly Towar Brak, Transport;
    public readonly ConfigWholesale Account;

    public Trade()
    {
        CRMModule.GetInstance(Session).Kontrahenci.AddRow(Incom);
        Hm.Magazyny.Magazyny.AddRow(Magazyn);
        Hm.DefDokHandlowych.AddRow(new DefDokHandlowego { Symbol = "ZO", Kategoria = KategoriaHandlowa.ZamówienieOdbiorcy });
        Hm.DefDokHandlowych.AddRow(new DefDokHandlowego { Symbol = "ZD", Kategoria = KategoriaHandlowa.ZamówienieDostawcy });
        Hm.DefDokHandlowych.AddRow(DefFz);
        Brak = Host.AddTowar(Session, "BRAK", "Brak towaru");
        Transport = Host.AddTowar(Session, "TRANSPORT", "Transport");
        Account = Host.Account(Session);
        Account.DokHanFeatureId = "IncomId";
        Account.DokHanFeatureNr = "IncomNr";
        Account.DokHanFeatureNrZdNaZo = "NrZD";
        Account.DokHanKontrahentGuid = Incom.Guid.ToString();
        Account.FzSymbol = "FZ";
        Account.FzMagazyn = "Główny";
        Account.FzBrakTowaruKod = "BRAK";
        Account.ZdDniTerminuPlatnosci = 14;
        Account.ZdSposobZaplaty = "Przelew";
        Account.ZdFeatureSposobDostawyId = "SposobDostawy";
        Account.ZdFeatureSposobZaplatyId = "SposobZaplaty";
        Account.ZdFeatureAdresGuid = "AdresGuid";
        Account.ZdFeaturePointId = "PunktId";
        Account.ZdFeaturePointRecipient = "PunktOdbiorca";
        Account.ZdFeatureCzyTylkoKoszyk = "TylkoKoszyk";
        Account.ZdFeatureCzyCzesciowo = "Czesciowo";
        Account.ZdFeatureBlokada = "Blokada";
        Account.ZdFeatureKwotaPobrania = "KwotaPobrania";
        Account.ZdFeatureUwaga = "Uwaga";
        Account.ZdFeatureError = "Blad";
        Account.ZdFeatureWholesaleNetto = "HurtNetto";
        Account.ZdFeatureWholesaleStan = "HurtStan";
        Account.ZdFeatureEcommerceTowarId = "EcomTowarId";
        Account.ZdFeatureEcommerceDeliveryMethod = "EcomDostawa";
        Account.ZdFeatureEcommercePaymentMethod = "EcomPlatnosc";
        Account.ZdFeatureEcommercePointId = "EcomPunkt";
        Account.ZdFeaturePointRecipientEcommerceEmail = "EcomEmail";
        Account.ZdFeaturePointRecipientEcommercePhone = "EcomTelefon";
        Account.ZdFeaturePointRecipientEcommerceName = "EcomNazwa";
        Account.ZoFeatureEcommerceStatusId = "EcomStatus";
        Account.ZoEcommerceBrakTowaruKod = "BRAK";
        Account.ZoEcommerceTransportKod = "TRANSPORT";
    }

    public HandelModule Hm => HandelModule.GetInstance(Session);

    /// <summary>Adds a document of the definition with positions of (goods, quantity, price).</summary>
    public DokumentHandlowy Doc(string symbol, params (Towar Towar, double Ilosc, decimal Cena)[] pozycje)
    {
        var dok = new DokumentHandlowy { Definicja = Hm.DefDokHandlowych.WgSymbolu[symbol], Magazyn = Magazyn, Kontrahent = symbol == "ZO" ? null : Incom };
        Hm.DokHandlowe.AddRow(dok);
        foreach (var (towar, ilosc, cena) in pozycje)
        {
            var pozycja = new PozycjaDokHandlowego(dok);
            Hm.PozycjeDokHan.AddRow(pozycja);
            pozycja.Towar = towar;
            pozycja.Ilosc = new Quantity(ilosc, "szt");
            pozycja.Cena = new Currency(cena, "PLN");
        }
        return dok;
    }
}

/// <summary>The services stand-in started on a free port, with the add-on pointed at it.</summary>
sealed class StandInServer : IDisposable
{
    readonly WebApplication app;

    public StandInServer(IncomData incom, AllegroData allegro = null)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, JsonConvert.SerializeObject(new StandInData { Incom = incom, Allegro = allegro ?? new AllegroData() }));
        app = StandIn.Start(file, 0);
        File.Delete(file);
        Incom = app.Services.GetRequiredService<IncomData>();
        Allegro = app.Services.GetRequiredService<AllegroData>();
        Address = StandIn.Address(app);
        Environment.SetEnvironmentVariable("HURTOWNIE_INCOM_URL", Address + "/NBWebServicePHP/service.svc");
        Environment.SetEnvironmentVariable("HURTOWNIE_ALLEGRO_URL", Address);
    }

    public IncomData Incom { get; }
    public AllegroData Allegro { get; }
    public string Address { get; }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("HURTOWNIE_INCOM_URL", null);
        Environment.SetEnvironmentVariable("HURTOWNIE_ALLEGRO_URL", null);
        app.StopAsync().Wait();
    }
}
