/*
 * Fetches the wholesaler's list of payment and delivery method pairs over SOAP and keeps one
 * column of it. Delivery methods are kept when isOdbior is true, and payment methods otherwise.
 * Each distinct value, sorted, becomes an entry whose id and name are both that string.
 */
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.UI.Models.Responses.Incom
{
    public class ResponseIncomSposobZaplatyOdbioruGetList : IHaveIdAndName
    {
        public string id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// The id and the name are the same string, so the displayed text is also the key.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public static List<ResponseIncomSposobZaplatyOdbioruGetList> GetAllSposobyZaplatyOdbioru(ConfigWholesale configWholesale, bool isOdbior)
        {
            ServiceNetBasePHPClient client = SoapTools.GetSoapClient();
            List<SposobZaplatyOdbioruTypePHP> list = client.GetSposobZaplatyOdbioruList(configWholesale.ApiClientId, configWholesale.ApiClientSecret).SposobZaplatyOdbioru;
            string[] sposobyTab;
            if (isOdbior)
            {
                sposobyTab = list.Select(s => s.SposóbOdbioru).ToArray();
            }
            else
            {
                sposobyTab = list.Select(s => s.SposóbZapłaty).ToArray();
            }
            //usuwam duble i sortuje
            sposobyTab = sposobyTab.Distinct().OrderBy(so => so).ToArray();
            // For example, payment methods [Przelew, Gotówka, Przelew] become [Gotówka, Przelew].
            // That gives two entries, each with the same id and name.
            List<ResponseIncomSposobZaplatyOdbioruGetList> resultList = new List<ResponseIncomSposobZaplatyOdbioruGetList>();
            foreach (string item in sposobyTab)
            {
                resultList.Add(new ResponseIncomSposobZaplatyOdbioruGetList()
                {
                    id = item,
                    name = item
                });
            }
            return resultList;
        }
    }
}
