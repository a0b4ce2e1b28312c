/*
 * Fetches the wholesaler's invoice list over SOAP and keeps the invoices dated on or after the
 * configured start date, ordered by date and then by number.
 */
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Types;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Models.Responses.Incom
{
	public class ResponseIncomFakturyGetList
	{
		public static List<FakturaTypePHP> GetAllFaktury(ConfigWholesale configWholesale)
		{
			var soapClient = SoapTools.GetSoapClient();

			var result = soapClient
				.GetFakturyList(configWholesale.ApiClientId, configWholesale.ApiClientSecret)
				.FakturyList
				.ToList();

			return result
				.Where(f => new Date(f.DataFaktury) >= configWholesale.FzPobierzOdDaty)
				.OrderBy(g => g.DataFaktury)
				.ThenBy(g => g.Numer)
				.ToList();
		}
	}
}
