namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoszykiListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class KoszykiListTypePHP {
        
        private System.Collections.Generic.List<KoszykiTypePHP> KoszykiListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KoszykiTypePHP> KoszykiList {
            get {
                return this.KoszykiListField;
            }
            set {
                this.KoszykiListField = value;
            }
        }
    }
}
