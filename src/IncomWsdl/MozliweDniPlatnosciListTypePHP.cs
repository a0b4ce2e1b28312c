namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MozliweDniPlatnosciListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MozliweDniPlatnosciListTypePHP {
        
        private System.Collections.Generic.List<MozliweDniPlatnosciTypePHP> MozliweDniPlatnosciListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<MozliweDniPlatnosciTypePHP> MozliweDniPlatnosciList {
            get {
                return this.MozliweDniPlatnosciListField;
            }
            set {
                this.MozliweDniPlatnosciListField = value;
            }
        }
    }
}
