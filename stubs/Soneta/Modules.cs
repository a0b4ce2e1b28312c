// Stand-in for enova365 (Soneta.Towary, .Core, .CRM, .Magazyny, .Kasa): the host program is not rebuilt here.
// Goods, units, VAT rates, contractors, warehouses and payments, kept in memory.
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Types;

namespace Soneta.Towary
{
    public enum TypTowaru
    {
        Towar,
        Usługa
    }

    public class TowaryModule
    {
        TowaryModule(Session session) => Session = session;

        public static TowaryModule GetInstance(Session session) => new TowaryModule(session);

        public Session Session { get; }

        public Towary Towary => new Towary(Session, Session.Login.Database.Towary);
        public Jednostki Jednostki => new Jednostki(Session, Session.Login.Database.Jednostki);
    }

    public class Towary : Table<Towar>
    {
        public Towary(Session session, List<Towar> rows) : base(session, rows, "Towary") { }

        public UniqueKey<Towar> WgKodu => new UniqueKey<Towar>(this, t => t.Kod);
        public MultiKey<Towar> WgEAN => new MultiKey<Towar>(this, t => t.EAN);
        public MultiKey<Towar> WgNazwy => new MultiKey<Towar>(this, t => t.Nazwa);

        /// <summary>New goods get the first unit and the first VAT rate until others are set.</summary>
        public override void AddRow(Towar row)
        {
            base.AddRow(row);
            var db = session.Login.Database;
            row.Jednostka ??= db.Jednostki.FirstOrDefault();
            row.DefinicjaStawki ??= db.DefStawekVat.FirstOrDefault();
        }
    }

    public class Jednostki : Table<Jednostka>
    {
        public Jednostki(Session session, List<Jednostka> rows) : base(session, rows) { }

        public UniqueKey<Jednostka> WgKodu => new UniqueKey<Jednostka>(this, j => j.Kod);
    }

    public class Jednostka : Row
    {
        public string Kod { get; set; } = "";
    }

    public class Cena
    {
        public DoubleCy Netto { get; set; } = new DoubleCy(0m);
    }

    /// <summary>Prices of goods by price definition name.</summary>
    public class CenyTowaru : Dictionary<string, Cena>
    {
        public new Cena this[string definicja]
        {
            get
            {
                if (!TryGetValue(definicja, out var cena))
                    Add(definicja, cena = new Cena());
                return cena;
            }
        }
    }

    public class Towar : Row
    {
        public string Kod { get; set; } = "";
        public string Nazwa { get; set; } = "";
        public string EAN { get; set; } = "";
        public TypTowaru Typ { get; set; }
        public Jednostka Jednostka { get; set; }
        public DefinicjaStawkiVat DefinicjaStawki { get; set; }
        public CenyTowaru Ceny { get; set; } = new CenyTowaru();
        public override string ToString() => Kod;
    }
}

namespace Soneta.Core
{
    public class CoreModule
    {
        CoreModule(Session session) => Session = session;

        public static CoreModule GetInstance(Session session) => new CoreModule(session);

        public Session Session { get; }

        public DefStawekVat DefStawekVat => new DefStawekVat(Session, Session.Login.Database.DefStawekVat);
    }

    public class DefStawekVat : Table<DefinicjaStawkiVat>
    {
        public DefStawekVat(Session session, List<DefinicjaStawkiVat> rows) : base(session, rows) { }

        public UniqueKey<DefinicjaStawkiVat> WgKodu => new UniqueKey<DefinicjaStawkiVat>(this, d => d.Kod);
    }

    public class DefinicjaStawkiVat : Row
    {
        public string Kod { get; set; } = "";
    }

    public class Adres
    {
        public string Ulica { get; set; } = "";
        public string NrDomu { get; set; } = "";
        public string NrLokalu { get; set; } = "";
        public string KodPocztowyS { get; set; } = "";
        public string Poczta { get; set; } = "";
        public string Telefon { get; set; } = "";
    }

    public class DaneKontrahenta
    {
        public string Nazwa { get; set; } = "";
        public string KodKraju { get; set; } = "";
        public Adres Adres { get; set; } = new Adres();
    }
}

namespace Soneta.CRM
{
    public class CRMModule
    {
        CRMModule(Session session) => Session = session;

        public static CRMModule GetInstance(Session session) => new CRMModule(session);

        public Session Session { get; }

        public Table<Kontrahent> Kontrahenci => new Table<Kontrahent>(Session, Session.Login.Database.Kontrahenci);
    }

    public class Kontrahent : Row
    {
        public string Kod { get; set; } = "";
        public string Nazwa { get; set; } = "";
    }
}

namespace Soneta.Magazyny
{
    public class MagazynyModule
    {
        MagazynyModule(Session session) => Session = session;

        public static MagazynyModule GetInstance(Session session) => new MagazynyModule(session);

        public Session Session { get; }

        public Magazyny Magazyny => new Magazyny(Session, Session.Login.Database.Magazyny);
    }

    public class Magazyny : Table<Magazyn>
    {
        public Magazyny(Session session, List<Magazyn> rows) : base(session, rows) { }

        public UniqueKey<Magazyn> WgNazwa => new UniqueKey<Magazyn>(this, m => m.Nazwa);
    }

    public class Magazyn : Row
    {
        public string Symbol { get; set; } = "";
        public string Nazwa { get; set; } = "";
    }
}

namespace Soneta.Kasa
{
    public class Platnosc
    {
        public Date Termin { get; set; }
    }
}
