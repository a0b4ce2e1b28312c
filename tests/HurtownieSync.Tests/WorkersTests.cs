using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using Soneta.Towary;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Workers;
using telverio.HurtownieSync.Workers;
using Xunit;

public class WorkersTests
{
    static readonly Assembly addOn = typeof(DokHandloweWorkers).Assembly;

    [Fact]
    public void EveryWorker_IsRegistered_OnItsTable()
    {
        var registered = addOn.GetCustomAttributes<WorkerAttribute>().ToDictionary(w => w.WorkerType, w => w.DataType);
        var workers = addOn.GetTypes().Where(t => t.GetMethods().Any(m => m.GetCustomAttribute<ActionAttribute>() != null));

        Assert.Equal(workers.OrderBy(t => t.Name), registered.Keys.OrderBy(t => t.Name));
        Assert.All(registered, w => Assert.Equal(w.Key.Name.StartsWith("Towary") ? typeof(Towary) : typeof(DokHandlowe), w.Value));
    }

    [Fact]
    public void Workers_ShowByViewCategory_AndEveryOneConstructsBehindLicence()
    {
        var session = Host.NewSession();
        Context View(KategoriaHandlowa? kategoria)
        {
            var cx = new Context(session);
            if (kategoria.HasValue) cx.Set(kategoria.Value);
            return cx;
        }
        Assert.False(DokHandloweExportWorkers.IsVisibleExportZamowienia(View(KategoriaHandlowa.ZD)));
        JsonTools.SaveConfigWholesalesJsonToEnova(session, new List<ConfigWholesale> { Host.Account(session) });

        Assert.True(DokHandloweExportWorkers.IsVisibleExportZamowienia(View(KategoriaHandlowa.ZD)));
        Assert.False(DokHandloweExportWorkers.IsVisibleExportZamowienia(View(KategoriaHandlowa.ZamówienieOdbiorcy)));
        Assert.True(DokHandloweWorkers.IsVisibleUpdateZamowienia(View(KategoriaHandlowa.ZD)));
        Assert.True(AllegroWorkers.IsVisibleAllegroAddParcelTrackingNumber(View(KategoriaHandlowa.ZamówienieOdbiorcy)));
        Assert.False(AllegroWorkers.IsVisibleAllegroAddParcelTrackingNumber(View(KategoriaHandlowa.ZD)));
        Assert.True(AllegroAutoWorkers.IsVisibleAllegroAddParcelTrackingNumberAuto(View(KategoriaHandlowa.ZamówienieOdbiorcy)));
        Assert.False(AllegroAutoWorkers.IsVisibleAllegroAddParcelTrackingNumberAuto(View(null)));
        Assert.True(ImportPackagesIncomWorkers.IsVisibleImportPackages(View(KategoriaHandlowa.SprzedażKrajowa)));
        Assert.False(ImportPackagesIncomWorkers.IsVisibleImportPackages(View(KategoriaHandlowa.ZD)));
        Assert.True(TowaryImportIdsWorkers.IsVisibleImportIds(View(null)));
        Assert.True(TowaryImportPriceAndStockWorkers.IsVisibleImportPriceAndStock(View(null)));
        Assert.True(TowaryImportProductsWorkers.IsVisibleImportProducts(View(null)));

        // Another database's check in between: each view still shows by its own database's accounts.
        var otherView = new Context(Host.NewSession());
        otherView.Set(KategoriaHandlowa.ZD);
        Assert.False(DokHandloweWorkers.IsVisibleUpdateZamowienia(otherView));
        Assert.True(DokHandloweWorkers.IsVisibleImportInvoices(View(KategoriaHandlowa.ZD)));
        Assert.True(DokHandloweWorkers.IsVisibleUpdateZamowienia(View(KategoriaHandlowa.ZD)));
        Assert.False(DokHandloweWorkers.IsVisibleImportInvoices(otherView));

        foreach (var worker in addOn.GetCustomAttributes<WorkerAttribute>().Select(w => w.WorkerType))
        {
            var refusal = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(worker, View(KategoriaHandlowa.ZD)));
            Assert.Contains("telverio.HurtownieSync", refusal.InnerException.Message);
        }
    }
}
