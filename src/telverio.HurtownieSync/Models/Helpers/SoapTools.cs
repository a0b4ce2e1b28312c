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
			binding.MaxReceivedMessageSize = 2147483647;
			binding.Security.Mode = BasicHttpSecurityMode.Transport;

			string targetUrl = "https://online.incom.pl/NBWebServicePHP/service.svc?wsdl";

			EndpointAddress address = new EndpointAddress(targetUrl);
			var soapClient = new ServiceNetBasePHPClient(binding, address);

			return soapClient;
		}
	}
}
