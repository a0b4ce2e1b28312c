/*
 * Loads and saves JSON documents in the storage provider of the session login: the list of
 * wholesaler configurations and a stored authorization token. Reads treat a file that is absent or
 * cannot be opened as empty, so callers get an empty list or null rather than an exception. Writes
 * switch storage to database mode and put the file in the storage context named 'Wszyscy
 * operatorzy'. Loaded configurations are sorted by name and linked to the session before they are
 * returned.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.UI.Models.Allegro;
using telverio.HurtownieSync.UI.Models.Enova.Config;
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Tools;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Models.Helpers
{
	public class JsonTools
	{
		/// <summary>
		/// These storage paths are used for both reading and writing, so changing one makes files
		/// saved under the old path unreachable.
		/// </summary>
		public static string ConfigWholesalesJsonPath = "pridarex/config-hurtownie.json";
		public static string AllegroTokenJsonPath = "pridarex/config-hurtownie-allegro-token.json";

		public static List<ConfigWholesale> GetConfigWholesalesFromEnovaJson(Session session)
		{
			var configWholesales = new List<ConfigWholesale>();

			var json = getConfigWholesalesJsonFromEnova(session);
			if (!string.IsNullOrEmpty(json))
			{
				// Sorting happens here, so every caller of this method sees configurations in name
				// order.
				configWholesales = JsonConvert.DeserializeObject<List<ConfigWholesale>>(json)
				.OrderBy(w => w.Name)
				.ToList();

				//Ustawienie właściwości Session dla deserializacji.
				foreach (var wholesale in configWholesales)
				{
					wholesale.Session = session;

					if (wholesale.ConfigWholesaleEcommerceSposobyDostawy != null)
					{
						foreach (var deliveryWay in wholesale.ConfigWholesaleEcommerceSposobyDostawy)
						{
							deliveryWay.Session = session;
							// Each delivery or payment way also gets a reference back to the
							// configuration that owns it.
							deliveryWay.ConfigWholesale = wholesale;
						}
					}

					if (wholesale.ConfigWholesaleEcommerceSposobyZaplaty != null)
					{
						foreach (var paymentWay in wholesale.ConfigWholesaleEcommerceSposobyZaplaty)
						{
							paymentWay.Session = session;
							paymentWay.ConfigWholesale = wholesale;
						}
					}
				}
			}

			return configWholesales;
		}

		public static ResponseAllegroAuthToken GetAllegroTokenFromEnovaJson(Session session)
		{
			IStorageProvider storageProvider = session.Login.StorageProvider;

			System.IO.Stream stream = null;

			// A failure to open the file is swallowed and leaves stream null, which ends in a null
			// result.
			try
			{
				stream = storageProvider.GetStreamReader(AllegroTokenJsonPath);
			}
			catch { }

			string json = string.Empty;

			if (stream != null)
			{
				using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
				{
					json = reader.ReadToEnd();
				}
			}

			if (!string.IsNullOrEmpty(json))
			{
				return JsonConvert.DeserializeObject<ResponseAllegroAuthToken>(json);
			}
			else
			{
				return null;
			}
		}

		public static void SaveConfigWholesalesJsonToEnova(Session session, List<ConfigWholesale> wholesalesList)
		{
			string json = JsonConvert.SerializeObject(wholesalesList);

			// This assigns a static mode on the storage provider type, so it holds for the whole
			// process and not just this call.
			FileStorageProvider.Mode = FileStorageMode.DataBase;
			IStorageProvider storageProvider = session.Login.StorageProvider;
			// The file goes into the context named 'Wszyscy operatorzy'; this lookup yields null
			// if no context has that name.
			IStorageContext storageContext = storageProvider.GetContexts(false)
				.Where(c => c.Name == "Wszyscy operatorzy")
				.FirstOrDefault();

			var stream = storageProvider.GetStreamWriter(ConfigWholesalesJsonPath, storageContext);
			// Disposing the writer flushes the JSON and closes the provider's stream.
			using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
			{
				writer.Write(json);
			}
		}

		public static void SaveAllegroTokenJsonToEnova(Session session, ResponseAllegroAuthToken authToken)
		{
			string json = JsonConvert.SerializeObject(authToken);

			FileStorageProvider.Mode = FileStorageMode.DataBase;
			IStorageProvider storageProvider = session.Login.StorageProvider;
			IStorageContext storageContext = storageProvider.GetContexts(false)
				.Where(c => c.Name == "Wszyscy operatorzy")
				.FirstOrDefault();

			var stream = storageProvider.GetStreamWriter(AllegroTokenJsonPath, storageContext);
			using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
			{
				writer.Write(json);
			}
		}

		private static string getConfigWholesalesJsonFromEnova(Session session)
		{
			IStorageProvider storageProvider = session.Login.StorageProvider;

			System.IO.Stream stream = null;

			try
			{
				stream = storageProvider.GetStreamReader(ConfigWholesalesJsonPath);
			}
			catch { }

			string json = string.Empty;

			if (stream != null)
			{
				using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
				{
					json = reader.ReadToEnd();
				}
			}

			return json;
		}
	}
}
