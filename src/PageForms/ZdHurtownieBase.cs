/*
 * Backs a page for a trade document. It picks one active wholesaler configuration by type and
 * position, then exposes that configuration's feature names as editable properties of the
 * document. The constructor loads the configuration, checks the licence, and fetches shipping
 * addresses and delivery and payment methods once. The pick-list getters return those cached
 * arrays. Every property reads or writes Zd.Features under a feature name taken from the
 * configuration, so each depends on a configuration having been found, which IsVisible checks.
 */
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.Models.Responses;
using telverio.HurtownieSync.Models.Responses.Incom;
using telverio.HurtownieSync.Models.Transforms;
using telverio.HurtownieSync.UI.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Responses.Incom;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Business.UI;
using Soneta.Handel;
using Soneta.Towary;
using Soneta.Types;
using System;
using System.Linq;

namespace telverio.HurtownieSync.PageForms
{
    public class ZdHurtownieBase : ContextBase
    {
        /// <summary>
        /// Filled by the platform from the current context, and every feature property reads and
        /// writes this document.
        /// </summary>
        [Context]
        public DokumentHandlowy Zd { get; set; }
        /// <summary>
        /// Stays null when there are fewer active configurations than the requested number, and in
        /// that case no wholesaler data is loaded.
        /// </summary>
        protected ConfigWholesale configWholesale { get; set; }
        /// <summary>
        /// The first element is the blank placeholder added in setAdresyWysylkowe.
        /// </summary>
        protected IncomAdresWysylkowyV2TypePHP[] adresyWysylkowe { get; set; }
        protected IHaveIdAndName[] sposobyDostawy { get; set; }
        protected IHaveIdAndName[] sposobyZaplaty { get; set; }

        public string ConfigWholesaleName { get { return configWholesale.Name; } }

        protected void setAdresyWysylkowe()
        {
            IncomWsdl.ServiceNetBasePHPClient client = SoapTools.GetSoapClient();
            // A blank record with an empty place name is put first so the pick list offers an
            // empty choice.
            var defaultRecord = new IncomAdresWysylkowyV2TypePHP(new IncomWsdl.AdresWysylkowyV2TypePHP());
            defaultRecord.NazwaMiejscaWysylki = "";
            // Addresses are sorted by place name before the blank record is prepended, so the
            // blank record stays first. Each address is wrapped so the list displays it through
            // the subclass ToString.
            adresyWysylkowe = client.GetAdresyWysylkoweListV2(configWholesale.ApiClientId, configWholesale.ApiClientSecret)
                .AdresyWysylkoweV2List
                .OrderBy(a => a.NazwaMiejscaWysylki)
                .Select(a => new IncomAdresWysylkowyV2TypePHP(a))
                .Prepend(defaultRecord)
                .ToArray();
        }
        protected void setSposobyDostawyAndZaplaty()
        {
            // The boolean argument selects delivery methods (true) or payment methods (false) from
            // the same helper.
            sposobyDostawy = ResponseIncomSposobZaplatyOdbioruGetList
                .GetAllSposobyZaplatyOdbioru(configWholesale, true)
                .Cast<IHaveIdAndName>()
                .ToArray();
            sposobyZaplaty = ResponseIncomSposobZaplatyOdbioruGetList
                .GetAllSposobyZaplatyOdbioru(configWholesale, false)
                .Cast<IHaveIdAndName>()
                .ToArray();
        }

        public ZdHurtownieBase(Context cx, WholesaleType wholesaleType, int wholesaleNumber) : base(cx)
        {
            // A separate session is used only to read the stored configurations and is disposed
            // before the constructor ends. The properties use base.Session and the context
            // document.
            using (var s = base.Session.Login.CreateSession(true, false))
            {
                // Only active configurations of the requested type, in name order, are kept.
                // Example: with active configurations 'A' and 'B', number 2 selects 'B' and number
                // 3 selects nothing.
                var configWholesales = JsonTools.GetConfigWholesalesFromEnovaJson(s)
                    .Where(cw => cw.IsActive && cw.Type == wholesaleType)
                    .OrderBy(cw => cw.Name)
                    .ToArray();
                if (configWholesales.Length >= wholesaleNumber)
                {
                    // The licence is checked for the chosen configuration before any wholesaler
                    // call is made.
                    _licence.LicenceChecker.Check(cx, new System.Collections.Generic.List<ConfigWholesale> { configWholesales[wholesaleNumber - 1] });

                    this.configWholesale = configWholesales[wholesaleNumber - 1];
                    // Both loaders use the configuration and its API credentials, so they must
                    // follow the assignment above.
                    setAdresyWysylkowe();
                    setSposobyDostawyAndZaplaty();
                }
            }
        }
        /// <summary>
        /// The configuration check comes first so that Zd.Definicja is read only when a
        /// configuration exists. The page shows only for supplier orders.
        /// </summary>
        public bool IsVisible()
        {
            return this.configWholesale != null &&
                Zd.Definicja.Kategoria == KategoriaHandlowa.ZamówienieDostawcy;
        }
        /// <summary>
        /// Each configuration can name different features, so several wholesalers can store their
        /// choices on the same document.
        /// </summary>
        public string ZdFeatureSposobDostawyId
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeatureSposobDostawyId); }
            set { Zd.Features[this.configWholesale.ZdFeatureSposobDostawyId] = value; }
        }
        public IHaveIdAndName ZdFeatureSposobDostawy
        {
            get
            {
                // The stored id is resolved against the cached list, and an id that is not in the
                // list gives null.
                return string.IsNullOrEmpty(ZdFeatureSposobDostawyId)
                    ? null
                    : sposobyDostawy.Where(sd => sd.id == ZdFeatureSposobDostawyId).FirstOrDefault();
            }
            // Choosing null stores an empty string, which the getter turns back into null.
            set { ZdFeatureSposobDostawyId = value?.id ?? string.Empty; }
        }
        public IHaveIdAndName[] GetListZdFeatureSposobDostawy()
        {
            return sposobyDostawy;
        }
        public string ZdFeatureSposobZaplatyId
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeatureSposobZaplatyId); }
            set { Zd.Features[this.configWholesale.ZdFeatureSposobZaplatyId] = value; }
        }
        public IHaveIdAndName ZdFeatureSposobZaplaty
        {
            get
            {
                return string.IsNullOrEmpty(ZdFeatureSposobZaplatyId)
                    ? null
                    : sposobyZaplaty.Where(sd => sd.id == ZdFeatureSposobZaplatyId).FirstOrDefault();
            }
            set { ZdFeatureSposobZaplatyId = value?.id ?? string.Empty; }
        }
        public IHaveIdAndName[] GetListZdFeatureSposobZaplaty()
        {
            return sposobyZaplaty;
        }
        public string ZdFeaturePointId
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeaturePointId); }
            // Pickup point and shipping address exclude each other. Clearing the point also clears
            // the recipient, while setting a point clears the stored address GUID.
            set
            {
                Zd.Features[this.configWholesale.ZdFeaturePointId] = value;
                if (string.IsNullOrEmpty(value)) ZdFeaturePointRecipient = string.Empty;
                else ZdFeatureAdresGuid = string.Empty;
            }
        }
        public string[] GetListZdFeaturePointId()
        {
            HandelModule handelModule = HandelModule.GetInstance(base.Session);
            // The definition may be missing, in which case the null-conditional check below makes
            // the method return null.
            FeatureDefinition featureDefinition = handelModule.DokHandlowe.FeatureDefinitions[this.configWholesale.ZdFeaturePointId, false];

            // Only a feature backed by a dictionary yields choices, so otherwise the method
            // returns null.
            if (!string.IsNullOrEmpty(featureDefinition?.Dictionary))
            {
                var dictionaryItems = featureDefinition.DictionaryList.Cast<DictionaryItem>().ToList();
                return dictionaryItems.Select(di => di.Value).ToArray();
            }
            return null;
        }
        public string ZdFeaturePointRecipient
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeaturePointRecipient); }
            set { Zd.Features[this.configWholesale.ZdFeaturePointRecipient] = value; }
        }
        public string[] GetListZdFeaturePointRecipient()
        {
            HandelModule handelModule = HandelModule.GetInstance(base.Session);
            FeatureDefinition featureDefinition = handelModule.DokHandlowe.FeatureDefinitions[this.configWholesale.ZdFeaturePointRecipient, false];

            if (!string.IsNullOrEmpty(featureDefinition?.Dictionary))
            {
                var dictionaryItems = featureDefinition.DictionaryList.Cast<DictionaryItem>().ToList();
                return dictionaryItems.Select(di => di.Value).ToArray();
            }
            return null;
        }
        /// <summary>
        /// The recipient is editable only when a pickup point is set, and IsReadOnlyZdFeatureAdres
        /// applies the opposite rule.
        /// </summary>
        public bool IsReadOnlyZdFeaturePointRecipient()
        {
            return string.IsNullOrEmpty(this.ZdFeaturePointId);
        }
        public bool ZdFeatureCzyTylkoKoszyk
        {
            get { return Zd.Features.GetBool(this.configWholesale.ZdFeatureCzyTylkoKoszyk); }
            set { Zd.Features[this.configWholesale.ZdFeatureCzyTylkoKoszyk] = value; }
        }
        public bool ZdFeatureCzyCzesciowo
        {
            get { return Zd.Features.GetBool(this.configWholesale.ZdFeatureCzyCzesciowo); }
            set { Zd.Features[this.configWholesale.ZdFeatureCzyCzesciowo] = value; }
        }
        public string ZdFeatureAdresGuid
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeatureAdresGuid); }
            set { Zd.Features[this.configWholesale.ZdFeatureAdresGuid] = value; }
        }
        public IncomAdresWysylkowyV2TypePHP ZdFeatureAdres
        {
            get
            {
                // The stored text must be a valid GUID, because Guid.Parse throws a
                // FormatException otherwise. A GUID not in the cached list gives null.
                return string.IsNullOrEmpty(ZdFeatureAdresGuid)
                    ? null
                    : adresyWysylkowe.Where(a => a.ID == Guid.Parse(ZdFeatureAdresGuid)).FirstOrDefault();
            }
            set
            {
                // Null, or an address whose ID is Guid.Empty, stores an empty string and so clears
                // the choice.
                var guid = string.Empty;
                if (value != null)
                {
                    if (value.ID != Guid.Empty)
                    {
                        guid = value.ID.ToString();
                    }
                }
                ZdFeatureAdresGuid = guid;
            }
        }
        public IncomAdresWysylkowyV2TypePHP[] GetListZdFeatureAdres()
        {
            return adresyWysylkowe;
        }
        public bool IsReadOnlyZdFeatureAdres()
        {
            return !string.IsNullOrEmpty(this.ZdFeaturePointId);
        }
        public bool ZdFeatureBlokada
        {
            get { return Zd.Features.GetBool(this.configWholesale.ZdFeatureBlokada); }
            set { Zd.Features[this.configWholesale.ZdFeatureBlokada] = value; }
        }
        public decimal ZdFeatureKwotaPobrania
        {
            get { return Zd.Features.GetDecimal(this.configWholesale.ZdFeatureKwotaPobrania); }
            set { Zd.Features[this.configWholesale.ZdFeatureKwotaPobrania] = value; }
        }
        public string ZdFeatureUwaga
        {
            get { return Zd.Features.GetString(this.configWholesale.ZdFeatureUwaga); }
            set { Zd.Features[this.configWholesale.ZdFeatureUwaga] = value; }
        }
        /// <summary>
        /// Copies the pickup point and recipient, or the address, from e-commerce data onto this
        /// document. A null result triggers a fresh fetch of the shipping addresses, and any
        /// non-null result is returned to be shown as a message box.
        /// </summary>
        public MessageBoxInformation CopyPointRecipientOrAddressFromEcommerce()
        {
            var res = SyncDokHandlowe.CopyPointRecipientOrAddressFromEcommerce(base.Session, configWholesale, this.Zd, true);
            if (res == null)
            {
                setAdresyWysylkowe();
            }
            return res;
        }
    }
}
