/*
 * Returns the wholesaler's complete product info list in one SOAP call, using the configured
 * client id and secret, with no filtering or sorting.
 */
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Models.Responses.Incom
{
	public class ResponseIncomTowaryInfoGetList
	{
		public static List<TowarInfoTypePHP> GetAllTowaryInfo(ConfigWholesale configWholesale)
		{
			var soapClient = SoapTools.GetSoapClient();

			var result = soapClient.GetTowaryInfoList(configWholesale.ApiClientId, configWholesale.ApiClientSecret);

			return result.TowarLista.ToList();
		}
	}
}
