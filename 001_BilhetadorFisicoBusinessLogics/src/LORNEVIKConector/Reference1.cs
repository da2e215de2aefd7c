namespace BilhetadorFisico.BusinessLogics.LORNEVIKConector {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WriteBinarFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteBinarFile", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequestBody Body;
        
        public WriteBinarFileRequest() {
        }
        
        public WriteBinarFileRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class WriteBinarFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] arquivo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string fileName;
        
        public WriteBinarFileRequestBody() {
        }
        
        public WriteBinarFileRequestBody(byte[] arquivo, string fileName) {
            this.arquivo = arquivo;
            this.fileName = fileName;
        }
    }
}
