namespace BilhetadorFisico.BusinessLogics.LORNEVIKConector {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LORNEVIKConectorSoapClient : System.ServiceModel.ClientBase<LORNEVIKConectorSoap>, LORNEVIKConectorSoap {
        public LORNEVIKConectorSoapClient() {
        }
        
        public LORNEVIKConectorSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LORNEVIKConectorSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LORNEVIKConectorSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LORNEVIKConectorSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.WriteBinarFile(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest request) {
            return base.Channel.WriteBinarFile(request);
        }

        public string WriteBinarFile(byte[] arquivo, string fileName)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequestBody();
            inValue.Body.arquivo = arquivo;
            inValue.Body.fileName = fileName;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).WriteBinarFile(inValue);
            return retVal.Body.WriteBinarFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.WriteBinarFileAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest request) {
            return base.Channel.WriteBinarFileAsync(request);
        }

        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse> WriteBinarFileAsync(byte[] arquivo, string fileName)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequestBody();
            inValue.Body.arquivo = arquivo;
            inValue.Body.fileName = fileName;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).WriteBinarFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ReadBinaryFile(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest request) {
            return base.Channel.ReadBinaryFile(request);
        }
        
        public byte[] ReadBinaryFile(string path, string fileName) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequestBody();
            inValue.Body.path = path;
            inValue.Body.fileName = fileName;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ReadBinaryFile(inValue);
            return retVal.Body.ReadBinaryFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ReadBinaryFileAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest request) {
            return base.Channel.ReadBinaryFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse> ReadBinaryFileAsync(string path, string fileName)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequestBody();
            inValue.Body.path = path;
            inValue.Body.fileName = fileName;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ReadBinaryFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarImpressoras(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest request) {
            return base.Channel.ListarImpressoras(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressoras(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarImpressoras(inValue);
            return retVal.Body.ListarImpressorasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarImpressorasAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest request) {
            return base.Channel.ListarImpressorasAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse> ListarImpressorasAsync(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarImpressorasAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarImpressorasTonner(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest request) {
            return base.Channel.ListarImpressorasTonner(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarImpressorasTonner(int idBilhetador) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarImpressorasTonner(inValue);
            return retVal.Body.ListarImpressorasTonnerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarImpressorasTonnerAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest request) {
            return base.Channel.ListarImpressorasTonnerAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse> ListarImpressorasTonnerAsync(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarImpressorasTonnerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCota(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest request) {
            return base.Channel.UltrapassouCota(request);
        }
        
        public bool UltrapassouCota(int idBilhetador, string portName)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.portName = portName;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCota(inValue);
            return retVal.Body.UltrapassouCotaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCotaAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest request) {
            return base.Channel.UltrapassouCotaAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse> UltrapassouCotaAsync(int idBilhetador, string portName)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.portName = portName;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCotaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCotaUsuario(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest request) {
            return base.Channel.UltrapassouCotaUsuario(request);
        }
        
        public bool UltrapassouCotaUsuario(int idBilhetador, string User)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCotaUsuario(inValue);
            return retVal.Body.UltrapassouCotaUsuarioResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCotaUsuarioAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest request) {
            return base.Channel.UltrapassouCotaUsuarioAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse> UltrapassouCotaUsuarioAsync(int idBilhetador, string User)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCotaUsuarioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCotaUsuarioQtde(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest request) {
            return base.Channel.UltrapassouCotaUsuarioQtde(request);
        }
        
        public bool UltrapassouCotaUsuarioQtde(int idBilhetador, string User, int qtdePaginas, int idTipo)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            inValue.Body.qtdePaginas = qtdePaginas;
            inValue.Body.idTipo = idTipo;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCotaUsuarioQtde(inValue);
            return retVal.Body.UltrapassouCotaUsuarioQtdeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.UltrapassouCotaUsuarioQtdeAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest request) {
            return base.Channel.UltrapassouCotaUsuarioQtdeAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse> UltrapassouCotaUsuarioQtdeAsync(int idBilhetador, string User, int qtdePaginas, int idTipo)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            inValue.Body.qtdePaginas = qtdePaginas;
            inValue.Body.idTipo = idTipo;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).UltrapassouCotaUsuarioQtdeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterCotaUsuarioQtde(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest request) {
            return base.Channel.ObterCotaUsuarioQtde(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.COTA_USER ObterCotaUsuarioQtde(int idBilhetador, string User) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterCotaUsuarioQtde(inValue);
            return retVal.Body.ObterCotaUsuarioQtdeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterCotaUsuarioQtdeAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest request) {
            return base.Channel.ObterCotaUsuarioQtdeAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse> ObterCotaUsuarioQtdeAsync(int idBilhetador, string User)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterCotaUsuarioQtdeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.EnviarEmailCota(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest request) {
            return base.Channel.EnviarEmailCota(request);
        }
        
        public void EnviarEmailCota(int idBilhetador, string User)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).EnviarEmailCota(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.EnviarEmailCotaAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest request) {
            return base.Channel.EnviarEmailCotaAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse> EnviarEmailCotaAsync(int idBilhetador, string User)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.User = User;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).EnviarEmailCotaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterUsuario(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest request) {
            return base.Channel.ObterUsuario(request);
        }
        
        public string ObterUsuario(string Login, string senha) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequestBody();
            inValue.Body.Login = Login;
            inValue.Body.senha = senha;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterUsuario(inValue);
            return retVal.Body.ObterUsuarioResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterUsuarioAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest request) {
            return base.Channel.ObterUsuarioAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse> ObterUsuarioAsync(string Login, string senha)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequestBody();
            inValue.Body.Login = Login;
            inValue.Body.senha = senha;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterUsuarioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarChamados(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest request) {
            return base.Channel.ListarChamados(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_WEB[] ListarChamados(int idUsuario) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequestBody();
            inValue.Body.idUsuario = idUsuario;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarChamados(inValue);
            return retVal.Body.ListarChamadosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarChamadosAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest request) {
            return base.Channel.ListarChamadosAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse> ListarChamadosAsync(int idUsuario)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequestBody();
            inValue.Body.idUsuario = idUsuario;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarChamadosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarHistoricoChamados(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest request) {
            return base.Channel.ListarHistoricoChamados(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CHAMADO_HISTORICO_WEB[] ListarHistoricoChamados(int idChamado) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequestBody();
            inValue.Body.idChamado = idChamado;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarHistoricoChamados(inValue);
            return retVal.Body.ListarHistoricoChamadosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarHistoricoChamadosAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest request) {
            return base.Channel.ListarHistoricoChamadosAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse> ListarHistoricoChamadosAsync(int idChamado)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequestBody();
            inValue.Body.idChamado = idChamado;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarHistoricoChamadosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.Adicionarhistorico(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest request) {
            return base.Channel.Adicionarhistorico(request);
        }
        
        public bool Adicionarhistorico(int Numerochamado, string Descricao)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequestBody();
            inValue.Body.Numerochamado = Numerochamado;
            inValue.Body.Descricao = Descricao;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).Adicionarhistorico(inValue);
            return retVal.Body.AdicionarhistoricoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.AdicionarhistoricoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest request) {
            return base.Channel.AdicionarhistoricoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse> AdicionarhistoricoAsync(int Numerochamado, string Descricao)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequestBody();
            inValue.Body.Numerochamado = Numerochamado;
            inValue.Body.Descricao = Descricao;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).AdicionarhistoricoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.AtualizarChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest request) {
            return base.Channel.AtualizarChamado(request);
        }
        
        public bool AtualizarChamado(int idChamado, int idStatus, int idUsuario, string descricao, System.Nullable<bool> solicitarPeca, string pecas, string IP, string serial, System.Nullable<int> contadorGeral, System.Nullable<int> contadorColor, int Kilometragem)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequestBody();
            inValue.Body.idChamado = idChamado;
            inValue.Body.idStatus = idStatus;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.solicitarPeca = solicitarPeca;
            inValue.Body.pecas = pecas;
            inValue.Body.IP = IP;
            inValue.Body.serial = serial;
            inValue.Body.contadorGeral = contadorGeral;
            inValue.Body.contadorColor = contadorColor;
            inValue.Body.Kilometragem = Kilometragem;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).AtualizarChamado(inValue);
            return retVal.Body.AtualizarChamadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.AtualizarChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest request) {
            return base.Channel.AtualizarChamadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse> AtualizarChamadoAsync(int idChamado, int idStatus, int idUsuario, string descricao, System.Nullable<bool> solicitarPeca, string pecas, string IP, string serial, System.Nullable<int> contadorGeral, System.Nullable<int> contadorColor, int Kilometragem)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequestBody();
            inValue.Body.idChamado = idChamado;
            inValue.Body.idStatus = idStatus;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.solicitarPeca = solicitarPeca;
            inValue.Body.pecas = pecas;
            inValue.Body.IP = IP;
            inValue.Body.serial = serial;
            inValue.Body.contadorGeral = contadorGeral;
            inValue.Body.contadorColor = contadorColor;
            inValue.Body.Kilometragem = Kilometragem;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).AtualizarChamadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterConsumiveis(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest request) {
            return base.Channel.ObterConsumiveis(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.CONSUMIVEL_CHAMADO[] ObterConsumiveis(int idEquipamento) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequestBody();
            inValue.Body.idEquipamento = idEquipamento;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterConsumiveis(inValue);
            return retVal.Body.ObterConsumiveisResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterConsumiveisAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest request) {
            return base.Channel.ObterConsumiveisAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse> ObterConsumiveisAsync(int idEquipamento)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequestBody();
            inValue.Body.idEquipamento = idEquipamento;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterConsumiveisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.AbrirChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest request) {
            return base.Channel.AbrirChamado(request);
        }
        
        public bool AbrirChamado(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequestBody();
            inValue.Body.idTipoChamado = idTipoChamado;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.idProjeto = idProjeto;
            inValue.Body.serial = serial;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).AbrirChamado(inValue);
            return retVal.Body.AbrirChamadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.AbrirChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest request) {
            return base.Channel.AbrirChamadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse> AbrirChamadoAsync(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequestBody();
            inValue.Body.idTipoChamado = idTipoChamado;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.idProjeto = idProjeto;
            inValue.Body.serial = serial;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).AbrirChamadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.SolicitarSuprimento(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest request) {
            return base.Channel.SolicitarSuprimento(request);
        }
        
        public string SolicitarSuprimento(string serial, string descricao, int contador, string email, string telefone)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.descricao = descricao;
            inValue.Body.contador = contador;
            inValue.Body.email = email;
            inValue.Body.telefone = telefone;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).SolicitarSuprimento(inValue);
            return retVal.Body.SolicitarSuprimentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.SolicitarSuprimentoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest request) {
            return base.Channel.SolicitarSuprimentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse> SolicitarSuprimentoAsync(string serial, string descricao, int contador, string email, string telefone)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.descricao = descricao;
            inValue.Body.contador = contador;
            inValue.Body.email = email;
            inValue.Body.telefone = telefone;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).SolicitarSuprimentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.StatusSolicitacao(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest request) {
            return base.Channel.StatusSolicitacao(request);
        }
        
        public string StatusSolicitacao(int idSolicitacao) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequestBody();
            inValue.Body.idSolicitacao = idSolicitacao;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).StatusSolicitacao(inValue);
            return retVal.Body.StatusSolicitacaoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.StatusSolicitacaoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest request) {
            return base.Channel.StatusSolicitacaoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse> StatusSolicitacaoAsync(int idSolicitacao)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequestBody();
            inValue.Body.idSolicitacao = idSolicitacao;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).StatusSolicitacaoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarTodasImpressoras(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest request) {
            return base.Channel.ListarTodasImpressoras(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.IMPRESSORA_WEB[] ListarTodasImpressoras(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarTodasImpressoras(inValue);
            return retVal.Body.ListarTodasImpressorasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ListarTodasImpressorasAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest request) {
            return base.Channel.ListarTodasImpressorasAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse> ListarTodasImpressorasAsync(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ListarTodasImpressorasAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.FinalizarChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest request) {
            return base.Channel.FinalizarChamado(request);
        }
        
        public bool FinalizarChamado(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequestBody();
            inValue.Body.idTipoChamado = idTipoChamado;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.idProjeto = idProjeto;
            inValue.Body.serial = serial;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).FinalizarChamado(inValue);
            return retVal.Body.FinalizarChamadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.FinalizarChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest request) {
            return base.Channel.FinalizarChamadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse> FinalizarChamadoAsync(int idTipoChamado, int idUsuario, string descricao, int idProjeto, string serial)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequestBody();
            inValue.Body.idTipoChamado = idTipoChamado;
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.descricao = descricao;
            inValue.Body.idProjeto = idProjeto;
            inValue.Body.serial = serial;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).FinalizarChamadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterBilhetador(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest request) {
            return base.Channel.ObterBilhetador(request);
        }
        
        public BilhetadorFisico.BusinessLogics.LORNEVIKConector.BILHETADOR_WEB ObterBilhetador(int idBilhetador) {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterBilhetador(inValue);
            return retVal.Body.ObterBilhetadorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.ObterBilhetadorAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest request) {
            return base.Channel.ObterBilhetadorAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse> ObterBilhetadorAsync(int idBilhetador)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).ObterBilhetadorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.EnviarLog(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest request) {
            return base.Channel.EnviarLog(request);
        }
        
        public bool EnviarLog(int idBilhetador, string Log, System.DateTime dtEvento, string Evento)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.Log = Log;
            inValue.Body.dtEvento = dtEvento;
            inValue.Body.Evento = Evento;
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse retVal = ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).EnviarLog(inValue);
            return retVal.Body.EnviarLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse> BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap.EnviarLogAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest request) {
            return base.Channel.EnviarLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse> EnviarLogAsync(int idBilhetador, string Log, System.DateTime dtEvento, string Evento)
        {
            BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest inValue = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest();
            inValue.Body = new BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequestBody();
            inValue.Body.idBilhetador = idBilhetador;
            inValue.Body.Log = Log;
            inValue.Body.dtEvento = dtEvento;
            inValue.Body.Evento = Evento;
            return ((BilhetadorFisico.BusinessLogics.LORNEVIKConector.LORNEVIKConectorSoap)(this)).EnviarLogAsync(inValue);
        }
    }
}
