// Stand-in for the Incom wholesaler's SOAP web service (an outside server): only the operations the add-on calls,
// with the add-on's generated data contracts. Baskets, orders and addresses the add-on sends are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using telverio.HurtownieSync.IncomWsdl;

namespace HurtownieSync.Services
{
    public class IncomData
    {
        public string Login { get; set; }
        public string Haslo { get; set; }
        public List<TowarInfoTypePHP> Towary { get; set; } = new List<TowarInfoTypePHP>();
        public List<FakturaTypePHP> Faktury { get; set; } = new List<FakturaTypePHP>();
        public List<ZamowienieTypePHP> Zamowienia { get; set; } = new List<ZamowienieTypePHP>();
        public List<SposobZaplatyOdbioruTypePHP> SposobyZaplatyOdbioru { get; set; } = new List<SposobZaplatyOdbioruTypePHP>();
        public List<AdresWysylkowyV2TypePHP> AdresyWysylkowe { get; set; } = new List<AdresWysylkowyV2TypePHP>();
        public Dictionary<string, KoszykTypePHP> Koszyki { get; set; } = new Dictionary<string, KoszykTypePHP>();
        public List<ZamowieniePrzetwarzaneTypePHP> ZamowieniaPrzetwarzane { get; set; } = new List<ZamowieniePrzetwarzaneTypePHP>();
    }

    [ServiceContract(Name = "IServiceNetBasePHP", Namespace = "http://tempuri.org/")]
    public interface IIncomService
    {
        [OperationContract]
        TowarInfoListTypePHP GetTowaryInfoList(string UserName, string Password);

        [OperationContract]
        FakturyListTypePHP GetFakturyList(string UserName, string Password);

        [OperationContract]
        ZamowieniaListTypePHP GetZamowieniaList(string UserName, string Password, bool Realizacja);

        [OperationContract]
        ZamowieniaPrzetwarzaneListTypePHP GetZamowieniaPrzetwarzaneList(string UserName, string Password);

        [OperationContract]
        void SetKoszyk(string UserName, string Password, KoszykTypePHP Koszyk);

        [OperationContract]
        void DelKoszyk(string UserName, string Password, string Nazwa);

        [OperationContract]
        int SetZamowienieV4(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, int? DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, Guid AdresDostawy, decimal? KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO);

        [OperationContract]
        SposobZaplatyOdbioruListTypePHP GetSposobZaplatyOdbioruList(string UserName, string Password);

        [OperationContract]
        AdresyWysylkoweV2ListTypePHP GetAdresyWysylkoweListV2(string UserName, string Password);

        [OperationContract]
        Guid SetAdresWysylkowyV2(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail);
    }

    public class IncomService : IIncomService
    {
        /// <summary>Codes SetZamowienieV4 answers with (0: the order was taken).</summary>
        public const int BrakKoszyka = 1, NieznanySposobZaplaty = 2, NieznanySposobDostawy = 3;

        readonly IncomData data;

        public IncomService(IncomData data) => this.data = data;

        void zaloguj(string userName, string password)
        {
            if (userName != data.Login || password != data.Haslo)
                throw new FaultException("Nieprawidłowy login lub hasło.");
        }

        public TowarInfoListTypePHP GetTowaryInfoList(string UserName, string Password)
        {
            zaloguj(UserName, Password);
            return new TowarInfoListTypePHP { TowarLista = data.Towary };
        }

        public FakturyListTypePHP GetFakturyList(string UserName, string Password)
        {
            zaloguj(UserName, Password);
            return new FakturyListTypePHP { FakturyList = data.Faktury };
        }

        public ZamowieniaListTypePHP GetZamowieniaList(string UserName, string Password, bool Realizacja)
        {
            zaloguj(UserName, Password);
            return new ZamowieniaListTypePHP { Zamówienia = data.Zamowienia };
        }

        public ZamowieniaPrzetwarzaneListTypePHP GetZamowieniaPrzetwarzaneList(string UserName, string Password)
        {
            zaloguj(UserName, Password);
            return new ZamowieniaPrzetwarzaneListTypePHP { Zamówienia = data.ZamowieniaPrzetwarzane };
        }

        /// <summary>A user has one basket: setting a new one removes the previous.</summary>
        public void SetKoszyk(string UserName, string Password, KoszykTypePHP Koszyk)
        {
            zaloguj(UserName, Password);
            data.Koszyki.Clear();
            data.Koszyki[Koszyk.Nazwa] = Koszyk;
        }

        public void DelKoszyk(string UserName, string Password, string Nazwa)
        {
            zaloguj(UserName, Password);
            data.Koszyki.Remove(Nazwa);
        }

        /// <summary>Turns the named basket into a processed order and a customer order priced from the products.</summary>
        public int SetZamowienieV4(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, int? DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, Guid AdresDostawy, decimal? KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO)
        {
            zaloguj(UserName, Password);
            if (!data.Koszyki.TryGetValue(Koszyk ?? "", out var koszyk) || koszyk.KoszykPozycje == null || koszyk.KoszykPozycje.Count == 0)
                return BrakKoszyka;
            if (!data.SposobyZaplatyOdbioru.Any(s => s.SposóbZapłaty == SposobZaplaty))
                return NieznanySposobZaplaty;
            if (!data.SposobyZaplatyOdbioru.Any(s => s.SposóbOdbioru == SposobDostawy))
                return NieznanySposobDostawy;

            var numer = data.ZamowieniaPrzetwarzane.Select(z => z.Numer).DefaultIfEmpty(0).Max() + 1;
            var pozycje = koszyk.KoszykPozycje.Select((p, i) =>
            {
                var towar = data.Towary.FirstOrDefault(t => t.Symbol == p.Symbol);
                return (Lp: i + 1, p.Symbol, p.Ilość, Nazwa: towar?.Nazwa, Cena: towar?.CenaNetto ?? 0m, towar?.StawkaVAT);
            }).ToList();

            data.ZamowieniaPrzetwarzane.Add(new ZamowieniePrzetwarzaneTypePHP
            {
                Numer = numer,
                NumerObcy = NumerZamowienia,
                AdresWysylki = AdresDostawy,
                RealizacjaCzęściowa = Czesciowo,
                Zapisano = DateTime.Now,
                IlośćPozycji = pozycje.Count,
                Wartość = pozycje.Sum(p => p.Cena * p.Ilość),
                ZamówieniePozycje = pozycje.Select(p => new ZamowieniePrzetwarzanePozTypePHP
                {
                    Lp = p.Lp, Symbol = p.Symbol, Nazwa = p.Nazwa, Ilość = p.Ilość, Cena = p.Cena, Wartość = p.Cena * p.Ilość, StawkaVAT = p.StawkaVAT
                }).ToList()
            });
            data.Zamowienia.Add(new ZamowienieTypePHP
            {
                Numer = numer.ToString(),
                NumerWłasny = NumerZamowienia,
                Data = DateTime.Now,
                Stan = Blokada ? "Wstrzymane" : "Przyjęte",
                SposóbZapłaty = SposobZaplaty,
                Kurier = SposobDostawy,
                AdresWysylki = AdresDostawy,
                Częściowo = Czesciowo,
                ZamówieniePozycje = pozycje.Select(p => new ZamowieniePozycjaTypePHP
                {
                    Lp = p.Lp, Towar = p.Symbol, Nazwa = p.Nazwa, Ilość = p.Ilość, Cena = p.Cena, Netto = p.Cena * p.Ilość, StawkaVAT = p.StawkaVAT
                }).ToList()
            });
            return 0;
        }

        public SposobZaplatyOdbioruListTypePHP GetSposobZaplatyOdbioruList(string UserName, string Password)
        {
            zaloguj(UserName, Password);
            return new SposobZaplatyOdbioruListTypePHP { SposobZaplatyOdbioru = data.SposobyZaplatyOdbioru };
        }

        public AdresyWysylkoweV2ListTypePHP GetAdresyWysylkoweListV2(string UserName, string Password)
        {
            zaloguj(UserName, Password);
            return new AdresyWysylkoweV2ListTypePHP { AdresyWysylkoweV2List = data.AdresyWysylkowe };
        }

        public Guid SetAdresWysylkowyV2(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail)
        {
            zaloguj(UserName, Password);
            var adres = new AdresWysylkowyV2TypePHP
            {
                ID = Guid.NewGuid(),
                EtykietaAdresu = EtykietaAdresu,
                NazwaMiejscaWysylki = NazwaMiejscaWysylki,
                Miasto = Miasto,
                KodPocztowy = KodPocztowy,
                Ulica = Ulica,
                Kraj = Kraj,
                Jednorazowy = Jednorazowy,
                Komentarz = Komentarz,
                OsobaKontaktowa = OsobaKontaktowa,
                FakturaRazemZTowarem = FakturaRazemZTowarem,
                Telefon = Telefon,
                Email = EMail
            };
            data.AdresyWysylkowe.Add(adres);
            return adres.ID;
        }
    }
}
