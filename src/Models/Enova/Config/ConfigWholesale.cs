using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Enova.Config;
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using Soneta.Types;
using System;
using System.Collections.Generic;

namespace telverio.HurtownieSync.Models.Enova.Config
{
    public class ConfigWholesale : ISessionable
    {
        public ConfigWholesale(Session session)
        {
            this.Session = session;
        }

        [JsonIgnore]
        public Session Session { get; set; }

        #region Konto

        public string Name { get; set; }
        public WholesaleType Type { get; set; }
        public bool IsActive { get; set; }
        public string ApiClientId { get; set; }
        public string ApiClientSecret { get; set; }

        public MessageBoxInformation CheckConnection()
        {
            try
            {
                var soapClient = SoapTools.GetSoapClient();
                soapClient.GetSposobZaplatyOdbioruList(ApiClientId, ApiClientSecret);

                return Tools.GetMbox("Połączenie", $"{Name}: Połączenie z hurtownią działa poprawnie.", MessageBoxInformationType.Information);
            }
            catch (Exception e)
            {
                return Tools.GetMbox("Błąd", $"{Name}: Nie udało się połączyć z hurtownią: {e.Message}", MessageBoxInformationType.Error);
            }
        }

        #endregion

        #region Towary

        public string TowaryFeatureId { get; set; }
        public string TowaryDefinicjaCeny { get; set; }
        public string TowaryDefinicjaCenyWyzszej { get; set; }
        public string TowaryFeatureIloscImport { get; set; }

        #endregion

        #region Dokumenty handlowe

        public string DokHanFeatureId { get; set; }
        public string DokHanFeatureNr { get; set; }
        public string DokHanFeatureNrZdNaZo { get; set; }
        public string DokHanKontrahentGuid { get; set; }

        #endregion

        #region Faktury zakupu

        public string FzSymbol { get; set; }
        public string FzMagazyn { get; set; }
        public StanDokumentuHandlowego FzStan { get; set; }
        public string FzBrakTowaruKod { get; set; }
        public bool FzCzyNadpisywacOpis { get; set; }
        public Date FzPobierzOdDaty { get; set; }

        #endregion

        #region Zamówienia do dostawcy

        public int ZdDniTerminuPlatnosci { get; set; }
        public string ZdSposobZaplaty { get; set; }
        public string ZdFeatureSposobDostawyId { get; set; }
        public string ZdFeatureSposobZaplatyId { get; set; }
        public string ZdFeatureAdresGuid { get; set; }
        public string ZdFeaturePointId { get; set; }
        public string ZdFeaturePointRecipient { get; set; }
        public string ZdFeatureCzyTylkoKoszyk { get; set; }
        public string ZdFeatureCzyCzesciowo { get; set; }
        public string ZdFeatureBlokada { get; set; }
        public string ZdFeatureKwotaPobrania { get; set; }
        public string ZdFeatureUwaga { get; set; }
        public string ZdFeatureError { get; set; }
        public string ZdFeatureWholesaleNetto { get; set; }
        public string ZdFeatureWholesaleStan { get; set; }

        #endregion

        #region E-commerce

        public string ZdFeatureEcommerceTowarId { get; set; }
        public string ZdFeatureEcommerceDeliveryMethod { get; set; }
        public string ZdFeatureEcommercePaymentMethod { get; set; }
        public string ZdFeatureEcommercePointId { get; set; }
        public string ZdFeaturePointRecipientEcommerceEmail { get; set; }
        public string ZdFeaturePointRecipientEcommercePhone { get; set; }
        public string ZdFeaturePointRecipientEcommerceName { get; set; }
        public string ZoFeatureEcommerceStatusId { get; set; }
        public string ZoEcommerceBrakTowaruKod { get; set; }
        public string ZoEcommerceTransportKod { get; set; }

        public string ZoEcommerceStatusIdGenerateZd { get; set; }
        [JsonIgnore]
        public string[] ZoEcommerceStatusIdGenerateZdArray => this.ZoEcommerceStatusIdGenerateZd?.Split(',');

        public string ZoEcommerceStatusIdBlokada { get; set; }
        [JsonIgnore]
        public string[] ZoEcommerceStatusIdBlokadaArray => this.ZoEcommerceStatusIdBlokada?.Split(',');

        public List<ConfigWholesaleEcommerceSposobDostawy> ConfigWholesaleEcommerceSposobyDostawy { get; set; } = new List<ConfigWholesaleEcommerceSposobDostawy>();
        public List<ConfigWholesaleEcommerceSposobZaplaty> ConfigWholesaleEcommerceSposobyZaplaty { get; set; } = new List<ConfigWholesaleEcommerceSposobZaplaty>();

        #endregion
    }
}
