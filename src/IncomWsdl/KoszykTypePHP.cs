namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoszykTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KoszykTypePHP {
        
        private System.Collections.Generic.List<KoszykPozycjaTypePHP> KoszykPozycjeField;
        
        private string NazwaField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<KoszykPozycjaTypePHP> KoszykPozycje {
            get {
                return this.KoszykPozycjeField;
            }
            set {
                this.KoszykPozycjeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                this.NazwaField = value;
            }
        }
    }
}
