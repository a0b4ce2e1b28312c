namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MiejsceDostawyTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MiejsceDostawyTypePHP {
        
        private decimal KodMiejscaField;
        
        private string MiastoField;
        
        private string UlicaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal KodMiejsca {
            get {
                return this.KodMiejscaField;
            }
            set {
                this.KodMiejscaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miasto {
            get {
                return this.MiastoField;
            }
            set {
                this.MiastoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                this.UlicaField = value;
            }
        }
    }
}
