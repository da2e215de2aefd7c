namespace BilhetadorFisico.BusinessLogics.LORNEVIKConector {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IMPRESSORA_WEB", Namespace="http://tempuri.org/")]
    public partial class IMPRESSORA_WEB : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BilhetadorFisico.BusinessLogics.LORNEVIKConector.CONSUMIVEL_WEB[] _consumiveisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _impressora_IPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _impressora_serialField;
        
        private bool _impressora_colorField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CONSUMIVEL_WEB[] _consumiveis {
            get {
                return this._consumiveisField;
            }
            set {
                if ((object.ReferenceEquals(this._consumiveisField, value) != true)) {
                    this._consumiveisField = value;
                    this.RaisePropertyChanged("_consumiveis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string _impressora_IP {
            get {
                return this._impressora_IPField;
            }
            set {
                if ((object.ReferenceEquals(this._impressora_IPField, value) != true)) {
                    this._impressora_IPField = value;
                    this.RaisePropertyChanged("_impressora_IP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string _impressora_serial {
            get {
                return this._impressora_serialField;
            }
            set {
                if ((object.ReferenceEquals(this._impressora_serialField, value) != true)) {
                    this._impressora_serialField = value;
                    this.RaisePropertyChanged("_impressora_serial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool _impressora_color {
            get {
                return this._impressora_colorField;
            }
            set {
                if ((this._impressora_colorField.Equals(value) != true)) {
                    this._impressora_colorField = value;
                    this.RaisePropertyChanged("_impressora_color");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CONSUMIVEL_WEB", Namespace="http://tempuri.org/")]
    public partial class CONSUMIVEL_WEB : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _ChaveDeBuscaField;
        
        private int _idConsumivelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _QtdeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _serialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _genuinoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string _ChaveDeBusca {
            get {
                return this._ChaveDeBuscaField;
            }
            set {
                if ((object.ReferenceEquals(this._ChaveDeBuscaField, value) != true)) {
                    this._ChaveDeBuscaField = value;
                    this.RaisePropertyChanged("_ChaveDeBusca");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _idConsumivel {
            get {
                return this._idConsumivelField;
            }
            set {
                if ((this._idConsumivelField.Equals(value) != true)) {
                    this._idConsumivelField = value;
                    this.RaisePropertyChanged("_idConsumivel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string _Data {
            get {
                return this._DataField;
            }
            set {
                if ((object.ReferenceEquals(this._DataField, value) != true)) {
                    this._DataField = value;
                    this.RaisePropertyChanged("_Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string _Qtde {
            get {
                return this._QtdeField;
            }
            set {
                if ((object.ReferenceEquals(this._QtdeField, value) != true)) {
                    this._QtdeField = value;
                    this.RaisePropertyChanged("_Qtde");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string _serial {
            get {
                return this._serialField;
            }
            set {
                if ((object.ReferenceEquals(this._serialField, value) != true)) {
                    this._serialField = value;
                    this.RaisePropertyChanged("_serial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string _genuino {
            get {
                return this._genuinoField;
            }
            set {
                if ((object.ReferenceEquals(this._genuinoField, value) != true)) {
                    this._genuinoField = value;
                    this.RaisePropertyChanged("_genuino");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="COTA_USER", Namespace="http://tempuri.org/")]
    public partial class COTA_USER : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int qtdeColorField;
        
        private int qtdeMonoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int qtdeColor {
            get {
                return this.qtdeColorField;
            }
            set {
                if ((this.qtdeColorField.Equals(value) != true)) {
                    this.qtdeColorField = value;
                    this.RaisePropertyChanged("qtdeColor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int qtdeMono {
            get {
                return this.qtdeMonoField;
            }
            set {
                if ((this.qtdeMonoField.Equals(value) != true)) {
                    this.qtdeMonoField = value;
                    this.RaisePropertyChanged("qtdeMono");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CHAMADO_WEB", Namespace="http://tempuri.org/")]
    public partial class CHAMADO_WEB : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_NOMEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_ENDERECOField;
        
        private System.Nullable<int> LOCAL_NUMEROField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_COMPLEMENTOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_BAIRROField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_CIDADEField;
        
        private int LOCAL_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_RESPONSAVELField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PROJETOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_TELEFONEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LOCAL_REFERENCIAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EQUIPAMENTOField;
        
        private int EQUIPAMENTO_IDField;
        
        private int CHAMADO_IDField;
        
        private System.Nullable<int> CHAMADO_ITERACAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CHAMADO_DESCRICAOField;
        
        private System.DateTime CHAMADO_DATA_ABERTURAField;
        
        private int STATUS_CHAMADO_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string STATUS_CHAMADOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOLICITANTEField;
        
        private bool EQUIPAMENTO_GARANTIAField;
        
        private bool EQUIPAMENTO_SEM_COMUNICACAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IMPRESSORA_SERIALField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LOCAL_NOME {
            get {
                return this.LOCAL_NOMEField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_NOMEField, value) != true)) {
                    this.LOCAL_NOMEField = value;
                    this.RaisePropertyChanged("LOCAL_NOME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LOCAL_ENDERECO {
            get {
                return this.LOCAL_ENDERECOField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_ENDERECOField, value) != true)) {
                    this.LOCAL_ENDERECOField = value;
                    this.RaisePropertyChanged("LOCAL_ENDERECO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> LOCAL_NUMERO {
            get {
                return this.LOCAL_NUMEROField;
            }
            set {
                if ((this.LOCAL_NUMEROField.Equals(value) != true)) {
                    this.LOCAL_NUMEROField = value;
                    this.RaisePropertyChanged("LOCAL_NUMERO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LOCAL_COMPLEMENTO {
            get {
                return this.LOCAL_COMPLEMENTOField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_COMPLEMENTOField, value) != true)) {
                    this.LOCAL_COMPLEMENTOField = value;
                    this.RaisePropertyChanged("LOCAL_COMPLEMENTO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string LOCAL_BAIRRO {
            get {
                return this.LOCAL_BAIRROField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_BAIRROField, value) != true)) {
                    this.LOCAL_BAIRROField = value;
                    this.RaisePropertyChanged("LOCAL_BAIRRO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string LOCAL_CIDADE {
            get {
                return this.LOCAL_CIDADEField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_CIDADEField, value) != true)) {
                    this.LOCAL_CIDADEField = value;
                    this.RaisePropertyChanged("LOCAL_CIDADE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int LOCAL_ID {
            get {
                return this.LOCAL_IDField;
            }
            set {
                if ((this.LOCAL_IDField.Equals(value) != true)) {
                    this.LOCAL_IDField = value;
                    this.RaisePropertyChanged("LOCAL_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string LOCAL_RESPONSAVEL {
            get {
                return this.LOCAL_RESPONSAVELField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_RESPONSAVELField, value) != true)) {
                    this.LOCAL_RESPONSAVELField = value;
                    this.RaisePropertyChanged("LOCAL_RESPONSAVEL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string PROJETO {
            get {
                return this.PROJETOField;
            }
            set {
                if ((object.ReferenceEquals(this.PROJETOField, value) != true)) {
                    this.PROJETOField = value;
                    this.RaisePropertyChanged("PROJETO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string LOCAL_TELEFONE {
            get {
                return this.LOCAL_TELEFONEField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_TELEFONEField, value) != true)) {
                    this.LOCAL_TELEFONEField = value;
                    this.RaisePropertyChanged("LOCAL_TELEFONE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string LOCAL_REFERENCIA {
            get {
                return this.LOCAL_REFERENCIAField;
            }
            set {
                if ((object.ReferenceEquals(this.LOCAL_REFERENCIAField, value) != true)) {
                    this.LOCAL_REFERENCIAField = value;
                    this.RaisePropertyChanged("LOCAL_REFERENCIA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string EQUIPAMENTO {
            get {
                return this.EQUIPAMENTOField;
            }
            set {
                if ((object.ReferenceEquals(this.EQUIPAMENTOField, value) != true)) {
                    this.EQUIPAMENTOField = value;
                    this.RaisePropertyChanged("EQUIPAMENTO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public int EQUIPAMENTO_ID {
            get {
                return this.EQUIPAMENTO_IDField;
            }
            set {
                if ((this.EQUIPAMENTO_IDField.Equals(value) != true)) {
                    this.EQUIPAMENTO_IDField = value;
                    this.RaisePropertyChanged("EQUIPAMENTO_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public int CHAMADO_ID {
            get {
                return this.CHAMADO_IDField;
            }
            set {
                if ((this.CHAMADO_IDField.Equals(value) != true)) {
                    this.CHAMADO_IDField = value;
                    this.RaisePropertyChanged("CHAMADO_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.Nullable<int> CHAMADO_ITERACAO {
            get {
                return this.CHAMADO_ITERACAOField;
            }
            set {
                if ((this.CHAMADO_ITERACAOField.Equals(value) != true)) {
                    this.CHAMADO_ITERACAOField = value;
                    this.RaisePropertyChanged("CHAMADO_ITERACAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string CHAMADO_DESCRICAO {
            get {
                return this.CHAMADO_DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.CHAMADO_DESCRICAOField, value) != true)) {
                    this.CHAMADO_DESCRICAOField = value;
                    this.RaisePropertyChanged("CHAMADO_DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public System.DateTime CHAMADO_DATA_ABERTURA {
            get {
                return this.CHAMADO_DATA_ABERTURAField;
            }
            set {
                if ((this.CHAMADO_DATA_ABERTURAField.Equals(value) != true)) {
                    this.CHAMADO_DATA_ABERTURAField = value;
                    this.RaisePropertyChanged("CHAMADO_DATA_ABERTURA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public int STATUS_CHAMADO_ID {
            get {
                return this.STATUS_CHAMADO_IDField;
            }
            set {
                if ((this.STATUS_CHAMADO_IDField.Equals(value) != true)) {
                    this.STATUS_CHAMADO_IDField = value;
                    this.RaisePropertyChanged("STATUS_CHAMADO_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string STATUS_CHAMADO {
            get {
                return this.STATUS_CHAMADOField;
            }
            set {
                if ((object.ReferenceEquals(this.STATUS_CHAMADOField, value) != true)) {
                    this.STATUS_CHAMADOField = value;
                    this.RaisePropertyChanged("STATUS_CHAMADO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string SOLICITANTE {
            get {
                return this.SOLICITANTEField;
            }
            set {
                if ((object.ReferenceEquals(this.SOLICITANTEField, value) != true)) {
                    this.SOLICITANTEField = value;
                    this.RaisePropertyChanged("SOLICITANTE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public bool EQUIPAMENTO_GARANTIA {
            get {
                return this.EQUIPAMENTO_GARANTIAField;
            }
            set {
                if ((this.EQUIPAMENTO_GARANTIAField.Equals(value) != true)) {
                    this.EQUIPAMENTO_GARANTIAField = value;
                    this.RaisePropertyChanged("EQUIPAMENTO_GARANTIA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public bool EQUIPAMENTO_SEM_COMUNICACAO {
            get {
                return this.EQUIPAMENTO_SEM_COMUNICACAOField;
            }
            set {
                if ((this.EQUIPAMENTO_SEM_COMUNICACAOField.Equals(value) != true)) {
                    this.EQUIPAMENTO_SEM_COMUNICACAOField = value;
                    this.RaisePropertyChanged("EQUIPAMENTO_SEM_COMUNICACAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string IMPRESSORA_SERIAL {
            get {
                return this.IMPRESSORA_SERIALField;
            }
            set {
                if ((object.ReferenceEquals(this.IMPRESSORA_SERIALField, value) != true)) {
                    this.IMPRESSORA_SERIALField = value;
                    this.RaisePropertyChanged("IMPRESSORA_SERIAL");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CHAMADO_HISTORICO_WEB", Namespace="http://tempuri.org/")]
    public partial class CHAMADO_HISTORICO_WEB : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CHAMADO_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TECNICOField;
        
        private System.DateTime CHAMADO_HISTORICO_DATAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CHAMADO_HISTORICO_DESCRICAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CHAMADO_ID {
            get {
                return this.CHAMADO_IDField;
            }
            set {
                if ((this.CHAMADO_IDField.Equals(value) != true)) {
                    this.CHAMADO_IDField = value;
                    this.RaisePropertyChanged("CHAMADO_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TECNICO {
            get {
                return this.TECNICOField;
            }
            set {
                if ((object.ReferenceEquals(this.TECNICOField, value) != true)) {
                    this.TECNICOField = value;
                    this.RaisePropertyChanged("TECNICO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime CHAMADO_HISTORICO_DATA {
            get {
                return this.CHAMADO_HISTORICO_DATAField;
            }
            set {
                if ((this.CHAMADO_HISTORICO_DATAField.Equals(value) != true)) {
                    this.CHAMADO_HISTORICO_DATAField = value;
                    this.RaisePropertyChanged("CHAMADO_HISTORICO_DATA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CHAMADO_HISTORICO_DESCRICAO {
            get {
                return this.CHAMADO_HISTORICO_DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.CHAMADO_HISTORICO_DESCRICAOField, value) != true)) {
                    this.CHAMADO_HISTORICO_DESCRICAOField = value;
                    this.RaisePropertyChanged("CHAMADO_HISTORICO_DESCRICAO");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CONSUMIVEL_CHAMADO", Namespace="http://tempuri.org/")]
    public partial class CONSUMIVEL_CHAMADO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CONSUMIVEL_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CONSUMIVEL_DESCRICAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CONSUMIVEL_PART_NUMBERField;
        
        private System.Nullable<int> CONSUMIVEL_RENDIMENTOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CONSUMIVEL_ID {
            get {
                return this.CONSUMIVEL_IDField;
            }
            set {
                if ((this.CONSUMIVEL_IDField.Equals(value) != true)) {
                    this.CONSUMIVEL_IDField = value;
                    this.RaisePropertyChanged("CONSUMIVEL_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CONSUMIVEL_DESCRICAO {
            get {
                return this.CONSUMIVEL_DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.CONSUMIVEL_DESCRICAOField, value) != true)) {
                    this.CONSUMIVEL_DESCRICAOField = value;
                    this.RaisePropertyChanged("CONSUMIVEL_DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CONSUMIVEL_PART_NUMBER {
            get {
                return this.CONSUMIVEL_PART_NUMBERField;
            }
            set {
                if ((object.ReferenceEquals(this.CONSUMIVEL_PART_NUMBERField, value) != true)) {
                    this.CONSUMIVEL_PART_NUMBERField = value;
                    this.RaisePropertyChanged("CONSUMIVEL_PART_NUMBER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<int> CONSUMIVEL_RENDIMENTO {
            get {
                return this.CONSUMIVEL_RENDIMENTOField;
            }
            set {
                if ((this.CONSUMIVEL_RENDIMENTOField.Equals(value) != true)) {
                    this.CONSUMIVEL_RENDIMENTOField = value;
                    this.RaisePropertyChanged("CONSUMIVEL_RENDIMENTO");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BILHETADOR_WEB", Namespace="http://tempuri.org/")]
    public partial class BILHETADOR_WEB : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int _bilhetador_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _versaoField;
        
        private bool _envia_dadosField;
        
        private int _tempoEnvioField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _bilhetador_id {
            get {
                return this._bilhetador_idField;
            }
            set {
                if ((this._bilhetador_idField.Equals(value) != true)) {
                    this._bilhetador_idField = value;
                    this.RaisePropertyChanged("_bilhetador_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string _versao {
            get {
                return this._versaoField;
            }
            set {
                if ((object.ReferenceEquals(this._versaoField, value) != true)) {
                    this._versaoField = value;
                    this.RaisePropertyChanged("_versao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool _envia_dados {
            get {
                return this._envia_dadosField;
            }
            set {
                if ((this._envia_dadosField.Equals(value) != true)) {
                    this._envia_dadosField = value;
                    this.RaisePropertyChanged("_envia_dados");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int _tempoEnvio {
            get {
                return this._tempoEnvioField;
            }
            set {
                if ((this._tempoEnvioField.Equals(value) != true)) {
                    this._tempoEnvioField = value;
                    this.RaisePropertyChanged("_tempoEnvio");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
