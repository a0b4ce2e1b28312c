namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoszykPozycjaTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KoszykPozycjaTypePHP {
        
        private decimal IlośćField;
        
        private string SymbolField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal Ilość {
            get {
                return this.IlośćField;
            }
            set {
                this.IlośćField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Symbol {
            get {
                return this.SymbolField;
            }
            set {
                this.SymbolField = value;
            }
        }
    }
}
