namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SposobZaplatyOdbioruListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class SposobZaplatyOdbioruListTypePHP {
        
        private System.Collections.Generic.List<SposobZaplatyOdbioruTypePHP> SposobZaplatyOdbioruField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<SposobZaplatyOdbioruTypePHP> SposobZaplatyOdbioru {
            get {
                return this.SposobZaplatyOdbioruField;
            }
            set {
                this.SposobZaplatyOdbioruField = value;
            }
        }
    }
}
