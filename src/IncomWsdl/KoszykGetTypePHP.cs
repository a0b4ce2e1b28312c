namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoszykGetTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KoszykGetTypePHP {
        
        private System.Nullable<decimal> CenaField;
        
        private System.Nullable<bool> CzyDostępneField;
        
        private System.Nullable<bool> CzyZamówićField;
        
        private System.Nullable<decimal> IlośćField;
        
        private System.Nullable<decimal> IlośćDostępnaField;
        
        private System.Nullable<int> LpField;
        
        private string NazwaField;
        
        private System.Nullable<bool> PodlegaOOField;
        
        private System.Nullable<bool> RabatComboField;
        
        private System.Nullable<decimal> RabatComboCenaField;
        
        private System.Nullable<decimal> RabatComboWartośćField;
        
        private System.Nullable<bool> RabatDealField;
        
        private System.Nullable<decimal> RabatDealCenaField;
        
        private System.Nullable<decimal> RabatDealWartośćField;
        
        private System.Nullable<bool> RabatExtraField;
        
        private System.Nullable<decimal> RabatExtraCenaField;
        
        private System.Nullable<decimal> RabatExtraWartośćField;
        
        private System.Nullable<bool> RabatWspField;
        
        private System.Nullable<decimal> RabatWspCenaField;
        
        private System.Nullable<decimal> RabatWspWartośćField;
        
        private string StawkaVATField;
        
        private string SymbolField;
        
        private string SymbolProducentaField;
        
        private System.Nullable<decimal> WartoscZVATField;
        
        private System.Nullable<decimal> WartośćField;
        
        private System.Nullable<decimal> WartośćDoZamówieniaField;
        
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
        public System.Nullable<bool> CzyDostępne {
            get {
                return this.CzyDostępneField;
            }
            set {
                this.CzyDostępneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CzyZamówić {
            get {
                return this.CzyZamówićField;
            }
            set {
                this.CzyZamówićField = value;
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
        public System.Nullable<decimal> IlośćDostępna {
            get {
                return this.IlośćDostępnaField;
            }
            set {
                this.IlośćDostępnaField = value;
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
        public System.Nullable<bool> PodlegaOO {
            get {
                return this.PodlegaOOField;
            }
            set {
                this.PodlegaOOField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RabatCombo {
            get {
                return this.RabatComboField;
            }
            set {
                this.RabatComboField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatComboCena {
            get {
                return this.RabatComboCenaField;
            }
            set {
                this.RabatComboCenaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatComboWartość {
            get {
                return this.RabatComboWartośćField;
            }
            set {
                this.RabatComboWartośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RabatDeal {
            get {
                return this.RabatDealField;
            }
            set {
                this.RabatDealField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatDealCena {
            get {
                return this.RabatDealCenaField;
            }
            set {
                this.RabatDealCenaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatDealWartość {
            get {
                return this.RabatDealWartośćField;
            }
            set {
                this.RabatDealWartośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RabatExtra {
            get {
                return this.RabatExtraField;
            }
            set {
                this.RabatExtraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatExtraCena {
            get {
                return this.RabatExtraCenaField;
            }
            set {
                this.RabatExtraCenaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatExtraWartość {
            get {
                return this.RabatExtraWartośćField;
            }
            set {
                this.RabatExtraWartośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RabatWsp {
            get {
                return this.RabatWspField;
            }
            set {
                this.RabatWspField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatWspCena {
            get {
                return this.RabatWspCenaField;
            }
            set {
                this.RabatWspCenaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RabatWspWartość {
            get {
                return this.RabatWspWartośćField;
            }
            set {
                this.RabatWspWartośćField = value;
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
        public string Symbol {
            get {
                return this.SymbolField;
            }
            set {
                this.SymbolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SymbolProducenta {
            get {
                return this.SymbolProducentaField;
            }
            set {
                this.SymbolProducentaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> WartoscZVAT {
            get {
                return this.WartoscZVATField;
            }
            set {
                this.WartoscZVATField = value;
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
        public System.Nullable<decimal> WartośćDoZamówienia {
            get {
                return this.WartośćDoZamówieniaField;
            }
            set {
                this.WartośćDoZamówieniaField = value;
            }
        }
    }
}
