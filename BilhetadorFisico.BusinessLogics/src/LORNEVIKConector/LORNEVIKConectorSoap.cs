namespace BilhetadorFisico.BusinessLogics.LORNEVIKConector {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LORNEVIKConector.LORNEVIKConectorSoap")]
    public interface LORNEVIKConectorSoap {
        
        // CODEGEN: Generating message contract since message WriteBinarFileRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteBinarFile", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse WriteBinarFile(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteBinarFile", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileResponse> WriteBinarFileAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.WriteBinarFileRequest request);
        
        // CODEGEN: Generating message contract since message ReadBinaryFileRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReadBinaryFile", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse ReadBinaryFile(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReadBinaryFile", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileResponse> ReadBinaryFileAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ReadBinaryFileRequest request);
        
        // CODEGEN: Generating message contract since message ListarImpressorasRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarImpressoras", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse ListarImpressoras(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarImpressoras", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasResponse> ListarImpressorasAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasRequest request);
        
        // CODEGEN: Generating message contract since message ListarImpressorasTonnerRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarImpressorasTonner", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse ListarImpressorasTonner(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarImpressorasTonner", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerResponse> ListarImpressorasTonnerAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarImpressorasTonnerRequest request);
        
        // CODEGEN: Generating message contract since message UltrapassouCotaRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCota", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse UltrapassouCota(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCota", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaResponse> UltrapassouCotaAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaRequest request);
        
        // CODEGEN: Generating message contract since message UltrapassouCotaUsuarioRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCotaUsuario", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse UltrapassouCotaUsuario(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCotaUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioResponse> UltrapassouCotaUsuarioAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioRequest request);
        
        // CODEGEN: Generating message contract since message UltrapassouCotaUsuarioQtdeRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCotaUsuarioQtde", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse UltrapassouCotaUsuarioQtde(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UltrapassouCotaUsuarioQtde", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeResponse> UltrapassouCotaUsuarioQtdeAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.UltrapassouCotaUsuarioQtdeRequest request);
        
        // CODEGEN: Generating message contract since message ObterCotaUsuarioQtdeRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterCotaUsuarioQtde", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse ObterCotaUsuarioQtde(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterCotaUsuarioQtde", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeResponse> ObterCotaUsuarioQtdeAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterCotaUsuarioQtdeRequest request);
        
        // CODEGEN: Generating message contract since message EnviarEmailCotaRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarEmailCota", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse EnviarEmailCota(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarEmailCota", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaResponse> EnviarEmailCotaAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarEmailCotaRequest request);
        
        // CODEGEN: Generating message contract since message ObterUsuarioRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterUsuario", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse ObterUsuario(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioResponse> ObterUsuarioAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterUsuarioRequest request);
        
        // CODEGEN: Generating message contract since message ListarChamadosRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarChamados", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse ListarChamados(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarChamados", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosResponse> ListarChamadosAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarChamadosRequest request);
        
        // CODEGEN: Generating message contract since message ListarHistoricoChamadosRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarHistoricoChamados", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse ListarHistoricoChamados(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarHistoricoChamados", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosResponse> ListarHistoricoChamadosAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarHistoricoChamadosRequest request);
        
        // CODEGEN: Generating message contract since message AdicionarhistoricoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Adicionarhistorico", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse Adicionarhistorico(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Adicionarhistorico", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoResponse> AdicionarhistoricoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AdicionarhistoricoRequest request);
        
        // CODEGEN: Generating message contract since message AtualizarChamadoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AtualizarChamado", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse AtualizarChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AtualizarChamado", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoResponse> AtualizarChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AtualizarChamadoRequest request);
        
        // CODEGEN: Generating message contract since message ObterConsumiveisRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterConsumiveis", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse ObterConsumiveis(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterConsumiveis", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisResponse> ObterConsumiveisAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterConsumiveisRequest request);
        
        // CODEGEN: Generating message contract since message AbrirChamadoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AbrirChamado", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse AbrirChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AbrirChamado", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoResponse> AbrirChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.AbrirChamadoRequest request);
        
        // CODEGEN: Generating message contract since message SolicitarSuprimentoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SolicitarSuprimento", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse SolicitarSuprimento(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SolicitarSuprimento", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoResponse> SolicitarSuprimentoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.SolicitarSuprimentoRequest request);
        
        // CODEGEN: Generating message contract since message StatusSolicitacaoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/StatusSolicitacao", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse StatusSolicitacao(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/StatusSolicitacao", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoResponse> StatusSolicitacaoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.StatusSolicitacaoRequest request);
        
        // CODEGEN: Generating message contract since message ListarTodasImpressorasRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarTodasImpressoras", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse ListarTodasImpressoras(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ListarTodasImpressoras", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasResponse> ListarTodasImpressorasAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ListarTodasImpressorasRequest request);
        
        // CODEGEN: Generating message contract since message FinalizarChamadoRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FinalizarChamado", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse FinalizarChamado(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FinalizarChamado", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoResponse> FinalizarChamadoAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.FinalizarChamadoRequest request);
        
        // CODEGEN: Generating message contract since message ObterBilhetadorRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterBilhetador", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse ObterBilhetador(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterBilhetador", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorResponse> ObterBilhetadorAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.ObterBilhetadorRequest request);
        
        // CODEGEN: Generating message contract since message EnviarLogRequest does not have any body members.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarLog", ReplyAction="*")]
        BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse EnviarLog(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarLog", ReplyAction="*")]
        System.Threading.Tasks.Task<BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogResponse> EnviarLogAsync(BilhetadorFisico.BusinessLogics.LORNEVIKConector.EnviarLogRequest request);
    }
}
