namespace telverio.HurtownieSync.IncomWsdl
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowarInfoListTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class TowarInfoListTypePHP {
        
        private System.Collections.Generic.List<TowarInfoTypePHP> TowarListaField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TowarInfoTypePHP> TowarLista {
            get {
                return this.TowarListaField;
            }
            set {
                this.TowarListaField = value;
            }
        }
    }
}
