/*
 * Links an e-commerce payment method name to one of the wholesaler's payment options and records
 * whether it is cash on delivery. EcommerceName, IsCod and the option id are serialized, while
 * Session and ConfigWholesale are JSON-ignored and set by the owner. The option object is looked
 * up by id in a list fetched lazily, once per instance, from the wholesaler. Every setter except
 * the raw id property calls Session.InvokeChanged.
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
    public class ConfigWholesaleEcommerceSposobZaplaty : ISessionable
    {
        public ConfigWholesaleEcommerceSposobZaplaty(Session session)
        {
            this.Session = session;
        }

        [JsonIgnore]
        public Session Session { get; set; }

        [JsonIgnore]
        public ConfigWholesale ConfigWholesale { get; set; }

        #region Sposob zaplaty
        /// <summary>
        /// Filled on first use. It stays null, and is fetched again on every access, while
        /// ConfigWholesale is unset or the type is not Incom.
        /// </summary>
        private List<IHaveIdAndName> sposobyZaplaty;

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

        private bool _isCod = false;
		/// <summary>
		/// Defaults to false. Changing it marks the session as changed, just like the name.
		/// </summary>
		public bool IsCod
		{
			get { return _isCod; }
			set
			{
				_isCod = value;
                this.Session?.InvokeChanged();
            }
		}

        public string WholesaleSposobZaplatyId { get; set; }

        [JsonIgnore]
        public IHaveIdAndName WholesaleSposobZaplaty
        {
            get
            {
                // Returns null when the id is empty or not found. A stored id with no list
                // available makes Where throw on the null list.
                return !string.IsNullOrEmpty(WholesaleSposobZaplatyId) ? GetListWholesaleSposobZaplaty().Where(s => s.id == WholesaleSposobZaplatyId).FirstOrDefault() : null;
            }
            set
            {
                // Keeps only value.id, so a null value throws. The object is found again from the
                // list on the next read.
                WholesaleSposobZaplatyId = value.id;
                Session?.InvokeChanged();
            }
        }

        public List<IHaveIdAndName> GetListWholesaleSposobZaplaty()
        {
            return getSposobyZaplatyList();
        }

        private List<IHaveIdAndName> getSposobyZaplatyList()
        {
            if (sposobyZaplaty == null && ConfigWholesale != null)
            {
                sposobyZaplaty = GetSposobyZaplatyListByType(ConfigWholesale);
            }
            return sposobyZaplaty;
        }

        private static List<IHaveIdAndName> GetSposobyZaplatyListByType(ConfigWholesale configWholesale)
        {
            switch (configWholesale.Type)
            {
                case WholesaleType.Incom:
                    // Uses the same Incom request as the delivery class, with isOdbior set to
                    // false to get payment options instead of pickup options.
                    return ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(configWholesale, isOdbior: false).Cast<IHaveIdAndName>().ToList();
                default:
                    return null;
            }
        }

        #endregion
    }
}
