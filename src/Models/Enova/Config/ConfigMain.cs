/*
 * Exposes wholesale and Allegro settings as static getters, each reading one stored value for the
 * given session through _configHurtownieSync.GetValue. Every key is built as ConfigPrefix followed
 * by the setting name. Each getter passes its own default for when nothing is stored: true for the
 * two flags, an empty string for most Allegro settings, and a DefaultFeatures entry for the three
 * feature settings that have one.
 */
using telverio.HurtownieSync._config;
using telverio.HurtownieSync.Models.Enova.Config;
using Soneta.Business;
using static telverio.HurtownieSync._config._configHurtownieSync;

namespace telverio.HurtownieSync.Models.Enova.Config
{
    public class ConfigMain
    {
        public static bool GetIsWholesalesValidationEnable(Session session)
        {
            // Validation counts as enabled unless a stored value says otherwise.
            return _configHurtownieSync.GetValue<bool>(session, _configHurtownieSync.ConfigPrefix + "IsWholesalesValidationEnable", true);
        }

        public static string GetFzFeatureWholesaleType(Session session)
        {
            // The fallback comes from DefaultFeatures under the same name as the key suffix,
            // unlike most Allegro getters, which fall back to an empty string.
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "FzFeatureWholesaleType", _configHurtownieSync.DefaultFeatures["FzFeatureWholesaleType"]);
        }

        public static string GetFzFeatureWholesaleName(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "FzFeatureWholesaleName", _configHurtownieSync.DefaultFeatures["FzFeatureWholesaleName"]);
        }

        public static bool GetAllegroIsSandbox(Session session)
        {
            // Defaults to true, so sandbox mode stays on until a stored value turns it off.
            return _configHurtownieSync.GetValue<bool>(session, _configHurtownieSync.ConfigPrefix + "AllegroIsSandbox", true);
        }

        public static string GetAllegroClientId(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroClientId", string.Empty);
        }

        public static string GetAllegroClientSecret(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroClientSecret", string.Empty);
        }

        public static string GetAllegroDeviceCode(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroDeviceCode", string.Empty);
        }

        public static string GetAllegroFeatureOrderId(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroFeatureOrderId", string.Empty);
        }

        public static string GetAllegroFeatureParcelTrackingNr(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroFeatureParcelTrackingNr", string.Empty);
        }

        public static string GetAllegroFeatureShipmentId(Session session)
        {
            return _configHurtownieSync.GetValue<string>(session, _configHurtownieSync.ConfigPrefix + "AllegroFeatureShipmentId", _configHurtownieSync.DefaultFeatures["AllegroFeatureShipmentId"]);
        }
    }
}
