/*
 * Wraps a shipping-address record from the Incom service proxy in a subclass. The constructor
 * copies the listed fields from a proxy instance, and ToString supplies the text shown when the
 * record appears in a pick list.
 */
namespace telverio.HurtownieSync.Models.Responses.Incom
{
    public class IncomAdresWysylkowyV2TypePHP : IncomWsdl.AdresWysylkowyV2TypePHP
    {
        /// <summary>
        /// Lets an address returned by the service as the base proxy type be used wherever the
        /// ToString override is needed.
        /// </summary>
        public IncomAdresWysylkowyV2TypePHP(IncomWsdl.AdresWysylkowyV2TypePHP address)
        {
            AdresDoKorespondencji = address.AdresDoKorespondencji;
            DomyslnyAdresWysylkowy = address.DomyslnyAdresWysylkowy;
            Email = address.Email;
            EtykietaAdresu = address.EtykietaAdresu;
            FakturaRazemZTowarem = address.FakturaRazemZTowarem;
            ID = address.ID;
            Jednorazowy = address.Jednorazowy;
            KodPocztowy = address.KodPocztowy;
            Komentarz = address.Komentarz;
            Kraj = address.Kraj;
            Miasto = address.Miasto;
            NazwaMiejscaWysylki = address.NazwaMiejscaWysylki;
            OsobaKontaktowa = address.OsobaKontaktowa;
            Telefon = address.Telefon;
            Ulica = address.Ulica;
            Zatwierdzony = address.Zatwierdzony;
        }
        public override string ToString()
        {
            // Uses the place name when the label is null or empty, so an address with no label
            // still shows text.
            return string.IsNullOrEmpty(EtykietaAdresu) ? NazwaMiejscaWysylki : EtykietaAdresu;
        }
    }
}
