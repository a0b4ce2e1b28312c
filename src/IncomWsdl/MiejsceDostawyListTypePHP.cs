namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MiejsceDostawyListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MiejsceDostawyListTypePHP {
        
        private System.Collections.Generic.List<MiejsceDostawyTypePHP> MiejscaDostawyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<MiejsceDostawyTypePHP> MiejscaDostawy {
            get {
                return this.MiejscaDostawyField;
            }
            set {
                this.MiejscaDostawyField = value;
            }
        }
    }
}
