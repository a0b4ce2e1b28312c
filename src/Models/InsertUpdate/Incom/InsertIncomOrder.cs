/*
 * Sends a sales order to the wholesaler over SOAP in two stages. It first fills the user's single
 * cart with the order lines. Then, unless a document feature asks for the cart only, it turns that
 * cart into a wholesale order and empties the cart. Delivery, payment, parcel-locker and blocking
 * settings come from document features whose names are held in the configuration. On success, the
 * wholesaler's order number is found by matching the order's full number against processed orders
 * and returned as text; cart-only runs return null, and any other result code raises an exception.
 */
using telverio.HurtownieSync.IncomWsdl;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Handel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace telverio.HurtownieSync.Models.InsertUpdate.Incom
{
	public class InsertIncomOrder
	{
		public static string SetZamowienieV4(ConfigWholesale configWholesale, DokumentHandlowy zamowienie, bool isSetBlokada)
		{
			using var soapClient = SoapTools.GetSoapClient();

			var koszykNazwa = $"Zamówienie-{zamowienie.Numer}";
			var czyTylkoKoszyk = zamowienie.Features.GetBool(configWholesale.ZdFeatureCzyTylkoKoszyk);
			var numerObcy = zamowienie.Numer.NumerPelny;
			// The value stays -1 when only the cart is set, which makes the method return null.
			int kod_bledu = -1;

			//Na hurtowni istnieje tylko jeden koszyk dla użytkownika. Ustawienie nowego usunie poprzedni.
			setKoszyk(configWholesale, soapClient, zamowienie, koszykNazwa);

			//Jeżeli czyTylkoKoszyk jest równe "true", to nie wypełniamy zamówienia w systemie hurtowni i nie wysyłamy go do przetworzenia.
			if (!czyTylkoKoszyk)
			{
				string uwagaDlaHurtowni = zamowienie.Features.GetString(configWholesale.ZdFeatureUwaga);
				var czyCzesciowo = zamowienie.Features.GetBool(configWholesale.ZdFeatureCzyCzesciowo);

				string zamowienieStatusId = zamowienie.Features.GetString(configWholesale.ZoFeatureEcommerceStatusId);
				// Blocking is requested when the caller asks for it, when the document feature
				// says so, or when the order's e-commerce status id is listed in the
				// configuration.
				bool czyBlokada = isSetBlokada
					|| zamowienie.Features.GetBool(configWholesale.ZdFeatureBlokada)
					|| (configWholesale.ZoEcommerceStatusIdBlokadaArray?.Contains(zamowienieStatusId) == true);

				decimal? kwotaPobrania = zamowienie.Features.GetDecimal(configWholesale.ZdFeatureKwotaPobrania);
				// Zero is sent as null, so an amount of 0 means no cash on delivery rather than a
				// charge of 0.
				if (kwotaPobrania == 0m)
				{
					kwotaPobrania = null;
				}

				//Zamówienie jest realizowane do paczkomatu jeżeli cecha z ID punktu nie jest pusta.
				string paczkomatId = zamowienie.Features.GetString(configWholesale.ZdFeaturePointId).Split('@')[0];
				bool czyPaczkomat = !string.IsNullOrEmpty(paczkomatId);

				//Do zamówienia w hurtowni ustawiamy adres wysyłkowy odbiorcy.
				//GUID wstawiany jest tylko jeżeli nie zamierzamy wysyłać paczkomatem.
				if (!czyPaczkomat && string.IsNullOrEmpty(zamowienie.Features.GetString(configWholesale.ZdFeatureAdresGuid)))
				{
					throw new WithoutStackException($"Nie wybrano adresu wysyłkowego na cesze adresu na zamówieniu '{zamowienie}'.");
				}

				string sposobDostawyId = zamowienie.Features.GetString(configWholesale.ZdFeatureSposobDostawyId);
				string sposobZaplatyId = zamowienie.Features.GetString(configWholesale.ZdFeatureSposobZaplatyId);

				// Guid.Parse throws if the address feature holds text that is not a GUID.
				// Parcel-locker orders send Guid.Empty instead.
				Guid adresOdbiorcyId = czyPaczkomat ? Guid.Empty : Guid.Parse(zamowienie.Features.GetString(configWholesale.ZdFeatureAdresGuid));

				var paczkomat = !czyPaczkomat ? null : paczkomatId;
				var paczkomatDanePunktOdbioru = zamowienie.Features.GetString(configWholesale.ZdFeaturePointRecipient);
				var paczkomatDanePunktOdbioruArray = paczkomatDanePunktOdbioru.Split('|');
				// The recipient feature must split on '|' into exactly three parts, read in order
				// as name, first name and phone, for example 'A|B|C'. Only parcel-locker orders
				// are checked for this.
				if (czyPaczkomat && paczkomatDanePunktOdbioruArray?.Length != 3)
				{
					throw new WithoutStackException($"Błędny format wartości cechy ('{configWholesale.ZdFeaturePointRecipient}': '{paczkomatDanePunktOdbioru}') z danymi odbiorcy dla paczkomatu na zamówieniu '{zamowienie}'.");
				}
				var paczkomatDanePunktOdbioruNazwa = !czyPaczkomat ? null : paczkomatDanePunktOdbioruArray[0];
				var paczkomatDanePunktOdbioruImie = !czyPaczkomat ? null : paczkomatDanePunktOdbioruArray[1];
				var paczkomatDanePunktOdbioruTelefon = !czyPaczkomat ? null : paczkomatDanePunktOdbioruArray[2];

				kod_bledu = soapClient.SetZamowienieV4(
					configWholesale.ApiClientId,
					configWholesale.ApiClientSecret,
					koszykNazwa,
					numerObcy,
					uwagaDlaHurtowni,
					czyCzesciowo,
					null,
					configWholesale.ZdDniTerminuPlatnosci,
					sposobZaplatyId,
					sposobDostawyId,
					adresOdbiorcyId,
					kwotaPobrania,
					czyBlokada,
					paczkomat,
					paczkomatDanePunktOdbioruNazwa,
					paczkomatDanePunktOdbioruImie,
					paczkomatDanePunktOdbioruTelefon,
					czyPaczkomat
				);

				//Spowoduje to opróżnienie koszyka zalogowanego użytkownika. Koszyk jest usuwany wyłącznie tym samym tokenem,
				//który tworzy lub modyfikuje dany koszyk w systemie. Inne tokeny nie są w stanie usunąć wskazanego koszyka.
				soapClient.DelKoszyk(configWholesale.ApiClientId, configWholesale.ApiClientSecret, koszykNazwa);
			}

			// A result of 0 means the order was accepted, so the new order id is looked up by the
			// foreign number.
			if (kod_bledu == 0)
			{
				return getZamowieniaPrzetwarzaneByNumerObcy(configWholesale, soapClient, numerObcy);
			}
			else if (kod_bledu == -1)
			{
				return null;
			}
			else
			{
				throw new WithoutStackException($"Zamówienie '{zamowienie}' nie zostało dodane do hurtowni Incom. Kod błędu: '{kod_bledu}'. Kody błędów są opisane w panelu użytkownika: Usługi -> Webservice -> Porady i przykłady użycia.");
			}
		}

		/// <summary>
		/// Builds the cart from every position, sending the product's wholesaler id as the symbol
		/// and its quantity as a decimal. A product without that id throws before any SOAP call is
		/// made, so nothing is sent to the wholesaler.
		/// </summary>
		static void setKoszyk(ConfigWholesale configWholesale, ServiceNetBasePHPClient soapClient, DokumentHandlowy zamowienie, string nazwaKoszyka)
		{
			var koszykPozycje = new List<KoszykPozycjaTypePHP>();

			foreach (PozycjaDokHandlowego pozycja in zamowienie.Pozycje)
			{
				string towaryFeatureId = pozycja.Towar.Features.GetString(configWholesale.TowaryFeatureId);
				if (string.IsNullOrEmpty(towaryFeatureId))
				{
					throw new WithoutStackException($"Towar '{pozycja.Towar}' na pozycji zamówienia '{zamowienie}' nie ma przypisanego ID hurtownii.");
				}

				koszykPozycje.Add(
					new KoszykPozycjaTypePHP()
					{
						Ilość = (decimal)pozycja.Ilosc.Value,
						Symbol = towaryFeatureId
					}
				);
			}

			var koszyk = new KoszykTypePHP()
			{
				Nazwa = nazwaKoszyka,
				KoszykPozycje = koszykPozycje
			};

			soapClient.SetKoszyk(configWholesale.ApiClientId, configWholesale.ApiClientSecret, koszyk);
		}

		static string getZamowieniaPrzetwarzaneByNumerObcy(ConfigWholesale configWholesale, ServiceNetBasePHPClient soapClient, string numerObcy)
		{
			// The whole processed-orders list is fetched, and the first entry with a matching
			// foreign number is used.
			ZamowieniaPrzetwarzaneListTypePHP lista = soapClient.GetZamowieniaPrzetwarzaneList(configWholesale.ApiClientId, configWholesale.ApiClientSecret);
			List<ZamowieniePrzetwarzaneTypePHP> zamowieniaList = lista.Zamówienia;
			int numer = zamowieniaList.Where(z => z.NumerObcy == numerObcy)?.FirstOrDefault()?.Numer ?? 0;

			// A missing match yields 0, which is reported as an error because the order already
			// exists at the wholesaler and a retry would create a duplicate.
			if (numer == 0)
			{
				throw new WithoutStackException($"Zamówienie zostało dodane do hurtowni, ale nie zostało namierzone w zamówieniach przetwarzanych po numerze obcym '{numerObcy}'. ID zamówienia nie zostało przypisane. Należy przypisać je ręcznie, aby uniknąć powielenia.");
			}

			return numer.ToString();
		}
	}
}
