namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZamowieniaPrzetwarzaneListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class ZamowieniaPrzetwarzaneListTypePHP {
        
        private System.Collections.Generic.List<ZamowieniePrzetwarzaneTypePHP> ZamówieniaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ZamowieniePrzetwarzaneTypePHP> Zamówienia {
            get {
                return this.ZamówieniaField;
            }
            set {
                this.ZamówieniaField = value;
            }
        }
    }
}
