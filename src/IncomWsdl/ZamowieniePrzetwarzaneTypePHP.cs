namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowieniePrzetwarzaneTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class ZamowieniePrzetwarzaneTypePHP {
        
        private string AdresOdbiorcyField;
        
        private System.Guid AdresWysylkiField;
        
        private System.Nullable<decimal> BruttoField;
        
        private System.Nullable<System.DateTime> DataRealizacjiField;
        
        private System.Nullable<int> IlośćPozycjiField;
        
        private string NazwaOdbiorcyField;
        
        private int NumerField;
        
        private string NumerObcyField;
        
        private System.Nullable<bool> RealizacjaCzęściowaField;
        
        private System.Nullable<decimal> VATField;
        
        private System.Nullable<decimal> WartośćField;
        
        private System.Collections.Generic.List<ZamowieniePrzetwarzanePozTypePHP> ZamówieniePozycjeField;
        
        private string ZamówiłField;
        
        private System.Nullable<System.DateTime> ZapisanoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdresOdbiorcy {
            get {
                return this.AdresOdbiorcyField;
            }
            set {
                this.AdresOdbiorcyField = value;
            }
        }
        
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
        public System.Nullable<decimal> Brutto {
            get {
                return this.BruttoField;
            }
            set {
                this.BruttoField = value;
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
        public System.Nullable<int> IlośćPozycji {
            get {
                return this.IlośćPozycjiField;
            }
            set {
                this.IlośćPozycjiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaOdbiorcy {
            get {
                return this.NazwaOdbiorcyField;
            }
            set {
                this.NazwaOdbiorcyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Numer {
            get {
                return this.NumerField;
            }
            set {
                this.NumerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumerObcy {
            get {
                return this.NumerObcyField;
            }
            set {
                this.NumerObcyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RealizacjaCzęściowa {
            get {
                return this.RealizacjaCzęściowaField;
            }
            set {
                this.RealizacjaCzęściowaField = value;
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
        public System.Nullable<decimal> Wartość {
            get {
                return this.WartośćField;
            }
            set {
                this.WartośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowieniePrzetwarzanePozTypePHP> ZamówieniePozycje {
            get {
                return this.ZamówieniePozycjeField;
            }
            set {
                this.ZamówieniePozycjeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zamówił {
            get {
                return this.ZamówiłField;
            }
            set {
                this.ZamówiłField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Zapisano {
            get {
                return this.ZapisanoField;
            }
            set {
                this.ZapisanoField = value;
            }
        }
    }
}
