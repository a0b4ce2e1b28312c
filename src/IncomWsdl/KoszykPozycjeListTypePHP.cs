namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoszykPozycjeListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KoszykPozycjeListTypePHP {
        
        private System.Collections.Generic.List<KoszykGetTypePHP> KoszykPozycjeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KoszykGetTypePHP> KoszykPozycje {
            get {
                return this.KoszykPozycjeField;
            }
            set {
                this.KoszykPozycjeField = value;
            }
        }
    }
}
