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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WriteBinarFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteBinarFileResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponseBody Body;
        
        public WriteBinarFileResponse() {
        }
        
        public WriteBinarFileResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class WriteBinarFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string WriteBinarFileResult;
        
        public WriteBinarFileResponseBody() {
        }
        
        public WriteBinarFileResponseBody(string WriteBinarFileResult) {
            this.WriteBinarFileResult = WriteBinarFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReadBinaryFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadBinaryFile", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequestBody Body;
        
        public ReadBinaryFileRequest() {
        }
        
        public ReadBinaryFileRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ReadBinaryFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string path;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string fileName;
        
        public ReadBinaryFileRequestBody() {
        }
        
        public ReadBinaryFileRequestBody(string path, string fileName) {
            this.path = path;
            this.fileName = fileName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReadBinaryFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadBinaryFileResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponseBody Body;
        
        public ReadBinaryFileResponse() {
        }
        
        public ReadBinaryFileResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ReadBinaryFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] ReadBinaryFileResult;
        
        public ReadBinaryFileResponseBody() {
        }
        
        public ReadBinaryFileResponseBody(byte[] ReadBinaryFileResult) {
            this.ReadBinaryFileResult = ReadBinaryFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarImpressorasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarImpressoras", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequestBody Body;
        
        public ListarImpressorasRequest() {
        }
        
        public ListarImpressorasRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarImpressorasRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        public ListarImpressorasRequestBody() {
        }
        
        public ListarImpressorasRequestBody(int idBilhetador) {
            this.idBilhetador = idBilhetador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarImpressorasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarImpressorasResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponseBody Body;
        
        public ListarImpressorasResponse() {
        }
        
        public ListarImpressorasResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarImpressorasResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressorasResult;
        
        public ListarImpressorasResponseBody() {
        }
        
        public ListarImpressorasResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressorasResult) {
            this.ListarImpressorasResult = ListarImpressorasResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarImpressorasTonnerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarImpressorasTonner", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequestBody Body;
        
        public ListarImpressorasTonnerRequest() {
        }
        
        public ListarImpressorasTonnerRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarImpressorasTonnerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        public ListarImpressorasTonnerRequestBody() {
        }
        
        public ListarImpressorasTonnerRequestBody(int idBilhetador) {
            this.idBilhetador = idBilhetador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarImpressorasTonnerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarImpressorasTonnerResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponseBody Body;
        
        public ListarImpressorasTonnerResponse() {
        }
        
        public ListarImpressorasTonnerResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarImpressorasTonnerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressorasTonnerResult;
        
        public ListarImpressorasTonnerResponseBody() {
        }
        
        public ListarImpressorasTonnerResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressorasTonnerResult) {
            this.ListarImpressorasTonnerResult = ListarImpressorasTonnerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCota", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequestBody Body;
        
        public UltrapassouCotaRequest() {
        }
        
        public UltrapassouCotaRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string portName;
        
        public UltrapassouCotaRequestBody() {
        }
        
        public UltrapassouCotaRequestBody(int idBilhetador, string portName) {
            this.idBilhetador = idBilhetador;
            this.portName = portName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCotaResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponseBody Body;
        
        public UltrapassouCotaResponse() {
        }
        
        public UltrapassouCotaResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool UltrapassouCotaResult;
        
        public UltrapassouCotaResponseBody() {
        }
        
        public UltrapassouCotaResponseBody(bool UltrapassouCotaResult) {
            this.UltrapassouCotaResult = UltrapassouCotaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaUsuarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCotaUsuario", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequestBody Body;
        
        public UltrapassouCotaUsuarioRequest() {
        }
        
        public UltrapassouCotaUsuarioRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaUsuarioRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string User;
        
        public UltrapassouCotaUsuarioRequestBody() {
        }
        
        public UltrapassouCotaUsuarioRequestBody(int idBilhetador, string User) {
            this.idBilhetador = idBilhetador;
            this.User = User;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaUsuarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCotaUsuarioResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponseBody Body;
        
        public UltrapassouCotaUsuarioResponse() {
        }
        
        public UltrapassouCotaUsuarioResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaUsuarioResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool UltrapassouCotaUsuarioResult;
        
        public UltrapassouCotaUsuarioResponseBody() {
        }
        
        public UltrapassouCotaUsuarioResponseBody(bool UltrapassouCotaUsuarioResult) {
            this.UltrapassouCotaUsuarioResult = UltrapassouCotaUsuarioResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaUsuarioQtdeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCotaUsuarioQtde", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequestBody Body;
        
        public UltrapassouCotaUsuarioQtdeRequest() {
        }
        
        public UltrapassouCotaUsuarioQtdeRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaUsuarioQtdeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string User;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int qtdePaginas;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int idTipo;
        
        public UltrapassouCotaUsuarioQtdeRequestBody() {
        }
        
        public UltrapassouCotaUsuarioQtdeRequestBody(int idBilhetador, string User, int qtdePaginas, int idTipo) {
            this.idBilhetador = idBilhetador;
            this.User = User;
            this.qtdePaginas = qtdePaginas;
            this.idTipo = idTipo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UltrapassouCotaUsuarioQtdeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UltrapassouCotaUsuarioQtdeResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponseBody Body;
        
        public UltrapassouCotaUsuarioQtdeResponse() {
        }
        
        public UltrapassouCotaUsuarioQtdeResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UltrapassouCotaUsuarioQtdeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool UltrapassouCotaUsuarioQtdeResult;
        
        public UltrapassouCotaUsuarioQtdeResponseBody() {
        }
        
        public UltrapassouCotaUsuarioQtdeResponseBody(bool UltrapassouCotaUsuarioQtdeResult) {
            this.UltrapassouCotaUsuarioQtdeResult = UltrapassouCotaUsuarioQtdeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterCotaUsuarioQtdeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterCotaUsuarioQtde", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequestBody Body;
        
        public ObterCotaUsuarioQtdeRequest() {
        }
        
        public ObterCotaUsuarioQtdeRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterCotaUsuarioQtdeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string User;
        
        public ObterCotaUsuarioQtdeRequestBody() {
        }
        
        public ObterCotaUsuarioQtdeRequestBody(int idBilhetador, string User) {
            this.idBilhetador = idBilhetador;
            this.User = User;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterCotaUsuarioQtdeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterCotaUsuarioQtdeResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponseBody Body;
        
        public ObterCotaUsuarioQtdeResponse() {
        }
        
        public ObterCotaUsuarioQtdeResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterCotaUsuarioQtdeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.COTA_USER ObterCotaUsuarioQtdeResult;
        
        public ObterCotaUsuarioQtdeResponseBody() {
        }
        
        public ObterCotaUsuarioQtdeResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.COTA_USER ObterCotaUsuarioQtdeResult) {
            this.ObterCotaUsuarioQtdeResult = ObterCotaUsuarioQtdeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarEmailCotaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarEmailCota", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequestBody Body;
        
        public EnviarEmailCotaRequest() {
        }
        
        public EnviarEmailCotaRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EnviarEmailCotaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string User;
        
        public EnviarEmailCotaRequestBody() {
        }
        
        public EnviarEmailCotaRequestBody(int idBilhetador, string User) {
            this.idBilhetador = idBilhetador;
            this.User = User;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarEmailCotaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarEmailCotaResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponseBody Body;
        
        public EnviarEmailCotaResponse() {
        }
        
        public EnviarEmailCotaResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EnviarEmailCotaResponseBody {
        
        public EnviarEmailCotaResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterUsuarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterUsuario", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequestBody Body;
        
        public ObterUsuarioRequest() {
        }
        
        public ObterUsuarioRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterUsuarioRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Login;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string senha;
        
        public ObterUsuarioRequestBody() {
        }
        
        public ObterUsuarioRequestBody(string Login, string senha) {
            this.Login = Login;
            this.senha = senha;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterUsuarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterUsuarioResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponseBody Body;
        
        public ObterUsuarioResponse() {
        }
        
        public ObterUsuarioResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterUsuarioResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ObterUsuarioResult;
        
        public ObterUsuarioResponseBody() {
        }
        
        public ObterUsuarioResponseBody(string ObterUsuarioResult) {
            this.ObterUsuarioResult = ObterUsuarioResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarChamadosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarChamados", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequestBody Body;
        
        public ListarChamadosRequest() {
        }
        
        public ListarChamadosRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarChamadosRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idUsuario;
        
        public ListarChamadosRequestBody() {
        }
        
        public ListarChamadosRequestBody(int idUsuario) {
            this.idUsuario = idUsuario;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarChamadosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarChamadosResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponseBody Body;
        
        public ListarChamadosResponse() {
        }
        
        public ListarChamadosResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarChamadosResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_WEB[] ListarChamadosResult;
        
        public ListarChamadosResponseBody() {
        }
        
        public ListarChamadosResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_WEB[] ListarChamadosResult) {
            this.ListarChamadosResult = ListarChamadosResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarHistoricoChamadosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarHistoricoChamados", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequestBody Body;
        
        public ListarHistoricoChamadosRequest() {
        }
        
        public ListarHistoricoChamadosRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarHistoricoChamadosRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idChamado;
        
        public ListarHistoricoChamadosRequestBody() {
        }
        
        public ListarHistoricoChamadosRequestBody(int idChamado) {
            this.idChamado = idChamado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarHistoricoChamadosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarHistoricoChamadosResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponseBody Body;
        
        public ListarHistoricoChamadosResponse() {
        }
        
        public ListarHistoricoChamadosResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarHistoricoChamadosResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_HISTORICO_WEB[] ListarHistoricoChamadosResult;
        
        public ListarHistoricoChamadosResponseBody() {
        }
        
        public ListarHistoricoChamadosResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_HISTORICO_WEB[] ListarHistoricoChamadosResult) {
            this.ListarHistoricoChamadosResult = ListarHistoricoChamadosResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AdicionarhistoricoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Adicionarhistorico", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequestBody Body;
        
        public AdicionarhistoricoRequest() {
        }
        
        public AdicionarhistoricoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AdicionarhistoricoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int Numerochamado;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao;
        
        public AdicionarhistoricoRequestBody() {
        }
        
        public AdicionarhistoricoRequestBody(int Numerochamado, string Descricao) {
            this.Numerochamado = Numerochamado;
            this.Descricao = Descricao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AdicionarhistoricoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AdicionarhistoricoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponseBody Body;
        
        public AdicionarhistoricoResponse() {
        }
        
        public AdicionarhistoricoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AdicionarhistoricoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool AdicionarhistoricoResult;
        
        public AdicionarhistoricoResponseBody() {
        }
        
        public AdicionarhistoricoResponseBody(bool AdicionarhistoricoResult) {
            this.AdicionarhistoricoResult = AdicionarhistoricoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AtualizarChamadoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AtualizarChamado", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequestBody Body;
        
        public AtualizarChamadoRequest() {
        }
        
        public AtualizarChamadoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AtualizarChamadoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idChamado;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idStatus;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int idUsuario;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string descricao;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<bool> solicitarPeca;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string pecas;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string IP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string serial;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Nullable<int> contadorGeral;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<int> contadorColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int Kilometragem;
        
        public AtualizarChamadoRequestBody() {
        }
        
        public AtualizarChamadoRequestBody(int idChamado, int idStatus, int idUsuario, string descricao, System.Nullable<bool> solicitarPeca, string pecas, string IP, string serial, System.Nullable<int> contadorGeral, System.Nullable<int> contadorColor, int Kilometragem) {
            this.idChamado = idChamado;
            this.idStatus = idStatus;
            this.idUsuario = idUsuario;
            this.descricao = descricao;
            this.solicitarPeca = solicitarPeca;
            this.pecas = pecas;
            this.IP = IP;
            this.serial = serial;
            this.contadorGeral = contadorGeral;
            this.contadorColor = contadorColor;
            this.Kilometragem = Kilometragem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AtualizarChamadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AtualizarChamadoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponseBody Body;
        
        public AtualizarChamadoResponse() {
        }
        
        public AtualizarChamadoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AtualizarChamadoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool AtualizarChamadoResult;
        
        public AtualizarChamadoResponseBody() {
        }
        
        public AtualizarChamadoResponseBody(bool AtualizarChamadoResult) {
            this.AtualizarChamadoResult = AtualizarChamadoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterConsumiveisRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterConsumiveis", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequestBody Body;
        
        public ObterConsumiveisRequest() {
        }
        
        public ObterConsumiveisRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterConsumiveisRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idEquipamento;
        
        public ObterConsumiveisRequestBody() {
        }
        
        public ObterConsumiveisRequestBody(int idEquipamento) {
            this.idEquipamento = idEquipamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterConsumiveisResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterConsumiveisResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponseBody Body;
        
        public ObterConsumiveisResponse() {
        }
        
        public ObterConsumiveisResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterConsumiveisResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CONSUMIVEL_CHAMADO[] ObterConsumiveisResult;
        
        public ObterConsumiveisResponseBody() {
        }
        
        public ObterConsumiveisResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.CONSUMIVEL_CHAMADO[] ObterConsumiveisResult) {
            this.ObterConsumiveisResult = ObterConsumiveisResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AbrirChamadoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AbrirChamado", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequestBody Body;
        
        public AbrirChamadoRequest() {
        }
        
        public AbrirChamadoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AbrirChamadoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idTipoChamado;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idUsuario;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string descricao;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int idProjeto;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string serial;
        
        public AbrirChamadoRequestBody() {
        }
        
        public AbrirChamadoRequestBody(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial) {
            this.idTipoChamado = idTipoChamado;
            this.idUsuario = idUsuario;
            this.descricao = descricao;
            this.idProjeto = idProjeto;
            this.serial = serial;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AbrirChamadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AbrirChamadoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponseBody Body;
        
        public AbrirChamadoResponse() {
        }
        
        public AbrirChamadoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AbrirChamadoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool AbrirChamadoResult;
        
        public AbrirChamadoResponseBody() {
        }
        
        public AbrirChamadoResponseBody(bool AbrirChamadoResult) {
            this.AbrirChamadoResult = AbrirChamadoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SolicitarSuprimentoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SolicitarSuprimento", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequestBody Body;
        
        public SolicitarSuprimentoRequest() {
        }
        
        public SolicitarSuprimentoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SolicitarSuprimentoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string serial;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string descricao;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int contador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string email;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string telefone;
        
        public SolicitarSuprimentoRequestBody() {
        }
        
        public SolicitarSuprimentoRequestBody(string serial, string descricao, int contador, string email, string telefone) {
            this.serial = serial;
            this.descricao = descricao;
            this.contador = contador;
            this.email = email;
            this.telefone = telefone;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SolicitarSuprimentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SolicitarSuprimentoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponseBody Body;
        
        public SolicitarSuprimentoResponse() {
        }
        
        public SolicitarSuprimentoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SolicitarSuprimentoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SolicitarSuprimentoResult;
        
        public SolicitarSuprimentoResponseBody() {
        }
        
        public SolicitarSuprimentoResponseBody(string SolicitarSuprimentoResult) {
            this.SolicitarSuprimentoResult = SolicitarSuprimentoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StatusSolicitacaoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StatusSolicitacao", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequestBody Body;
        
        public StatusSolicitacaoRequest() {
        }
        
        public StatusSolicitacaoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class StatusSolicitacaoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idSolicitacao;
        
        public StatusSolicitacaoRequestBody() {
        }
        
        public StatusSolicitacaoRequestBody(int idSolicitacao) {
            this.idSolicitacao = idSolicitacao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StatusSolicitacaoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StatusSolicitacaoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponseBody Body;
        
        public StatusSolicitacaoResponse() {
        }
        
        public StatusSolicitacaoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class StatusSolicitacaoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string StatusSolicitacaoResult;
        
        public StatusSolicitacaoResponseBody() {
        }
        
        public StatusSolicitacaoResponseBody(string StatusSolicitacaoResult) {
            this.StatusSolicitacaoResult = StatusSolicitacaoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarTodasImpressorasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarTodasImpressoras", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequestBody Body;
        
        public ListarTodasImpressorasRequest() {
        }
        
        public ListarTodasImpressorasRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarTodasImpressorasRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        public ListarTodasImpressorasRequestBody() {
        }
        
        public ListarTodasImpressorasRequestBody(int idBilhetador) {
            this.idBilhetador = idBilhetador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListarTodasImpressorasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListarTodasImpressorasResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponseBody Body;
        
        public ListarTodasImpressorasResponse() {
        }
        
        public ListarTodasImpressorasResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ListarTodasImpressorasResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarTodasImpressorasResult;
        
        public ListarTodasImpressorasResponseBody() {
        }
        
        public ListarTodasImpressorasResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarTodasImpressorasResult) {
            this.ListarTodasImpressorasResult = ListarTodasImpressorasResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FinalizarChamadoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FinalizarChamado", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequestBody Body;
        
        public FinalizarChamadoRequest() {
        }
        
        public FinalizarChamadoRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FinalizarChamadoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idTipoChamado;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idUsuario;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string descricao;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int idProjeto;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string serial;
        
        public FinalizarChamadoRequestBody() {
        }
        
        public FinalizarChamadoRequestBody(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial) {
            this.idTipoChamado = idTipoChamado;
            this.idUsuario = idUsuario;
            this.descricao = descricao;
            this.idProjeto = idProjeto;
            this.serial = serial;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FinalizarChamadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FinalizarChamadoResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponseBody Body;
        
        public FinalizarChamadoResponse() {
        }
        
        public FinalizarChamadoResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FinalizarChamadoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool FinalizarChamadoResult;
        
        public FinalizarChamadoResponseBody() {
        }
        
        public FinalizarChamadoResponseBody(bool FinalizarChamadoResult) {
            this.FinalizarChamadoResult = FinalizarChamadoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterBilhetadorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterBilhetador", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequestBody Body;
        
        public ObterBilhetadorRequest() {
        }
        
        public ObterBilhetadorRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterBilhetadorRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        public ObterBilhetadorRequestBody() {
        }
        
        public ObterBilhetadorRequestBody(int idBilhetador) {
            this.idBilhetador = idBilhetador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObterBilhetadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObterBilhetadorResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponseBody Body;
        
        public ObterBilhetadorResponse() {
        }
        
        public ObterBilhetadorResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ObterBilhetadorResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.BILHETADOR_WEB ObterBilhetadorResult;
        
        public ObterBilhetadorResponseBody() {
        }
        
        public ObterBilhetadorResponseBody(BilhetadorFisico.BusinessLogics.LORNEVIKConector.BILHETADOR_WEB ObterBilhetadorResult) {
            this.ObterBilhetadorResult = ObterBilhetadorResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarLogRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarLog", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequestBody Body;
        
        public EnviarLogRequest() {
        }
        
        public EnviarLogRequest(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EnviarLogRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idBilhetador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Log;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime dtEvento;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Evento;
        
        public EnviarLogRequestBody() {
        }
        
        public EnviarLogRequestBody(int idBilhetador, string Log, System.DateTime dtEvento, string Evento) {
            this.idBilhetador = idBilhetador;
            this.Log = Log;
            this.dtEvento = dtEvento;
            this.Evento = Evento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarLogResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarLogResponse", Namespace="http://tempuri.org/", Order=0)]
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponseBody Body;
        
        public EnviarLogResponse() {
        }
        
        public EnviarLogResponse(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EnviarLogResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool EnviarLogResult;
        
        public EnviarLogResponseBody() {
        }
        
        public EnviarLogResponseBody(bool EnviarLogResult) {
            this.EnviarLogResult = EnviarLogResult;
        }
    }
}
