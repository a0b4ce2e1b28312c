// Stand-in for enova365 (Soneta.Handel): the host program is not rebuilt here.
// Trade documents, their positions, definitions and relations, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Core;
using Soneta.CRM;
using Soneta.Kasa;
using Soneta.Magazyny;
using Soneta.Towary;
using Soneta.Types;

namespace Soneta.Handel
{
    public enum KategoriaHandlowa
    {
        SprzedażKrajowa = 1,
        RozchódWewnetrzny = 2,
        WZ = 3,
        PZ = 4,
        ZakupKrajowy = 5,
        ZamówienieOdbiorcy = 302,
        ZamówienieDostawcy = 303,
        ZD = ZamówienieDostawcy
    }

    public enum StanDokumentuHandlowego
    {
        Bufor,
        Zatwierdzony
    }

    public enum SposobLiczeniaVAT
    {
        Netto,
        Brutto
    }

    public class HandelModule
    {
        HandelModule(Session session) => Session = session;

        public static HandelModule GetInstance(Session session) => new HandelModule(session);

        public Session Session { get; }
        Database db => Session.Login.Database;

        public DokHandlowe DokHandlowe => new DokHandlowe(Session, db.DokHandlowe);
        public PozycjeDokHan PozycjeDokHan => new PozycjeDokHan(Session, db.DokHandlowe);
        public Table<PozycjaRelacjiHandlowej> PozRelHandlowej => new Table<PozycjaRelacjiHandlowej>(Session, db.PozRelHandlowej);
        public DefDokHandlowych DefDokHandlowych => new DefDokHandlowych(Session, db.DefDokHandlowych);
        public TowaryModule Towary => TowaryModule.GetInstance(Session);
        public MagazynyModule Magazyny => MagazynyModule.GetInstance(Session);
    }

    public class DokHandlowe : Table<DokumentHandlowy>
    {
        public DokHandlowe(Session session, List<DokumentHandlowy> rows) : base(session, rows, "DokHandlowe") { }

        public UniqueKey<DokumentHandlowy> NumerWgNumeruDokumentu => new UniqueKey<DokumentHandlowy>(this, d => d.Numer.NumerPelny);

        /// <summary>A document gets its payment and, once its definition is known, its number.</summary>
        public override void AddRow(DokumentHandlowy row)
        {
            base.AddRow(row);
            row.Platnosci.Add(new Platnosc());
            row.NadajNumer(session.Login.Database);
        }
    }

    public class PozycjeDokHan : Table<PozycjaDokHandlowego>
    {
        readonly List<DokumentHandlowy> dokumenty;

        public PozycjeDokHan(Session session, List<DokumentHandlowy> dokumenty) : base(session, new List<PozycjaDokHandlowego>(), "DokHandlowe")
            => this.dokumenty = dokumenty;

        protected override IEnumerable<PozycjaDokHandlowego> Rows => dokumenty.SelectMany(d => d.Pozycje);

        public Key<PozycjaDokHandlowego> WgTowar => new Key<PozycjaDokHandlowego>(this, p => p.Towar?.Kod);

        /// <summary>A position is kept on its document (the rows read from there), numbered after its last one.</summary>
        public override void AddRow(PozycjaDokHandlowego row)
        {
            base.AddRow(row);
            row.Lp = row.Dokument.Pozycje.Count + 1;
            row.Dokument.Pozycje.Add(row);
        }
    }

    public class DefDokHandlowych : Table<DefDokHandlowego>
    {
        public DefDokHandlowych(Session session, List<DefDokHandlowego> rows) : base(session, rows) { }

        public UniqueKey<DefDokHandlowego> WgSymbolu => new UniqueKey<DefDokHandlowego>(this, d => d.Symbol);
        public Key<DefDokHandlowego> WgKategorii => new Key<DefDokHandlowego>(this, d => d.Kategoria);
        public DefDokHandlowego ZamówienieDostawcy => WgKategorii.FirstOrDefault(d => d.Kategoria == KategoriaHandlowa.ZamówienieDostawcy);
    }

    public class DefDokHandlowego : Row
    {
        public string Symbol { get; set; } = "";
        public KategoriaHandlowa Kategoria { get; set; }
        public SposobLiczeniaVAT LiczonaOd { get; set; }
        public bool DefinicjaKorekty { get; set; }
        public bool Blokada { get; set; }
        public DefRelacjiHandlowej RelacjaKopiowaniaDefinicja { get; set; } = new DefRelacjiHandlowej();
    }

    public class DefRelacjiHandlowej
    {
        public string Symbol { get; set; } = "";
    }

    public class NumerDokumentu
    {
        public string NumerPelny { get; set; } = "";
        public override string ToString() => NumerPelny;
    }

    public class DokumentObcy
    {
        public string Numer { get; set; } = "";
    }

    public class DokumentHandlowy : Row
    {
        DefDokHandlowego definicja;

        public DefDokHandlowego Definicja
        {
            get => definicja;
            set { definicja = value; if (Session != null) NadajNumer(Session.Login.Database); }
        }

        [JsonIgnore]
        public KategoriaHandlowa Kategoria => Definicja?.Kategoria ?? default;
        public NumerDokumentu Numer { get; set; } = new NumerDokumentu();
        public DokumentObcy Obcy { get; set; } = new DokumentObcy();
        public StanDokumentuHandlowego Stan { get; set; }
        public Magazyn Magazyn { get; set; }
        public Kontrahent Kontrahent { get; set; }
        public DaneKontrahenta DaneOdbiorcy { get; set; } = new DaneKontrahenta();
        public Date Data { get; set; }
        public Date DataOperacji { get; set; }
        public Date DataOtrzymania { get; set; }
        public MemoText Opis { get; set; } = new MemoText();
        public List<PozycjaDokHandlowego> Pozycje { get; set; } = new List<PozycjaDokHandlowego>();
        public List<Platnosc> Platnosci { get; set; } = new List<Platnosc>();
        public List<RelacjaHandlowa> NadrzedneRelacje { get; set; } = new List<RelacjaHandlowa>();

        [JsonIgnore]
        public Currency BruttoCy => new Currency(Pozycje.Sum(p => p.Cena.Value * (decimal)p.Ilosc.Value), "PLN");

        /// <summary>Definition symbol and the definition's running number, e.g. ZD/1.</summary>
        internal void NadajNumer(Database db)
        {
            if (Definicja == null || Numer.NumerPelny != "")
                return;
            var numerowane = db.DokHandlowe.Count(d => d.Definicja == Definicja && d.Numer.NumerPelny != "");
            Numer.NumerPelny = $"{Definicja.Symbol}/{numerowane + 1}";
        }

        public override string ToString() => Numer.NumerPelny;
    }

    public class PozycjaDokHandlowego : Row
    {
        Towar towar;

        public PozycjaDokHandlowego(DokumentHandlowy dokument) => Dokument = dokument;

        [JsonConstructor]
        PozycjaDokHandlowego() { }

        [JsonIgnore]
        public DokumentHandlowy Dokument { get; set; }
        public int Lp { get; set; }

        /// <summary>Setting the goods takes their name as the position's full name.</summary>
        public Towar Towar
        {
            get => towar;
            set { towar = value; PełnaNazwa = value?.Nazwa ?? ""; }
        }

        public string PełnaNazwa { get; set; } = "";
        public Quantity Ilosc { get; set; }
        public Currency Cena { get; set; }
        public override string ToString() => $"{Dokument}: {Lp}. {PełnaNazwa}";
    }

    public class RelacjaHandlowa : Row
    {
        public DefRelacjiHandlowej Definicja { get; set; }
        public DokumentHandlowy Nadrzedny { get; set; }
        public DokumentHandlowy Podrzedny { get; set; }

        public class Kopiowania : RelacjaHandlowa
        {
            [JsonConstructor]
            Kopiowania() { }

            public Kopiowania(DefRelacjiHandlowej definicja, DokumentHandlowy nadrzedny, DokumentHandlowy podrzedny)
            {
                Definicja = definicja;
                Nadrzedny = nadrzedny;
                Podrzedny = podrzedny;
            }
        }
    }

    public class PozycjaRelacjiHandlowej : Row
    {
        public PozycjaRelacjiHandlowej(RelacjaHandlowa relacja, PozycjaDokHandlowego nadrzedna, PozycjaDokHandlowego podrzedna, bool rozpoznajRodziceRelacji)
        {
            Relacja = relacja;
            Nadrzedna = nadrzedna;
            Podrzedna = podrzedna;
        }

        [JsonConstructor]
        PozycjaRelacjiHandlowej() { }

        public RelacjaHandlowa Relacja { get; set; }
        public PozycjaDokHandlowego Nadrzedna { get; set; }
        public PozycjaDokHandlowego Podrzedna { get; set; }
    }
}

namespace Soneta.Handel.RelacjeDokumentow.Api
{
    public class HandlerSet
    {
        public Action<DokumentDocelowy> WybierzPozycjeCallback { get; set; }
    }

    /// <summary>The document being made, with the source positions that may be copied onto it.</summary>
    public class DokumentDocelowy
    {
        internal DokumentDocelowy(IEnumerable<PozycjaDokHandlowego> pozycje) => Pozycje = pozycje.ToList();

        public List<PozycjaDokHandlowego> Pozycje { get; }
        internal HashSet<PozycjaDokHandlowego> Pominiete { get; } = new HashSet<PozycjaDokHandlowego>();
    }

    public class RelacjaPozycjiWorker
    {
        public DokumentDocelowy Docelowy { get; set; }
        public PozycjaDokHandlowego Pozycja { get; set; }

        public bool Kopiuj
        {
            get => !Docelowy.Pominiete.Contains(Pozycja);
            set { if (value) Docelowy.Pominiete.Remove(Pozycja); else Docelowy.Pominiete.Add(Pozycja); }
        }
    }

    public interface IRelacjeService
    {
        IEnumerable<DokumentHandlowy> NowyPodrzednyIndywidualny(DokumentHandlowy[] nadrzedne, string symbolRelacji, DefDokHandlowego definicja, HandlerSet handlery);
    }

    /// <summary>Makes subordinate documents: contractor and warehouse of the source, the copy relation, the chosen positions.</summary>
    class RelacjeService : IRelacjeService
    {
        readonly Session session;

        public RelacjeService(Session session) => this.session = session;

        public IEnumerable<DokumentHandlowy> NowyPodrzednyIndywidualny(DokumentHandlowy[] nadrzedne, string symbolRelacji, DefDokHandlowego definicja, HandlerSet handlery)
        {
            var hm = HandelModule.GetInstance(session);
            var wynik = new List<DokumentHandlowy>();
            foreach (var nadrzedny in nadrzedne)
            {
                var dokument = new DokumentHandlowy { Kontrahent = nadrzedny.Kontrahent, Magazyn = nadrzedny.Magazyn };
                hm.DokHandlowe.AddRow(dokument);
                dokument.Definicja = definicja;
                dokument.NadrzedneRelacje.Add(new RelacjaHandlowa.Kopiowania(new DefRelacjiHandlowej { Symbol = symbolRelacji }, nadrzedny, dokument));

                var docelowy = new DokumentDocelowy(nadrzedny.Pozycje);
                handlery?.WybierzPozycjeCallback?.Invoke(docelowy);
                foreach (var zrodlowa in docelowy.Pozycje.Where(p => !docelowy.Pominiete.Contains(p)))
                {
                    var pozycja = new PozycjaDokHandlowego(dokument);
                    hm.PozycjeDokHan.AddRow(pozycja);
                    pozycja.Towar = zrodlowa.Towar;
                    pozycja.Ilosc = zrodlowa.Ilosc;
                    pozycja.Cena = zrodlowa.Cena;
                }
                wynik.Add(dokument);
            }
            return wynik;
        }
    }
}
