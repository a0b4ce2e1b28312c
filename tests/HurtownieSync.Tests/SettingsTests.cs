using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Types;
using telverio.HurtownieSync._config;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Enova.Config;
using Xunit;

public class SettingsTests
{
    static Session NewSession(Database db = null) => new Login(db ?? new Database()).CreateSession(false, false);

    [Fact]
    public void SettingsPage_KeepsValuesInConfig_AndListsTextFeatures()
    {
        var db = new Database();
        db.FeatureDefinitions["DokHandlowe"] = new List<FeatureDefinition>
        {
            new FeatureDefinition { Name = "Zeta", TypeNumber = FeatureTypeNumber.Text },
            new FeatureDefinition { Name = "Kwota", TypeNumber = FeatureTypeNumber.Decimal },
            new FeatureDefinition { Name = "Alfa", TypeNumber = FeatureTypeNumber.Text },
        };
        var config = new _configHurtownieSync(new Context(NewSession(db)));

        Assert.True(config.IsWholesalesValidationEnable);
        Assert.True(config.AllegroIsSandbox);
        Assert.Equal("TorvavexHurtownieWholesaleType", config.FzFeatureWholesaleType);
        Assert.Equal("TorvavexHurtownieAllegroShipmentId", config.AllegroFeatureShipmentId);
        Assert.Equal("", config.AllegroClientId);

        config.AllegroIsSandbox = false;
        config.AllegroClientId = "klient";
        config.FzFeatureWholesaleName = "Alfa";
        config.AllegroFeatureOrderId = "Zeta";

        var other = NewSession(db);
        Assert.False(ConfigMain.GetAllegroIsSandbox(other));
        Assert.Equal("klient", ConfigMain.GetAllegroClientId(other));
        Assert.Equal("Alfa", ConfigMain.GetFzFeatureWholesaleName(other));
        Assert.Equal("Zeta", ConfigMain.GetAllegroFeatureOrderId(other));
        Assert.Equal("TorvavexHurtownieWholesaleType", ConfigMain.GetFzFeatureWholesaleType(other));
        Assert.Equal("klient", new _configHurtownieSync(new Context(other)).AllegroClientId);

        Assert.Equal(new[] { "Alfa", "Zeta" }, config.GetListAllegroFeatureOrderId());
    }

    [Fact]
    public void WholesalesList_AddsDeletesValidates_AndCommitMeetsLicence()
    {
        var session = NewSession();
        var cx = new Context(session);
        var config = new _configHurtownieSync(cx);
        var view = config.ConfigWholesalesViewInfo;

        view.OnInitContext(cx);
        var first = (ConfigWholesale)view.OnAction(cx, ActionEventArgs.Actions.New, null);
        var second = (ConfigWholesale)view.OnAction(cx, ActionEventArgs.Actions.New, null);
        var third = (ConfigWholesale)view.OnAction(cx, ActionEventArgs.Actions.New, null);
        view.OnAction(cx, ActionEventArgs.Actions.Delete, third);
        Assert.Equal(new[] { first, second }, (ConfigWholesale[])view.OnCreateView(cx));

        first.Name = second.Name = "Incom";
        first.TowaryFeatureId = second.TowaryFeatureId = "IncomId";
        var error = Assert.Throws<Exception>(() => config.OnCommitting(cx));
        Assert.Equal("Istnieje już konto o nazwie 'Incom'.\r\nIstnieje więcej niż 1 konto (Incom, Incom) wykorzystujące cechę 'IncomId' dla ID towaru.", error.Message);

        second.Name = "Incom B";
        second.TowaryFeatureId = "IncomIdB";
        var refusal = Assert.Throws<Exception>(() => config.OnCommitting(cx));
        Assert.Contains("telverio.HurtownieSync", refusal.Message);
        Assert.Empty(JsonTools.GetConfigWholesalesFromEnovaJson(session));
    }

    [Fact]
    public void WholesalesJson_SavedAndReadBack_WithSposobyJoinedToAccount()
    {
        var session = NewSession();
        var incom = new ConfigWholesale(session) { Name = "Incom", IsActive = true, FzPobierzOdDaty = new Date(2024, 3, 5), ZoEcommerceStatusIdBlokada = "7,9" };
        incom.ConfigWholesaleEcommerceSposobyDostawy.Add(new ConfigWholesaleEcommerceSposobDostawy(session) { EcommerceName = "Kurier", WholesaleSposobDostawyId = "DPD" });
        incom.ConfigWholesaleEcommerceSposobyZaplaty.Add(new ConfigWholesaleEcommerceSposobZaplaty(session) { EcommerceName = "Pobranie", IsCod = true, WholesaleSposobZaplatyId = "Za pobraniem" });

        JsonTools.SaveConfigWholesalesJsonToEnova(session, new List<ConfigWholesale> { new ConfigWholesale(session) { Name = "Zeta" }, incom });
        var read = JsonTools.GetConfigWholesalesFromEnovaJson(session.Login.CreateSession(true, false));

        Assert.Equal(new[] { "Incom", "Zeta" }, read.Select(w => w.Name));
        var account = read[0];
        Assert.Equal(new Date(2024, 3, 5), account.FzPobierzOdDaty);
        Assert.Equal(new[] { "7", "9" }, account.ZoEcommerceStatusIdBlokadaArray);
        Assert.Null(read[1].ZoEcommerceStatusIdGenerateZdArray);
        var dostawa = Assert.Single(account.ConfigWholesaleEcommerceSposobyDostawy);
        Assert.Same(account, dostawa.ConfigWholesale);
        Assert.Equal("DPD", dostawa.WholesaleSposobDostawyId);
        var zaplata = Assert.Single(account.ConfigWholesaleEcommerceSposobyZaplaty);
        Assert.Same(account, zaplata.ConfigWholesale);
        Assert.True(zaplata.IsCod);
    }
}
