/*
 * Builds a shipping address from the recipient's data and registers it with the wholesaler's SOAP
 * service, which returns a Guid. The street line is built first. Each required field is then
 * checked in turn, and the first empty one throws an exception with a message. The service is
 * called only when every check passes.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Business;
using Soneta.Core;
using Soneta.Handel;
using System;

namespace telverio.HurtownieSync.UI.Models.InsertUpdate.Incom
{
    public class InsertIncomAddress
    {
        public static Guid SetAdresWysylkowyV2(ConfigWholesale configWholesale, DaneKontrahenta daneOdbiorcy)
        {
            // The unit number is appended after a slash only when it is present. For example,
            // street "Polna", NrDomu "12" and NrLokalu "5" give "Polna 12/5"; without a unit the
            // result is "Polna 12".
            string budynek = string.IsNullOrEmpty(daneOdbiorcy.Adres.NrLokalu) ? "" : "/" + daneOdbiorcy.Adres.NrLokalu;
            string ulica = daneOdbiorcy.Adres.Ulica + " " + daneOdbiorcy.Adres.NrDomu + budynek;           
            string dostawa = null;
            string nazwa1 = daneOdbiorcy.Nazwa;
            string nazwa2 = daneOdbiorcy.Nazwa;
            string miasto = daneOdbiorcy.Adres.Poczta;
            string kod = daneOdbiorcy.Adres.KodPocztowyS;
            bool dorecze = true;
            string informacja_adres = string.Empty;
            bool duplicate = false;
            string telefon = daneOdbiorcy.Adres.Telefon;
            string telefon_kom = string.Empty;

            if (string.IsNullOrEmpty(nazwa1))
            {
                throw new Exception($"Dokument ma pustą nazwę odbiorcy.");
            }
            if (string.IsNullOrEmpty(nazwa2))
            {
                throw new Exception($"Dokument ma pustą nazwę odbiorcy.");
            }
            if (string.IsNullOrEmpty(miasto))
            {
                throw new Exception($"Dokument ma pustą pocztę w adresie.");
            }
            if (string.IsNullOrEmpty(kod))
            {
                throw new Exception($"Dokument ma pusty kod pocztowy w adresie.");
            }
            // IsNullOrWhiteSpace is needed here because ulica always contains the joining space. A
            // missing street and house number therefore leave " " rather than an empty string.
            if (string.IsNullOrWhiteSpace(ulica))
            {
                throw new Exception($"Dokument ma pustą ulicę w adresie.");
            }
            if (string.IsNullOrEmpty(telefon))
            {
                throw new Exception($"Dokument ma pusty telefon w adresie.");
            }
            var client = SoapTools.GetSoapClient();
            // The credentials come from the wholesale configuration. Both name arguments carry the
            // recipient name, dostawa is sent as null, and the mobile phone and address note are
            // sent empty.
            return client.SetAdresWysylkowyV2(configWholesale.ApiClientId, configWholesale.ApiClientSecret, dostawa, nazwa1, miasto, kod, ulica, daneOdbiorcy.KodKraju, dorecze, informacja_adres, nazwa2, duplicate, telefon, telefon_kom);
        }
    }
}
