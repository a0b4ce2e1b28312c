namespace telverio.HurtownieSync.IncomWsdl {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SposobZaplatyOdbioruTypePHP", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceLibraryNetBase")]
    public partial class SposobZaplatyOdbioruTypePHP {
        
        private bool DostawyPLField;
        
        private bool DostawyPozaPLField;
        
        private System.Nullable<int> MaksGlebokoscPaczkiField;
        
        private System.Nullable<int> MaksSzerokoscPaczkiField;
        private System.Nullable<decimal> MaksWagaPaczkiField;
        
        private System.Nullable<int> MaksWysokoscPaczkiField;
        
        private System.Nullable<decimal> MaksymalnaKwotaPobraniaField;
        
        private bool ObslugaPunktowOdbioruField;
        
        private string SposóbOdbioruField;
        
        private string SposóbZapłatyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DostawyPL {
            get {
                return this.DostawyPLField;
            }
            set {
                this.DostawyPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DostawyPozaPL {
            get {
                return this.DostawyPozaPLField;
            }
            set {
                this.DostawyPozaPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaksGlebokoscPaczki {
            get {
                return this.MaksGlebokoscPaczkiField;
            }
            set {
                this.MaksGlebokoscPaczkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaksSzerokoscPaczki {
            get {
                return this.MaksSzerokoscPaczkiField;
            }
            set {
                this.MaksSzerokoscPaczkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> MaksWagaPaczki {
            get {
                return this.MaksWagaPaczkiField;
            }
            set {
                this.MaksWagaPaczkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaksWysokoscPaczki {
            get {
                return this.MaksWysokoscPaczkiField;
            }
            set {
                this.MaksWysokoscPaczkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> MaksymalnaKwotaPobrania {
            get {
                return this.MaksymalnaKwotaPobraniaField;
            }
            set {
                this.MaksymalnaKwotaPobraniaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ObslugaPunktowOdbioru {
            get {
                return this.ObslugaPunktowOdbioruField;
            }
            set {
                this.ObslugaPunktowOdbioruField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SposóbOdbioru {
            get {
                return this.SposóbOdbioruField;
            }
            set {
                this.SposóbOdbioruField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SposóbZapłaty {
            get {
                return this.SposóbZapłatyField;
            }
            set {
                this.SposóbZapłatyField = value;
            }
        }
    }
}
