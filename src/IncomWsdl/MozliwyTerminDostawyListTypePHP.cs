namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MozliwyTerminDostawyListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MozliwyTerminDostawyListTypePHP {
        
        private System.Collections.Generic.List<MozliwyTerminDostawyTypePHP> MozliweTerminyDostawyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<MozliwyTerminDostawyTypePHP> MozliweTerminyDostawy {
            get {
                return this.MozliweTerminyDostawyField;
            }
            set {
                this.MozliweTerminyDostawyField = value;
            }
        }
    }
}
