/*
 * Exercises business classes that talk to the service: writing settings to the configuration file,
 * the send flag, print quotas, printer and scanner lists, and log delivery. Most cases are run a
 * second time with `Ambiente.ServicoFora`, so the expected fallback is checked as well: defaults,
 * empty lists with an error text, or local storage. When a value has to leave a `ComConfiguracao`
 * action, the test stores it in `Ambiente.Ret` and casts what `ComConfiguracao` returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BilhetadorFisico.BusinessLogics.Bilhetagem;
using BilhetadorFisico.BusinessLogics.Equipamentos;
using BilhetadorFisico.BusinessLogics.Monitoramento;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.BusinessLogics.Server;
using Xunit;

namespace BilhetadorFisico.Tests
{
    [Collection("Ambiente")]
    public class ServicoTests
    {
        [Fact]
        public void AtualizaBilhetador_e_AtualizarConfig_gravam_no_arquivo_de_configuracao()
        {
            // Inside the action, the AppDomain's "config" data gives the path of the configuration
            // file in use, so the file can be read after the call.
            string config = (string)Ambiente.ComConfiguracao(new[] { "idBilhetador=1", "BilhetadorId=7" }, () =>
            {
                new MonitoramentoBL().AtualizaBilhetador();
                new MonitoramentoBL().AtualizarConfig("SoPapel", "false");
                Ambiente.Ret = AppDomain.CurrentDomain.GetData("config");
            });
            var valores = XElement.Load(config).Element("appSettings").Elements("add").ToDictionary(a => (string)a.Attribute("key"), a => (string)a.Attribute("value"));
            // `AtualizaBilhetador` writes "False" and "30" as values. `AtualizarConfig` stores its
            // value exactly as given, lowercase included.
            Assert.Equal("False", valores["EnviaDados"]);
            Assert.Equal("30", valores["IntervaloEnvio"]);
            Assert.Equal("false", valores["SoPapel"]);
        }

        [Fact]
        public void EnviarDados_segue_o_servico_e_e_verdadeiro_sem_ele()
        {
            // With the service up, `EnviarDados(1)` answers false. Without the service, it falls
            // back to true.
            Assert.False(new BilhetagemFisicaBL().EnviarDados(1));
            Assert.True((bool)Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () => Ambiente.Ret = new BilhetagemFisicaBL().EnviarDados(1)));
        }

        [Fact]
        public void Cotas_por_porta_e_por_usuario()
        {
            var impressoraBL = new ImpressoraBL();
            // Port quotas are looked up by a key made of "IP_" plus the address. User quotas are
            // looked up by user name.
            Assert.True(impressoraBL.UltrapassouCota(1, "IP_127.0.0.11"));
            Assert.False(impressoraBL.UltrapassouCota(1, "IP_127.0.0.12"));
            Assert.True(impressoraBL.UltrapassouCotaUser(1, "ana"));
            Assert.False(impressoraBL.UltrapassouCotaUser(1, "bruno"));
        }

        [Fact]
        public void Cota_sem_servico_e_falsa_e_o_erro_vai_para_o_log()
        {
            // The log is deleted first, so the first `Log` element in it comes from this failure
            // and names the failing method as its `EVENTO`.
            string log = AppDomain.CurrentDomain.BaseDirectory + "\\LogEventos.xml";
            File.Delete(log);
            Assert.False((bool)Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () => Ambiente.Ret = new ImpressoraBL().UltrapassouCotaUser(1, "ana")));
            Assert.Equal("UltrapassouCotaUser", (string)XElement.Parse(File.ReadAllText(log)).Element("Log").Element("EVENTO"));
        }

        [Fact]
        public void Listas_de_impressoras_do_servico()
        {
            string erro;
            var impressoraBL = new ImpressoraBL();
            var lista = impressoraBL.ObterListaDeImpressorasDoArquivo("", 1, out erro);
            Assert.Equal("", erro);
            Assert.Equal(new[] { "127.0.0.11", "127.0.0.12", "127.0.0.13", "127.0.0.12" }, lista.Select(i => i.impressora_IP));
            Assert.Equal(new[] { "101:Fusor", "102:Kit de manutencao" }, lista[0].consumiveis.Select(c => c._idConsumivel + ":" + c._ChaveDeBusca));
            // All three list methods must yield the same printers in the same order.
            Assert.Equal(lista.Select(i => i.impressora_serial), impressoraBL.ObterListaDeImpressoras(1, out erro).Select(i => i.impressora_serial));
            Assert.Equal(lista.Select(i => i.impressora_color), impressoraBL.ObterListaDeImpressorasDoArquivoTonner("", 1).Select(i => i.impressora_color));
            // The scanner list has the same four entries as the printer list.
            Assert.Equal(4, new ScannerBL(1).CarregarListas(1, out erro).Count);
        }

        [Fact]
        public void Listas_sem_servico_vem_vazias_com_o_erro()
        {
            var erro = (string)Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () =>
            {
                string e;
                Assert.Empty(new ImpressoraBL().ObterListaDeImpressoras(1, out e));
                Assert.Empty(new ImpressoraBL().ObterListaDeImpressorasDoArquivoTonner("", 1));
                Ambiente.Ret = e;
            });
            // The lists come back empty rather than null, and the error keeps a fixed prefix
            // followed by the detail.
            Assert.StartsWith("Erro ao buscar informações das impressoras:", erro);
        }

        [Fact]
        public void EnviarLog_chega_ao_servico()
        {
            Assert.True(new LogBL().EnviarLog(1, "impressora sem papel", "Teste", Path.GetTempPath()));
            // The service log holds the event and message separated by a tab.
            Assert.Contains("Teste\timpressora sem papel", File.ReadAllText(Path.Combine(Ambiente.PastaServico, "log.txt")));
        }

        [Fact]
        public void EnviarLog_sem_servico_guarda_as_ultimas_24_horas_em_LogEventos()
        {
            string caminho = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(caminho);
            // One entry is two days old and the other two hours old, which puts them on either
            // side of the 24-hour cutoff.
            new XElement("Logs",
                new XElement("Log", new XElement("LOG", "antigo"), new XElement("EVENTO", "E"), new XElement("dtVerificado", DateTime.Now.AddDays(-2))),
                new XElement("Log", new XElement("LOG", "recente"), new XElement("EVENTO", "E"), new XElement("dtVerificado", DateTime.Now.AddHours(-2)))).Save(caminho + "\\LogEventos.xml");

            // Even without the service, `EnviarLog` reports true and keeps the entry in the folder
            // passed to it.
            Assert.True((bool)Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () => Ambiente.Ret = new LogBL().EnviarLog(1, "novo", "E", (string)Ambiente.Arg), caminho));

            // The entry older than 24 hours is dropped, the recent one kept, and the new one
            // appended last.
            Assert.Equal(new[] { "recente", "novo" }, XElement.Parse(File.ReadAllText(caminho + "\\LogEventos.xml")).Elements("Log").Select(l => (string)l.Element("LOG")));
        }
    }
}
