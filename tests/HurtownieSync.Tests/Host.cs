using System;
using System.IO;
using HurtownieSync.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Core;
using Soneta.Towary;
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
}

/// <summary>The services stand-in started on a free port, with the add-on pointed at it.</summary>
sealed class StandInServer : IDisposable
{
    readonly WebApplication app;

    public StandInServer(IncomData incom)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, JsonConvert.SerializeObject(new StandInData { Incom = incom }));
        app = StandIn.Start(file, 0);
        File.Delete(file);
        Incom = app.Services.GetRequiredService<IncomData>();
        Environment.SetEnvironmentVariable("HURTOWNIE_INCOM_URL", StandIn.Address(app) + "/NBWebServicePHP/service.svc");
    }

    public IncomData Incom { get; }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("HURTOWNIE_INCOM_URL", null);
        app.StopAsync().Wait();
    }
}
