namespace telverio.HurtownieSync.IncomWsdl {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarInfoTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TowarInfoTypePHP {
        
        private System.Nullable<decimal> CenaNettoField;
        
        private System.Nullable<decimal> CenaSRPField;
        
        private System.Nullable<System.DateTime> DataDostawyField;
        
        private System.Nullable<decimal> DlugoscField;
        
        private System.Nullable<bool> DostępneField;
        
        private string EANField;
        
        private System.Nullable<int> IDGrupyTowarowejField;
        
        private string JednostkaMiaryField;
        
        private System.Nullable<bool> JestUpustGrupowyField;
        
        private System.Nullable<bool> JestUpustIlościowyField;
        
        private System.Nullable<bool> MagazynField;
        
        private string NazwaField;
        
        private string NazwaProducentaField;
        
        private string NazwaTypuField;
        
        private System.Nullable<bool> PodlegaOOField;
        
        private System.Nullable<decimal> StanField;
        
        private string StawkaVATField;
        
        private string SymbolField;
        
        private string SymbolProducentaField;
        
        private System.Nullable<decimal> SzerokoscField;
        
        private System.Nullable<bool> WDrodzeField;
        
        private System.Nullable<float> WagaField;
        
        private System.Nullable<decimal> WysokoscField;
        
        private System.Nullable<bool> ZamówieniaField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CenaNetto {
            get {
                return this.CenaNettoField;
            }
            set {
                this.CenaNettoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CenaSRP {
            get {
                return this.CenaSRPField;
            }
            set {
                this.CenaSRPField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataDostawy {
            get {
                return this.DataDostawyField;
            }
            set {
                this.DataDostawyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Dlugosc {
            get {
                return this.DlugoscField;
            }
            set {
                this.DlugoscField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Dostępne {
            get {
                return this.DostępneField;
            }
            set {
                this.DostępneField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EAN {
            get {
                return this.EANField;
            }
            set {
                this.EANField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IDGrupyTowarowej {
            get {
                return this.IDGrupyTowarowejField;
            }
            set {
                this.IDGrupyTowarowejField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JednostkaMiary {
            get {
                return this.JednostkaMiaryField;
            }
            set {
                this.JednostkaMiaryField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JestUpustGrupowy {
            get {
                return this.JestUpustGrupowyField;
            }
            set {
                this.JestUpustGrupowyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JestUpustIlościowy {
            get {
                return this.JestUpustIlościowyField;
            }
            set {
                this.JestUpustIlościowyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Magazyn {
            get {
                return this.MagazynField;
            }
            set {
                this.MagazynField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                this.NazwaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaProducenta {
            get {
                return this.NazwaProducentaField;
            }
            set {
                this.NazwaProducentaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaTypu {
            get {
                return this.NazwaTypuField;
            }
            set {
                this.NazwaTypuField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PodlegaOO {
            get {
                return this.PodlegaOOField;
            }
            set {
                this.PodlegaOOField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Stan {
            get {
                return this.StanField;
            }
            set {
                this.StanField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StawkaVAT {
            get {
                return this.StawkaVATField;
            }
            set {
                this.StawkaVATField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get {
                return this.SymbolField;
            }
            set {
                this.SymbolField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SymbolProducenta {
            get {
                return this.SymbolProducentaField;
            }
            set {
                this.SymbolProducentaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Szerokosc {
            get {
                return this.SzerokoscField;
            }
            set {
                this.SzerokoscField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WDrodze {
            get {
                return this.WDrodzeField;
            }
            set {
                this.WDrodzeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<float> Waga {
            get {
                return this.WagaField;
            }
            set {
                this.WagaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Wysokosc {
            get {
                return this.WysokoscField;
            }
            set {
                this.WysokoscField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Zamówienia {
            get {
                return this.ZamówieniaField;
            }
            set {
                this.ZamówieniaField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarStanyListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TowarStanyListTypePHP {
        
        private System.Collections.Generic.List<TowarStanyTypePHP> TowarStanyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TowarStanyTypePHP> TowarStany {
            get {
                return this.TowarStanyField;
            }
            set {
                this.TowarStanyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarStanyTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TowarStanyTypePHP {
        
        private System.Nullable<decimal> IlośćField;
        
        private string OddziałField;
        
        private string SymbolField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Ilość {
            get {
                return this.IlośćField;
            }
            set {
                this.IlośćField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Oddział {
            get {
                return this.OddziałField;
            }
            set {
                this.OddziałField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get {
                return this.SymbolField;
            }
            set {
                this.SymbolField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarParametryListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TowarParametryListTypePHP {
        
        private System.Collections.Generic.List<TowarParametrTypePHP> TowarParametryField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TowarParametrTypePHP> TowarParametry {
            get {
                return this.TowarParametryField;
            }
            set {
                this.TowarParametryField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarParametrTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TowarParametrTypePHP {
        
        private string ParametrField;
        
        private string WartośćField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Parametr {
            get {
                return this.ParametrField;
            }
            set {
                this.ParametrField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Wartość {
            get {
                return this.WartośćField;
            }
            set {
                this.WartośćField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GrupyTowaroweListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class GrupyTowaroweListTypePHP {
        
        private System.Collections.Generic.List<GrupaTowarowaTypePHP> GrupyTowaroweField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<GrupaTowarowaTypePHP> GrupyTowarowe {
            get {
                return this.GrupyTowaroweField;
            }
            set {
                this.GrupyTowaroweField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GrupaTowarowaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class GrupaTowarowaTypePHP {
        
        private int IDField;
        
        private System.Nullable<int> IDHField;
        
        private string NameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IDH {
            get {
                return this.IDHField;
            }
            set {
                this.IDHField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturyListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class FakturyListTypePHP {
        
        private System.Collections.Generic.List<FakturaTypePHP> FakturyListField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaTypePHP> FakturyList {
            get {
                return this.FakturyListField;
            }
            set {
                this.FakturyListField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class FakturaTypePHP {
        
        private System.Nullable<decimal> BruttoField;
        
        private System.DateTime DataFakturyField;
        
        private System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozoweField;
        
        private System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycjeField;
        
        private System.Collections.Generic.List<FakturaKorygowanaTypePHP> FakturyKorygowaneField;
        
        private System.Nullable<decimal> NettoField;
        
        private string NumerField;
        
        private System.Nullable<decimal> SaldoFakturyField;
        
        private System.Nullable<System.DateTime> TerminPłatnościField;
        
        private string TypeField;
        
        private System.Nullable<decimal> VATField;
        
        private string ZamówienieNumerField;
        
        private string ZamówienieNumerWłasnyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Brutto {
            get {
                return this.BruttoField;
            }
            set {
                this.BruttoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataFaktury {
            get {
                return this.DataFakturyField;
            }
            set {
                this.DataFakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozowe {
            get {
                return this.FakturaListyPrzewozoweField;
            }
            set {
                this.FakturaListyPrzewozoweField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycje {
            get {
                return this.FakturaPozycjeField;
            }
            set {
                this.FakturaPozycjeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaKorygowanaTypePHP> FakturyKorygowane {
            get {
                return this.FakturyKorygowaneField;
            }
            set {
                this.FakturyKorygowaneField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Netto {
            get {
                return this.NettoField;
            }
            set {
                this.NettoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> SaldoFaktury {
            get {
                return this.SaldoFakturyField;
            }
            set {
                this.SaldoFakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TerminPłatności {
            get {
                return this.TerminPłatnościField;
            }
            set {
                this.TerminPłatnościField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VAT {
            get {
                return this.VATField;
            }
            set {
                this.VATField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumer {
            get {
                return this.ZamówienieNumerField;
            }
            set {
                this.ZamówienieNumerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumerWłasny {
            get {
                return this.ZamówienieNumerWłasnyField;
            }
            set {
                this.ZamówienieNumerWłasnyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturaListPrzewozowyTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class FakturaListPrzewozowyTypePHP {
        
        private string NrListuPrzewozowegoField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NrListuPrzewozowego {
            get {
                return this.NrListuPrzewozowegoField;
            }
            set {
                this.NrListuPrzewozowegoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturaPozycjaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class FakturaPozycjaTypePHP {
        
        private System.Nullable<decimal> BruttoField;
        
        private System.Nullable<decimal> CenaField;
        
        private System.Nullable<decimal> IlośćField;
        
        private int LpField;
        
        private string NazwaField;
        
        private System.Nullable<decimal> NettoField;
        
        private string StawkaVATField;
        
        private string TowarField;
        
        private System.Nullable<decimal> VATField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Brutto {
            get {
                return this.BruttoField;
            }
            set {
                this.BruttoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Cena {
            get {
                return this.CenaField;
            }
            set {
                this.CenaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Ilość {
            get {
                return this.IlośćField;
            }
            set {
                this.IlośćField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Lp {
            get {
                return this.LpField;
            }
            set {
                this.LpField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                this.NazwaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Netto {
            get {
                return this.NettoField;
            }
            set {
                this.NettoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StawkaVAT {
            get {
                return this.StawkaVATField;
            }
            set {
                this.StawkaVATField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Towar {
            get {
                return this.TowarField;
            }
            set {
                this.TowarField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VAT {
            get {
                return this.VATField;
            }
            set {
                this.VATField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturaKorygowanaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class FakturaKorygowanaTypePHP {
        
        private System.Nullable<decimal> BruttoField;
        
        private System.DateTime DataFakturyField;
        
        private System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycjeField;
        
        private System.Nullable<decimal> NettoField;
        
        private string NumerField;
        
        private System.Nullable<decimal> SaldoFakturyField;
        
        private System.Nullable<System.DateTime> TerminPłatnościField;
        
        private string TypeField;
        
        private System.Nullable<decimal> VATField;
        
        private string ZamówienieNumerField;
        
        private string ZamówienieNumerWłasnyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Brutto {
            get {
                return this.BruttoField;
            }
            set {
                this.BruttoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataFaktury {
            get {
                return this.DataFakturyField;
            }
            set {
                this.DataFakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycje {
            get {
                return this.FakturaPozycjeField;
            }
            set {
                this.FakturaPozycjeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Netto {
            get {
                return this.NettoField;
            }
            set {
                this.NettoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> SaldoFaktury {
            get {
                return this.SaldoFakturyField;
            }
            set {
                this.SaldoFakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TerminPłatności {
            get {
                return this.TerminPłatnościField;
            }
            set {
                this.TerminPłatnościField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VAT {
            get {
                return this.VATField;
            }
            set {
                this.VATField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumer {
            get {
                return this.ZamówienieNumerField;
            }
            set {
                this.ZamówienieNumerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumerWłasny {
            get {
                return this.ZamówienieNumerWłasnyField;
            }
            set {
                this.ZamówienieNumerWłasnyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransakcjeListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TransakcjeListTypePHP {
        
        private System.Collections.Generic.List<TransakcjaTypePHP> TransakcjeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TransakcjaTypePHP> Transakcje {
            get {
                return this.TransakcjeField;
            }
            set {
                this.TransakcjeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransakcjaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TransakcjaTypePHP {
        
        private System.DateTime DataField;
        
        private System.Nullable<System.DateTime> DataZapłatyField;
        
        private System.Nullable<int> DniField;
        
        private decimal DoZapłatyField;
        
        private decimal FakturyField;
        
        private string NumerFakturyField;
        
        private string NumerRozliczeniowyField;
        
        private string NumerZamówieniaField;
        
        private System.Nullable<System.DateTime> TerminZapłatyField;
        
        private System.Collections.Generic.List<TransakcjaPozycjaTypePHP> TransakcjaPozycjeField;
        
        private decimal ZapłatyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataZapłaty {
            get {
                return this.DataZapłatyField;
            }
            set {
                this.DataZapłatyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Dni {
            get {
                return this.DniField;
            }
            set {
                this.DniField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DoZapłaty {
            get {
                return this.DoZapłatyField;
            }
            set {
                this.DoZapłatyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Faktury {
            get {
                return this.FakturyField;
            }
            set {
                this.FakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerFaktury {
            get {
                return this.NumerFakturyField;
            }
            set {
                this.NumerFakturyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerRozliczeniowy {
            get {
                return this.NumerRozliczeniowyField;
            }
            set {
                this.NumerRozliczeniowyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerZamówienia {
            get {
                return this.NumerZamówieniaField;
            }
            set {
                this.NumerZamówieniaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TerminZapłaty {
            get {
                return this.TerminZapłatyField;
            }
            set {
                this.TerminZapłatyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TransakcjaPozycjaTypePHP> TransakcjaPozycje {
            get {
                return this.TransakcjaPozycjeField;
            }
            set {
                this.TransakcjaPozycjeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Zapłaty {
            get {
                return this.ZapłatyField;
            }
            set {
                this.ZapłatyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransakcjaPozycjaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class TransakcjaPozycjaTypePHP {
        
        private System.DateTime DataOperacjiField;
        
        private System.Nullable<decimal> DoZapłatyField;
        
        private System.Nullable<decimal> WpłatyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataOperacji {
            get {
                return this.DataOperacjiField;
            }
            set {
                this.DataOperacjiField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> DoZapłaty {
            get {
                return this.DoZapłatyField;
            }
            set {
                this.DoZapłatyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Wpłaty {
            get {
                return this.WpłatyField;
            }
            set {
                this.WpłatyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowieniaListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class ZamowieniaListTypePHP {
        
        private System.Collections.Generic.List<ZamowienieTypePHP> ZamówieniaField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowienieTypePHP> Zamówienia {
            get {
                return this.ZamówieniaField;
            }
            set {
                this.ZamówieniaField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowienieTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public class ZamowienieTypePHP {
        
        private System.Guid AdresWysylkiField;
        
        private System.Nullable<bool> CzęściowoField;
        
        private System.Nullable<System.DateTime> DataField;
        
        private System.Nullable<System.DateTime> DataRealizacjiField;
        
        private string KurierField;
        
        private string NumerField;
        
        private string NumerWłasnyField;
        
        private string OdbiorcaAdresField;
        
        private string OdbiorcaNazwaField;
        
        private string SposóbZapłatyField;
        
        private string StanField;
        
        private System.Collections.Generic.List<ZamowieniePozycjaTypePHP> ZamówieniePozycjeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AdresWysylki {
            get {
                return this.AdresWysylkiField;
            }
            set {
                this.AdresWysylkiField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Częściowo {
            get {
                return this.CzęściowoField;
            }
            set {
                this.CzęściowoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataRealizacji {
            get {
                return this.DataRealizacjiField;
            }
            set {
                this.DataRealizacjiField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Kurier {
            get {
                return this.KurierField;
            }
            set {
                this.KurierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerWłasny {
            get {
                return this.NumerWłasnyField;
            }
            set {
                this.NumerWłasnyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OdbiorcaAdres {
            get {
                return this.OdbiorcaAdresField;
            }
            set {
                this.OdbiorcaAdresField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OdbiorcaNazwa {
            get {
                return this.OdbiorcaNazwaField;
            }
            set {
                this.OdbiorcaNazwaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SposóbZapłaty {
            get {
                return this.SposóbZapłatyField;
            }
            set {
                this.SposóbZapłatyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Stan {
            get {
                return this.StanField;
            }
            set {
                this.StanField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowieniePozycjaTypePHP> ZamówieniePozycje {
            get {
                return this.ZamówieniePozycjeField;
            }
            set {
                this.ZamówieniePozycjeField = value;
            }
        }
    }
}
