/*
 * Helpers shared by the worker classes: loading the active wholesaler configurations once per
 * context, and testing whether the view's trade category is in a given set.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Business;
using Soneta.Handel;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Workers;

public static class WorkersTools {
    public static List<ConfigWholesale> AddConfigWholesalesToCx(Context cx) {
        // A null result means nothing has been cached in this context yet.
        List<ConfigWholesale> configWholesalesFromCache = (List<ConfigWholesale>)cx[typeof(List<ConfigWholesale>), false];
        if (configWholesalesFromCache is null) {
            // The configuration JSON is read through a separate session that is disposed once the
            // list has been built.
            using (Session otherSession = cx.Session.Login.CreateSession(true, false)) {
                var configWholesales = JsonTools.GetConfigWholesalesFromEnovaJson(otherSession);
                // Only active configurations are kept, so an inactive wholesaler never appears in
                // lists or visibility checks.
                var r = configWholesales.Where(w => w.IsActive);
                configWholesalesFromCache = r.ToList();
                // The list is stored even when empty, so later calls read it from the context
                // instead of loading it again.
                cx.Set(configWholesalesFromCache);
            }
        }

        List<ConfigWholesale> configWholesalesToUse = (List<ConfigWholesale>)cx[typeof(List<ConfigWholesale>), false];

        return configWholesalesToUse;
    }

    /// <summary>
    /// Returns false when the context holds no trade category, and otherwise true only if that
    /// category is in kategorieHandlowe.
    /// </summary>
    public static bool IsCorrectView(Context cx, KategoriaHandlowa[] kategorieHandlowe) {
            bool isVisible = false;
            object categoryFromCxObj = cx[typeof(KategoriaHandlowa), false];
            if (categoryFromCxObj != null) {
                var categoryFromCx = (KategoriaHandlowa)categoryFromCxObj;
                isVisible = kategorieHandlowe.Contains(categoryFromCx);
            }

            return isVisible;
    }
}
