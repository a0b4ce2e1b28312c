// Stand-in for enova365 (Soneta.Business): the host program is not rebuilt here.
// One in-memory Database per Login; every Session of that Login works on the same rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Soneta.Config;
using Soneta.CRM;
using Soneta.Core;
using Soneta.Handel;
using Soneta.Handel.RelacjeDokumentow.Api;
using Soneta.Magazyny;
using Soneta.Tools;
using Soneta.Towary;
using Soneta.Types;

namespace Soneta.Business
{
    /// <summary>The rows, configuration and stored files of one enova365 database (the host's part).</summary>
    public class Database
    {
        public int LastID { get; set; }
        public List<Jednostka> Jednostki { get; set; } = new List<Jednostka>();
        public List<DefinicjaStawkiVat> DefStawekVat { get; set; } = new List<DefinicjaStawkiVat>();
        public List<Magazyn> Magazyny { get; set; } = new List<Magazyn>();
        public List<Kontrahent> Kontrahenci { get; set; } = new List<Kontrahent>();
        public List<DefDokHandlowego> DefDokHandlowych { get; set; } = new List<DefDokHandlowego>();
        public List<Towar> Towary { get; set; } = new List<Towar>();
        public List<DokumentHandlowy> DokHandlowe { get; set; } = new List<DokumentHandlowy>();
        public List<PozycjaRelacjiHandlowej> PozRelHandlowej { get; set; } = new List<PozycjaRelacjiHandlowej>();
        /// <summary>Feature definitions by table name ("Towary", "DokHandlowe").</summary>
        public Dictionary<string, List<FeatureDefinition>> FeatureDefinitions { get; set; } = new Dictionary<string, List<FeatureDefinition>>();
        public CfgNode Config { get; set; } = new CfgNode { Name = "Root" };
        /// <summary>Files of the database storage, by path.</summary>
        public Dictionary<string, string> Files { get; set; } = new Dictionary<string, string>();

        internal void Register(Row row)
        {
            if (row.ID == 0) row.ID = ++LastID;
            if (row.Guid == Guid.Empty) row.Guid = Guid.NewGuid();
        }

        static readonly JsonSerializerSettings json = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            FloatParseHandling = FloatParseHandling.Decimal,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() },
        };

        /// <summary>Opens a database saved as JSON; rows written without ID, Guid or number get them.</summary>
        public static Database Load(string path)
        {
            var db = JsonConvert.DeserializeObject<Database>(File.ReadAllText(path), json);
            var pozycje = db.DokHandlowe.SelectMany(d => d.Pozycje.Select(p => { p.Dokument = d; return p; }));
            var rows = db.Jednostki.Concat<Row>(db.DefStawekVat).Concat(db.Magazyny).Concat(db.Kontrahenci).Concat(db.DefDokHandlowych)
                .Concat(db.Towary).Concat(db.DokHandlowe).Concat(pozycje).Concat(db.PozRelHandlowej).ToList();
            db.LastID = rows.Select(r => r.ID).Append(db.LastID).Max();
            rows.ForEach(db.Register);
            db.DokHandlowe.ForEach(d => d.NadajNumer(db));
            return db;
        }

        public void Save(string path) => File.WriteAllText(path, JsonConvert.SerializeObject(this, json));
    }

    public class Login
    {
        static Login() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        public Login(Database database) => Database = database;

        public Database Database { get; }

        public Session CreateSession(bool readOnly, bool config) => new Session(this);

        public IStorageProvider StorageProvider => new DatabaseStorageProvider(Database);

        /// <summary>The licence server is not here: every add-on licence is refused.</summary>
        public bool CheckAddinLicence(string company, string name, byte[] publicKey, Date date, bool throwException) =>
            CheckAddinLicence(company, name, date, throwException);

        public bool CheckAddinLicence(string company, string name, Date date, bool throwException)
        {
            if (throwException)
                throw new Exception($"Brak licencji na dodatek '{name}' firmy {company}.");
            return false;
        }
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
        void CommitUI();
    }

    public class Session : IDisposable, IServiceProvider
    {
        internal Session(Login login) => Login = login;

        public Login Login { get; }

        public ITransaction Logout(bool editMode) => new Transaction();

        public void Save() { }

        public void InvokeChanged() { }

        public object GetService(Type serviceType) =>
            serviceType == typeof(IRelacjeService) ? new RelacjeService(this) : null;

        public void Dispose() { }

        class Transaction : ITransaction
        {
            public void Commit() { }
            public void CommitUI() { }
            public void Dispose() { }
        }
    }

    public interface ISessionable
    {
        Session Session { get; }
    }

    public class Context
    {
        readonly Dictionary<Type, object> items = new Dictionary<Type, object>();

        public Context(Session session) => Session = session;

        public Session Session { get; }
        public Login Login => Session.Login;

        public void Set(object value) => items[value.GetType()] = value;
        public bool Contains(Type type) => items.ContainsKey(type);
        public object this[Type type] => this[type, false];
        public object this[Type type, bool required] =>
            items.TryGetValue(type, out var value) ? value
            : required ? throw new InvalidOperationException($"Brak w kontekście obiektu typu {type.Name}.") : null;
    }

    public class ContextBase : ISessionable
    {
        public ContextBase(Context context) => Context = context;

        public Context Context { get; }
        public Session Session => Context.Session;

        protected void OnChanged() { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute { }

    public interface ICommittable
    {
        object OnCommitting(Context cx);
        object OnCommitted(Context cx);
    }

    /// <summary>Registers a worker (list action) for the rows of a table.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class WorkerAttribute : Attribute
    {
        public WorkerAttribute(Type workerType, Type dataType)
        {
            WorkerType = workerType;
            DataType = dataType;
        }

        public Type WorkerType { get; }
        public Type DataType { get; }
    }

    public class Log
    {
        readonly string name;

        public Log(string name, bool open) => this.name = name;

        public void WriteLine(string text) => Console.Error.WriteLine($"[{name}] {text}");
    }

    [JsonObject(IsReference = true)]
    public abstract class Row
    {
        public int ID { get; set; }
        public Guid Guid { get; set; }
        public FeatureCollection Features { get; set; } = new FeatureCollection();
        [JsonIgnore]
        public Session Session { get; set; }
    }

    /// <summary>Feature values of a row; a feature never set reads as empty.</summary>
    public class FeatureCollection : Dictionary<string, object>
    {
        public new object this[string name]
        {
            get => !string.IsNullOrEmpty(name) && TryGetValue(name, out var value) ? value : null;
            set => base[name] = value;
        }

        public string GetString(string name) => Convert.ToString(this[name], CultureInfo.InvariantCulture) ?? "";
        public bool GetBool(string name) => this[name] is object value && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        public decimal GetDecimal(string name) =>
            this[name] is object value && !"".Equals(value) ? Convert.ToDecimal(value, CultureInfo.InvariantCulture) : 0m;
    }

    public enum FeatureTypeNumber
    {
        Text,
        Decimal,
        Bool
    }

    public class FeatureDefinition
    {
        public string Name { get; set; }
        public FeatureTypeNumber TypeNumber { get; set; }
        /// <summary>Name of the dictionary whose values the feature takes, or empty.</summary>
        public string Dictionary { get; set; } = "";
        public List<Soneta.Business.Db.DictionaryItem> DictionaryList { get; set; } = new List<Soneta.Business.Db.DictionaryItem>();
    }

    public class FeatureDefinitions : IEnumerable
    {
        readonly List<FeatureDefinition> definitions;

        internal FeatureDefinitions(List<FeatureDefinition> definitions) => this.definitions = definitions;

        public FeatureDefinition this[string name, bool required] =>
            definitions.FirstOrDefault(fd => fd.Name == name)
            ?? (required ? throw new InvalidOperationException($"Nieznana cecha '{name}'.") : null);

        public IEnumerator GetEnumerator() => definitions.GetEnumerator();
    }

    /// <summary>A condition on a row's field, given by a dotted path; "Features.NAME" reads a feature.</summary>
    public class FieldCondition
    {
        readonly List<(string Path, Func<object, bool> Test)> parts = new List<(string, Func<object, bool>)>();

        FieldCondition() { }

        protected FieldCondition(string path, Func<object, bool> test) => parts.Add((path, test));

        public static FieldCondition operator &(FieldCondition a, FieldCondition b)
        {
            var result = new FieldCondition();
            result.parts.AddRange(a.parts);
            result.parts.AddRange(b.parts);
            return result;
        }

        public void operator &=(FieldCondition other) => parts.AddRange(other.parts);

        public bool Matches(object row) => parts.All(p => p.Test(read(row, p.Path)));

        static object read(object obj, string path)
        {
            var names = path.Split('.');
            for (int i = 0; i < names.Length && obj != null; i++)
            {
                if (obj is Row row && names[i] == "Features")
                    return row.Features[string.Join(".", names.Skip(i + 1))];
                obj = obj.GetType().GetProperty(names[i])?.GetValue(obj);
            }
            return obj;
        }

        static bool isEmpty(object value) => value == null || "".Equals(value);

        static bool same(object actual, object expected)
        {
            if (isEmpty(actual) || isEmpty(expected))
                return isEmpty(actual) && isEmpty(expected);
            if (actual is Guid guid)
                return Guid.TryParse(Convert.ToString(expected), out var other) && guid == other;
            return actual.Equals(expected)
                || Convert.ToString(actual, CultureInfo.InvariantCulture) == Convert.ToString(expected, CultureInfo.InvariantCulture);
        }

        public class Equal : FieldCondition
        {
            public Equal(string path, object value) : base(path, v => same(v, value)) { }
        }

        public class In : FieldCondition
        {
            public In(string path, params object[] values) : base(path, v => values.Any(value => same(v, value))) { }
        }

        public class Null : FieldCondition
        {
            public Null(string path, bool isNull) : base(path, v => isEmpty(v) == isNull) { }
        }
    }

    /// <summary>A table of a module: rows by ID, by Guid, and added with AddRow.</summary>
    public class Table<T> : IEnumerable<T> where T : Row
    {
        protected readonly Session session;
        readonly List<T> rows;
        readonly string featuresTable;

        public Table(Session session, List<T> rows, string featuresTable = null)
        {
            this.session = session;
            this.rows = rows;
            this.featuresTable = featuresTable;
        }

        public T this[int id] => this.FirstOrDefault(r => r.ID == id);
        public T this[Guid guid] => this.FirstOrDefault(r => r.Guid == guid);

        public virtual void AddRow(T row)
        {
            session.Login.Database.Register(row);
            row.Session = session;
            rows.Add(row);
        }

        public FeatureDefinitions FeatureDefinitions
        {
            get
            {
                var all = session.Login.Database.FeatureDefinitions;
                var table = featuresTable ?? typeof(T).Name;
                if (!all.TryGetValue(table, out var list))
                    all[table] = list = new List<FeatureDefinition>();
                return new FeatureDefinitions(list);
            }
        }

        protected virtual IEnumerable<T> Rows => rows;

        public IEnumerator<T> GetEnumerator()
        {
            var snapshot = Rows.ToList();
            foreach (var row in snapshot)
                row.Session = session;
            return snapshot.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A key of a table: its rows in key order; a condition gives the matching rows.</summary>
    public class Key<T> : IEnumerable<T> where T : Row
    {
        readonly IEnumerable<T> table;
        protected readonly Func<T, object> key;

        public Key(IEnumerable<T> table, Func<T, object> key)
        {
            this.table = table;
            this.key = key;
        }

        public IEnumerable<T> this[FieldCondition condition] => this.Where(condition.Matches).ToList();

        protected IEnumerable<T> Find(object value) => this.Where(r => Equals(key(r), value)).ToList();

        public IEnumerator<T> GetEnumerator() => table.OrderBy(key).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A unique key: a missing key gives null.</summary>
    public class UniqueKey<T> : Key<T> where T : Row
    {
        public UniqueKey(IEnumerable<T> table, Func<T, object> key) : base(table, key) { }

        public T this[string value] => Find(value).FirstOrDefault();
    }

    /// <summary>A key that several rows may share.</summary>
    public class MultiKey<T> : Key<T> where T : Row
    {
        public MultiKey(IEnumerable<T> table, Func<T, object> key) : base(table, key) { }

        public IEnumerable<T> this[string value] => Find(value);
    }
}
