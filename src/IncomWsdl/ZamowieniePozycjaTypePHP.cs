namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowieniePozycjaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class ZamowieniePozycjaTypePHP {
        
        private System.Nullable<decimal> BruttoField;
        
        private System.Nullable<decimal> CenaField;
        
        private System.Nullable<decimal> IlośćField;
        
        private System.Nullable<decimal> IlośćZrealizowanaField;
        
        private System.Nullable<int> LpField;
        
        private string NazwaField;
        
        private System.Nullable<decimal> NettoField;
        
        private string StawkaVATField;
        
        private string TowarField;
        
        private System.Nullable<decimal> VATField;
        
        private System.Nullable<decimal> WydaneField;
        
        private System.Nullable<decimal> ZafakturowaneField;
        
        private System.Nullable<decimal> ZatwierdzoneField;
        
        private System.Nullable<decimal> ZleconeField;
        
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
        public System.Nullable<decimal> Cena {
            get {
                return this.CenaField;
            }
            set {
                this.CenaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Ilość {
            get {
                return this.IlośćField;
            }
            set {
                this.IlośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IlośćZrealizowana {
            get {
                return this.IlośćZrealizowanaField;
            }
            set {
                this.IlośćZrealizowanaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Lp {
            get {
                return this.LpField;
            }
            set {
                this.LpField = value;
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
        public System.Nullable<decimal> Netto {
            get {
                return this.NettoField;
            }
            set {
                this.NettoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StawkaVAT {
            get {
                return this.StawkaVATField;
            }
            set {
                this.StawkaVATField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Towar {
            get {
                return this.TowarField;
            }
            set {
                this.TowarField = value;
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
        public System.Nullable<decimal> Wydane {
            get {
                return this.WydaneField;
            }
            set {
                this.WydaneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Zafakturowane {
            get {
                return this.ZafakturowaneField;
            }
            set {
                this.ZafakturowaneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Zatwierdzone {
            get {
                return this.ZatwierdzoneField;
            }
            set {
                this.ZatwierdzoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Zlecone {
            get {
                return this.ZleconeField;
            }
            set {
                this.ZleconeField = value;
            }
        }
    }
}
