namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MozliwyTerminDostawyTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class MozliwyTerminDostawyTypePHP {
        
        private System.Nullable<System.DateTime> DataField;
        
        private System.Nullable<int> DniField;
        
        private string DzieńTygodniaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Dni {
            get {
                return this.DniField;
            }
            set {
                this.DniField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DzieńTygodnia {
            get {
                return this.DzieńTygodniaField;
            }
            set {
                this.DzieńTygodniaField = value;
            }
        }
    }
}
