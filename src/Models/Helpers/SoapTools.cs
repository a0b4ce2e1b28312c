/*
 * Builds a basic HTTP SOAP client for the wholesaler web service, and each call creates a new
 * client.
 */
using telverio.HurtownieSync.IncomWsdl;
using System.ServiceModel;

namespace telverio.HurtownieSync.Models.Helpers
{
	public class SoapTools
	{
		public static ServiceNetBasePHPClient GetSoapClient()
		{
			BasicHttpBinding binding = new BasicHttpBinding();
			binding.Name = "serviceBinding";
			binding.MaxReceivedMessageSize = int.MaxValue;
			string targetUrl = System.Environment.GetEnvironmentVariable("HURTOWNIE_INCOM_URL") ?? "https://online.incom.pl/NBWebServicePHP/service.svc?wsdl";
			binding.Security.Mode = targetUrl.StartsWith("http://") ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport;

			EndpointAddress address = new EndpointAddress(targetUrl);
			var soapClient = new ServiceNetBasePHPClient(binding, address);

			return soapClient;
		}
	}
}
