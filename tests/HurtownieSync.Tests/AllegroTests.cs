using System.Linq;
using System.Net.Http;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using telverio.HurtownieSync._config;
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Params;
using Xunit;

public class AllegroTests
{
    static _configHurtownieSync Settings(Session session) =>
        new _configHurtownieSync(new Context(session)) { AllegroClientId = "aplikacja", AllegroClientSecret = "sekret", AllegroFeatureOrderId = "AllegroId", AllegroFeatureParcelTrackingNr = "NrListu" };

    /// <summary>The user's step: opening the confirmation page in the browser.</summary>
    static void Confirm(string address) => new HttpClient().GetAsync(address).Result.EnsureSuccessStatusCode();

    [Fact]
    public void AllegroOpenAplicationsUrl_OpensRegistrationPage()
    {
        using var server = new StandInServer(Host.IncomData(), Host.AllegroData());
        var settings = Settings(Host.NewSession());

        var opened = Host.Opened(settings.AllegroOpenAplicationsUrl);

        Assert.Equal(server.Address + "/apps/", opened);
        Assert.Contains("rejestracja aplikacji", new HttpClient().GetStringAsync(opened).Result);
    }

    [Fact]
    public void DeviceCode_ThenToken_AfterConfirmation_ThenRefresh()
    {
        using var server = new StandInServer(Host.IncomData(), Host.AllegroData());
        var session = Host.NewSession();
        var settings = Settings(session);

        var opened = Host.Opened(() => Assert.Null(settings.AllegroGetDeviceCode()));
        var device = server.Allegro.Devices.Single();
        Assert.Equal(device.Value.DeviceCode, settings.AllegroDeviceCode);
        Assert.Equal(server.Address + "/skojarz-aplikacje?code=" + device.Key, opened);

        var pending = settings.AllegroGetAccessToken();
        Assert.Equal(("Błąd", MessageBoxInformationType.Error), (pending.Caption, pending.Type));
        Assert.Contains("authorization_pending", pending.Text);

        Confirm(opened);
        Assert.Equal("Token został zapisany.", settings.AllegroGetAccessToken().Text);
        var token = JsonTools.GetAllegroTokenFromEnovaJson(session);
        Assert.Equal(server.Allegro.Token.access_token, token.access_token);

        Assert.Equal("Token został odświeżony.", settings.AllegroRefreshAccessToken().Text);
        var refreshed = JsonTools.GetAllegroTokenFromEnovaJson(session);
        Assert.NotEqual(token.refresh_token, refreshed.refresh_token);
        Assert.Equal(server.Allegro.Token.refresh_token, refreshed.refresh_token);

        settings.AllegroClientSecret = "zly";
        Assert.Contains("invalid_client", settings.AllegroGetDeviceCode().Text);
    }

    [Fact]
    public void ParcelTrackingNumber_ByHand_AndFromZd_SkipsWithoutIdOrWithShipment()
    {
        var allegro = Host.AllegroData();
        allegro.Orders.AddRange(new[] { "zam-1", "zam-2", "zam-3", "zam-4", "zam-5", "zam-6" });
        using var server = new StandInServer(Host.IncomData(), allegro);
        var trade = new Trade();
        var settings = Settings(trade.Session);
        Confirm(Host.Opened(() => settings.AllegroGetDeviceCode()));
        settings.AllegroGetAccessToken();

        DokumentHandlowy Zo(string orderId, string sposobDostawy = null, string nrListu = null)
        {
            var zo = trade.Doc("ZO");
            zo.Features["AllegroId"] = orderId;
            if (sposobDostawy == null)
                return zo;
            var zd = trade.Doc("ZD");
            zd.Features["SposobDostawy"] = sposobDostawy;
            zd.Features["NrListu"] = nrListu;
            zo.Features["NrZD"] = zd.Numer.NumerPelny;
            return zo;
        }

        var reczny = Zo("zam-1");
        var parametry = new AllegroAddParcelTrackingNumberParams(new Context(trade.Session));
        Assert.Equal(new[] { "Inny", "DHL", "DPD", "InPost" }, parametry.GetListCarrier().Select(c => c.ToString()));
        parametry.Carrier = parametry.GetListCarrier().Single(c => c.id == "DPD");
        parametry.Waybill = "DPD-100";
        Assert.Equal("Allegro: Numer listu przewozowego można przypisać tylko do jednego zamówienia w trybie ręcznym.",
            SyncDokHandlowe.AllegroAddParcelTrackingNumber(trade.Session, new[] { reczny, Zo("zam-6") }, parametry, null).Text);
        Assert.EndsWith("Wysłano: 1. Dodano: 1. Błędy: 0.", SyncDokHandlowe.AllegroAddParcelTrackingNumber(trade.Session, new[] { reczny }, parametry, null).Text);

        var automatyczne = new[]
        {
            Zo("zam-2", "InPost Kurier", "INP-1"), Zo("zam-3", "DHL Kurier", "DHL-1"), Zo("zam-4", "Poczta Polska", "PP-1"),
            Zo("zam-5", "InPost Paczkomaty 24/7", "PACZ-1"), Zo(null, "DHL Kurier", "DHL-2"), reczny,
        };
        var wynik = SyncDokHandlowe.AllegroAddParcelTrackingNumber(trade.Session, automatyczne, null, trade.Account);

        Assert.EndsWith("Wysłano: 6. Dodano: 3. Błędy: 0.", wynik.Text);
        Assert.Equal(new[] { "zam-1", "zam-2", "zam-3", "zam-4" }, server.Allegro.Shipments.Keys.OrderBy(k => k));
        Assert.Equal(new[] { ("DPD", "DPD-100", (string)null), ("INPOST", "INP-1", null), ("DHL", "DHL-1", null), ("OTHER", "PP-1", "Poczta Polska") },
            new[] { "zam-1", "zam-2", "zam-3", "zam-4" }.Select(id => server.Allegro.Shipments[id].Single()).Select(s => (s.carrierId, s.waybill, s.carrierName)));
        Assert.Equal(server.Allegro.Shipments["zam-2"].Single().id, automatyczne[0].Features.GetString("TorvavexHurtownieAllegroShipmentId"));
        Assert.Equal("", automatyczne[3].Features.GetString("TorvavexHurtownieAllegroShipmentId"));
    }
}
