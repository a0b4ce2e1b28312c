namespace telverio.HurtownieSync.IncomWsdl {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MozliweDniPlatnosciTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MozliweDniPlatnosciTypePHP {
        
        private System.Nullable<System.DateTime> DataField;
        
        private System.Nullable<int> DniField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Dni {
            get {
                return this.DniField;
            }
            set {
                this.DniField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KrajeListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KrajeListTypePHP {
        
        private System.Collections.Generic.List<KrajTypePHP> KrajeListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KrajTypePHP> KrajeList {
            get {
                return this.KrajeListField;
            }
            set {
                this.KrajeListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KrajTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KrajTypePHP {
        
        private string KodField;
        
        private string NazwaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kod {
            get {
                return this.KodField;
            }
            set {
                this.KodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                this.NazwaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresyWysylkoweListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresyWysylkoweListTypePHP {
        
        private System.Collections.Generic.List<AdresWysylkowyTypePHP> AdresyWysylkoweListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AdresWysylkowyTypePHP> AdresyWysylkoweList {
            get {
                return this.AdresyWysylkoweListField;
            }
            set {
                this.AdresyWysylkoweListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresWysylkowyTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresWysylkowyTypePHP {
        
        private bool FakturaRazemZTowaremField;
        
        private System.Guid IDField;
        
        private bool JednorazowyField;
        
        private string KodPocztowyField;
        
        private string KomentarzField;
        
        private string KontaktField;
        
        private string KrajField;
        
        private string MiastoField;
        
        private string NazwaField;
        
        private string UlicaField;
        
        private bool ZatwierdzonyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FakturaRazemZTowarem {
            get {
                return this.FakturaRazemZTowaremField;
            }
            set {
                this.FakturaRazemZTowaremField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jednorazowy {
            get {
                return this.JednorazowyField;
            }
            set {
                this.JednorazowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KodPocztowy {
            get {
                return this.KodPocztowyField;
            }
            set {
                this.KodPocztowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Komentarz {
            get {
                return this.KomentarzField;
            }
            set {
                this.KomentarzField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kontakt {
            get {
                return this.KontaktField;
            }
            set {
                this.KontaktField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kraj {
            get {
                return this.KrajField;
            }
            set {
                this.KrajField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miasto {
            get {
                return this.MiastoField;
            }
            set {
                this.MiastoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                this.NazwaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                this.UlicaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Zatwierdzony {
            get {
                return this.ZatwierdzonyField;
            }
            set {
                this.ZatwierdzonyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresyWysylkoweV2ListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresyWysylkoweV2ListTypePHP {
        
        private System.Collections.Generic.List<AdresWysylkowyV2TypePHP> AdresyWysylkoweV2ListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AdresWysylkowyV2TypePHP> AdresyWysylkoweV2List {
            get {
                return this.AdresyWysylkoweV2ListField;
            }
            set {
                this.AdresyWysylkoweV2ListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresWysylkowyV2TypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresWysylkowyV2TypePHP {
        
        private bool AdresDoKorespondencjiField;
        
        private bool DomyslnyAdresWysylkowyField;
        
        private string EmailField;
        
        private string EtykietaAdresuField;
        
        private bool FakturaRazemZTowaremField;
        
        private System.Guid IDField;
        
        private bool JednorazowyField;
        
        private string KodPocztowyField;
        
        private string KomentarzField;
        
        private string KrajField;
        
        private string MiastoField;
        
        private string NazwaMiejscaWysylkiField;
        
        private string OsobaKontaktowaField;
        
        private string TelefonField;
        
        private string UlicaField;
        
        private bool ZatwierdzonyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdresDoKorespondencji {
            get {
                return this.AdresDoKorespondencjiField;
            }
            set {
                this.AdresDoKorespondencjiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DomyslnyAdresWysylkowy {
            get {
                return this.DomyslnyAdresWysylkowyField;
            }
            set {
                this.DomyslnyAdresWysylkowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtykietaAdresu {
            get {
                return this.EtykietaAdresuField;
            }
            set {
                this.EtykietaAdresuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FakturaRazemZTowarem {
            get {
                return this.FakturaRazemZTowaremField;
            }
            set {
                this.FakturaRazemZTowaremField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jednorazowy {
            get {
                return this.JednorazowyField;
            }
            set {
                this.JednorazowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KodPocztowy {
            get {
                return this.KodPocztowyField;
            }
            set {
                this.KodPocztowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Komentarz {
            get {
                return this.KomentarzField;
            }
            set {
                this.KomentarzField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kraj {
            get {
                return this.KrajField;
            }
            set {
                this.KrajField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miasto {
            get {
                return this.MiastoField;
            }
            set {
                this.MiastoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaMiejscaWysylki {
            get {
                return this.NazwaMiejscaWysylkiField;
            }
            set {
                this.NazwaMiejscaWysylkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OsobaKontaktowa {
            get {
                return this.OsobaKontaktowaField;
            }
            set {
                this.OsobaKontaktowaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefon {
            get {
                return this.TelefonField;
            }
            set {
                this.TelefonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                this.UlicaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Zatwierdzony {
            get {
                return this.ZatwierdzonyField;
            }
            set {
                this.ZatwierdzonyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresyWysylkoweHistV2ListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresyWysylkoweHistV2ListTypePHP {
        
        private System.Collections.Generic.List<AdresWysylkowyHistV2TypePHP> AdresyWysylkoweHistV2ListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AdresWysylkowyHistV2TypePHP> AdresyWysylkoweHistV2List {
            get {
                return this.AdresyWysylkoweHistV2ListField;
            }
            set {
                this.AdresyWysylkoweHistV2ListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresWysylkowyHistV2TypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class AdresWysylkowyHistV2TypePHP {
        
        private string EmailField;
        
        private string EtykietaAdresuField;
        
        private bool FakturaRazemZTowaremField;
        
        private System.Guid IDField;
        
        private bool JednorazowyField;
        
        private string KodPocztowyField;
        
        private string KomentarzField;
        
        private string KrajField;
        
        private string MiastoField;
        
        private string NazwaMiejscaWysylkiField;
        
        private string OsobaKontaktowaField;
        
        private string TelefonField;
        
        private string UlicaField;
        
        private bool ZatwierdzonyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtykietaAdresu {
            get {
                return this.EtykietaAdresuField;
            }
            set {
                this.EtykietaAdresuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FakturaRazemZTowarem {
            get {
                return this.FakturaRazemZTowaremField;
            }
            set {
                this.FakturaRazemZTowaremField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jednorazowy {
            get {
                return this.JednorazowyField;
            }
            set {
                this.JednorazowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KodPocztowy {
            get {
                return this.KodPocztowyField;
            }
            set {
                this.KodPocztowyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Komentarz {
            get {
                return this.KomentarzField;
            }
            set {
                this.KomentarzField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kraj {
            get {
                return this.KrajField;
            }
            set {
                this.KrajField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miasto {
            get {
                return this.MiastoField;
            }
            set {
                this.MiastoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaMiejscaWysylki {
            get {
                return this.NazwaMiejscaWysylkiField;
            }
            set {
                this.NazwaMiejscaWysylkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OsobaKontaktowa {
            get {
                return this.OsobaKontaktowaField;
            }
            set {
                this.OsobaKontaktowaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefon {
            get {
                return this.TelefonField;
            }
            set {
                this.TelefonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                this.UlicaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Zatwierdzony {
            get {
                return this.ZatwierdzonyField;
            }
            set {
                this.ZatwierdzonyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OswiadczeniaVATListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class OswiadczeniaVATListTypePHP {
        
        private System.Collections.Generic.List<OswiadczeniaVATTypePHP> OswiadczeniaVATListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<OswiadczeniaVATTypePHP> OswiadczeniaVATList {
            get {
                return this.OswiadczeniaVATListField;
            }
            set {
                this.OswiadczeniaVATListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OswiadczeniaVATTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class OswiadczeniaVATTypePHP {
        
        private System.Nullable<System.DateTime> Data_waznosciField;
        
        private string Nazwa_rodzajuField;
        
        private byte RodzajField;
        
        private System.Nullable<System.DateTime> ZlozonoField;
        
        private string ZlozylField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Data_waznosci {
            get {
                return this.Data_waznosciField;
            }
            set {
                this.Data_waznosciField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nazwa_rodzaju {
            get {
                return this.Nazwa_rodzajuField;
            }
            set {
                this.Nazwa_rodzajuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Rodzaj {
            get {
                return this.RodzajField;
            }
            set {
                this.RodzajField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Zlozono {
            get {
                return this.ZlozonoField;
            }
            set {
                this.ZlozonoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zlozyl {
            get {
                return this.ZlozylField;
            }
            set {
                this.ZlozylField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowieniaDRListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class ZamowieniaDRListTypePHP {
        
        private System.Collections.Generic.List<ZamowienieDRTypePHP> ZamówieniaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowienieDRTypePHP> Zamówienia {
            get {
                return this.ZamówieniaField;
            }
            set {
                this.ZamówieniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowienieDRTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class ZamowienieDRTypePHP {
        
        private System.Guid AdresWysylkiField;
        
        private bool BlokadaField;
        
        private System.Nullable<System.DateTime> BlokadeZniesionoField;
        
        private string BlokadeZnioslField;
        
        private System.Nullable<bool> CzęściowoField;
        
        private System.Nullable<System.DateTime> DataField;
        
        private System.Nullable<System.DateTime> DataFakturyField;
        
        private System.Nullable<System.DateTime> DataRealizacjiField;
        
        private System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozoweField;
        
        private System.Nullable<decimal> IdFakturyHField;
        
        private string KurierField;
        
        private System.Nullable<decimal> KwotaPobraniaField;
        
        private string NumerField;
        
        private string NumerFakturyField;
        
        private string NumerWłasnyField;
        
        private string OdbiorcaAdresField;
        
        private string OdbiorcaNazwaField;
        
        private string SposóbZapłatyField;
        
        private string StanField;
        
        private System.Collections.Generic.List<ZamowieniePozycjaTypePHP> ZamówieniePozycjeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AdresWysylki {
            get {
                return this.AdresWysylkiField;
            }
            set {
                this.AdresWysylkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Blokada {
            get {
                return this.BlokadaField;
            }
            set {
                this.BlokadaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BlokadeZniesiono {
            get {
                return this.BlokadeZniesionoField;
            }
            set {
                this.BlokadeZniesionoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlokadeZniosl {
            get {
                return this.BlokadeZnioslField;
            }
            set {
                this.BlokadeZnioslField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Częściowo {
            get {
                return this.CzęściowoField;
            }
            set {
                this.CzęściowoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataFaktury {
            get {
                return this.DataFakturyField;
            }
            set {
                this.DataFakturyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataRealizacji {
            get {
                return this.DataRealizacjiField;
            }
            set {
                this.DataRealizacjiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozowe {
            get {
                return this.FakturaListyPrzewozoweField;
            }
            set {
                this.FakturaListyPrzewozoweField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IdFakturyH {
            get {
                return this.IdFakturyHField;
            }
            set {
                this.IdFakturyHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kurier {
            get {
                return this.KurierField;
            }
            set {
                this.KurierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> KwotaPobrania {
            get {
                return this.KwotaPobraniaField;
            }
            set {
                this.KwotaPobraniaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerFaktury {
            get {
                return this.NumerFakturyField;
            }
            set {
                this.NumerFakturyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerWłasny {
            get {
                return this.NumerWłasnyField;
            }
            set {
                this.NumerWłasnyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OdbiorcaAdres {
            get {
                return this.OdbiorcaAdresField;
            }
            set {
                this.OdbiorcaAdresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OdbiorcaNazwa {
            get {
                return this.OdbiorcaNazwaField;
            }
            set {
                this.OdbiorcaNazwaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SposóbZapłaty {
            get {
                return this.SposóbZapłatyField;
            }
            set {
                this.SposóbZapłatyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stan {
            get {
                return this.StanField;
            }
            set {
                this.StanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowieniePozycjaTypePHP> ZamówieniePozycje {
            get {
                return this.ZamówieniePozycjeField;
            }
            set {
                this.ZamówieniePozycjeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturyDRListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class FakturyDRListTypePHP {
        
        private System.Collections.Generic.List<FakturaDRTypePHP> FakturyListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaDRTypePHP> FakturyList {
            get {
                return this.FakturyListField;
            }
            set {
                this.FakturyListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FakturaDRTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class FakturaDRTypePHP {
        
        private System.Nullable<decimal> BruttoField;
        
        private System.DateTime DataFakturyField;
        
        private System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozoweField;
        
        private System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycjeField;
        
        private System.Nullable<decimal> KwotaPobraniaField;
        
        private System.Nullable<decimal> NettoField;
        
        private string NumerField;
        
        private System.Nullable<decimal> SaldoFakturyField;
        
        private System.Nullable<System.DateTime> TerminPłatnościField;
        
        private string TypeField;
        
        private System.Nullable<decimal> VATField;
        
        private string ZamówienieNumerField;
        
        private string ZamówienieNumerWłasnyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Brutto {
            get {
                return this.BruttoField;
            }
            set {
                this.BruttoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataFaktury {
            get {
                return this.DataFakturyField;
            }
            set {
                this.DataFakturyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaListPrzewozowyTypePHP> FakturaListyPrzewozowe {
            get {
                return this.FakturaListyPrzewozoweField;
            }
            set {
                this.FakturaListyPrzewozoweField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FakturaPozycjaTypePHP> FakturaPozycje {
            get {
                return this.FakturaPozycjeField;
            }
            set {
                this.FakturaPozycjeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> KwotaPobrania {
            get {
                return this.KwotaPobraniaField;
            }
            set {
                this.KwotaPobraniaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Netto {
            get {
                return this.NettoField;
            }
            set {
                this.NettoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> SaldoFaktury {
            get {
                return this.SaldoFakturyField;
            }
            set {
                this.SaldoFakturyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TerminPłatności {
            get {
                return this.TerminPłatnościField;
            }
            set {
                this.TerminPłatnościField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VAT {
            get {
                return this.VATField;
            }
            set {
                this.VATField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumer {
            get {
                return this.ZamówienieNumerField;
            }
            set {
                this.ZamówienieNumerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZamówienieNumerWłasny {
            get {
                return this.ZamówienieNumerWłasnyField;
            }
            set {
                this.ZamówienieNumerWłasnyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PunktyOdbioruKurieraListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class PunktyOdbioruKurieraListTypePHP {
        
        private System.Collections.Generic.List<PunktOdbioruTypePHP> PunktyOdbioruField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PunktOdbioruTypePHP> PunktyOdbioru {
            get {
                return this.PunktyOdbioruField;
            }
            set {
                this.PunktyOdbioruField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PunktOdbioruTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class PunktOdbioruTypePHP {
        
        private string AdresField;
        
        private string KodField;
        
        private string OpisField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Adres {
            get {
                return this.AdresField;
            }
            set {
                this.AdresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kod {
            get {
                return this.KodField;
            }
            set {
                this.KodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Opis {
            get {
                return this.OpisField;
            }
            set {
                this.OpisField = value;
            }
        }
    }
}
