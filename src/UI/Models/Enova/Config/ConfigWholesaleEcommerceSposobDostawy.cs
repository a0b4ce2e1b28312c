/*
 * Links an e-commerce delivery method name to one of the wholesaler's delivery options. Only
 * EcommerceName and the option id are serialized, while Session and ConfigWholesale are excluded
 * and must be assigned after loading. The option object is resolved on demand by searching for the
 * stored id in a list fetched once from the wholesaler. The named setters call
 * Session.InvokeChanged.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Responses.Incom;
using Newtonsoft.Json;
using Soneta.Business;
using System.Collections.Generic;
using System.Linq;
using telverio.HurtownieSync.UI.Models.Helpers;

namespace telverio.HurtownieSync.UI.Models.Enova.Config
{
    public class ConfigWholesaleEcommerceSposobDostawy : ISessionable
    {
        public ConfigWholesaleEcommerceSposobDostawy(Session session)
        {
            this.Session = session;
        }

        [JsonIgnore]
        public Session Session { get; set; }

        [JsonIgnore]
        public ConfigWholesale ConfigWholesale { get; set; }

        #region Sposob dostawy
        /// <summary>
        /// Lazy cache of options. A null result, for a non-Incom type or an unset ConfigWholesale,
        /// is not cached, so each later access tries the fetch again.
        /// </summary>
        private List<IHaveIdAndName> sposobyDostawy;

        private string _ecommerceName;
        public string EcommerceName
        {
            get { return _ecommerceName; }
            set
            {
                _ecommerceName = value;
                this.Session?.InvokeChanged();
            }
        }

        public string WholesaleSposobDostawyId { get; set; }

        [JsonIgnore]
        public IHaveIdAndName WholesaleSposobDostawy
        {
            get
            {
                // An id that is no longer in the fetched list yields null. If an id is stored
                // while the list is null, Where throws, so ConfigWholesale must be set first.
                return !string.IsNullOrEmpty(WholesaleSposobDostawyId) ? GetListWholesaleSposobDostawy().Where(s => s.id == WholesaleSposobDostawyId).FirstOrDefault() : null;
            }
            set
            {
                // Only the id is kept, so the getter resolves it again each time. A null value
                // throws here. Setting WholesaleSposobDostawyId directly does not call
                // InvokeChanged.
                WholesaleSposobDostawyId = value.id;
                Session?.InvokeChanged();
            }
        }

        public List<IHaveIdAndName> GetListWholesaleSposobDostawy()
        {
            return getSposobyDostawyList();
        }

        private List<IHaveIdAndName> getSposobyDostawyList()
        {
            if (sposobyDostawy == null && ConfigWholesale != null)
            {
                sposobyDostawy = GetSposobyDostawyListByType(ConfigWholesale);
            }
            return sposobyDostawy;
        }

        private static List<IHaveIdAndName> GetSposobyDostawyListByType(ConfigWholesale configWholesale)
        {
            switch (configWholesale.Type)
            {
                case WholesaleType.Incom:
                    // Incom delivery options come from the shared payment/pickup list, with
                    // isOdbior set to true.
                    return ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(configWholesale, isOdbior:true).Cast<IHaveIdAndName>().ToList();
                default:
                    return null;
            }
        }

        #endregion
    }
}
