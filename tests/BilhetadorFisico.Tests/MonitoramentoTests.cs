/*
 * Checks how `MonitorarImpressoras` opens and closes tickets (chamados) for printer alerts, by
 * comparing two records after each run. One is the service's `chamados.xml` in
 * `Ambiente.PastaServico`, which holds a serial and status attribute with the error as text. The
 * other is the local `chamadosAbertos.xml` under this instance's folder. `ChamadosNoServico` and
 * `ChamadosNoArquivo` both reduce each ticket to "serial:error", so one expected array can be
 * checked against either record.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BilhetadorFisico.BusinessLogics.Monitoramento;
using Xunit;

namespace BilhetadorFisico.Tests
{
    [Collection("Ambiente")]
    public class MonitoramentoTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder name.
        /// </summary>
        readonly string caminho = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The constructor runs before every test and removes the service record, so each test
        /// starts with no service tickets.
        /// </summary>
        public MonitoramentoTests() { File.Delete(Path.Combine(Ambiente.PastaServico, "chamados.xml")); }

        static string[] ChamadosNoServico(string status)
        {
            string arquivo = Path.Combine(Ambiente.PastaServico, "chamados.xml");
            // A missing file gives an empty array rather than an error, which is the state before
            // any ticket exists.
            return !File.Exists(arquivo) ? new string[0] : XElement.Load(arquivo).Elements("Chamado")
                .Where(c => (string)c.Attribute("status") == status).Select(c => c.Attribute("serial").Value + ":" + c.Value).ToArray();
        }

        string[] ChamadosNoArquivo()
        {
            return XElement.Parse(File.ReadAllText(caminho + @"\chamadosAbertos.xml")).Elements("Chamado").Select(c => c.Element("impressora_serial").Value + ":" + c.Element("Erro").Value).ToArray();
        }

        [Fact]
        public void Chamado_aberto_para_alerta_de_papel_e_fechado_quando_o_alerta_some()
        {
            // By default only the paper alert opens a ticket. The printer also reports "Cyan
            // Cartridge Low", as the `SoPapel=false` test shows.
            new MonitoramentoBL().MonitorarImpressoras(caminho);
            Assert.Equal(new[] { "7527LXK0011:Tray 1 Empty" }, ChamadosNoServico("aberto"));
            Assert.Equal(new[] { "7527LXK0011:Tray 1 Empty" }, ChamadosNoArquivo());

            // A second run while the alert is still present must not open a duplicate ticket.
            new MonitoramentoBL().MonitorarImpressoras(caminho);
            Assert.Single(ChamadosNoServico("aberto"));

            // For the duration of the `using` block, the printer data has the paper alert text
            // replaced by the cartridge alert. The paper ticket is then finalised on the service
            // and dropped from the local file.
            using (Ambiente.TrocarDados("lexmark/public.snmprec", "|4|Tray 1 Empty", "|4|Cyan Cartridge Low"))
                new MonitoramentoBL().MonitorarImpressoras(caminho);
            Assert.Empty(ChamadosNoServico("aberto"));
            Assert.Equal(new[] { "7527LXK0011:Tray 1 Empty" }, ChamadosNoServico("finalizado"));
            Assert.Empty(ChamadosNoArquivo());
        }

        [Fact]
        public void Sem_SoPapel_todo_alerta_abre_chamado()
        {
            // With `SoPapel` off, both alerts open tickets, in the order the printer reports them.
            Ambiente.ComConfiguracao(new[] { "SoPapel=false" }, () => new MonitoramentoBL().MonitorarImpressoras((string)Ambiente.Arg), caminho);
            Assert.Equal(new[] { "7527LXK0011:Tray 1 Empty", "7527LXK0011:Cyan Cartridge Low" }, ChamadosNoServico("aberto"));
        }

        [Fact]
        public void Chamado_fica_no_arquivo_quando_o_servico_diz_que_nao_o_fechou()
        {
            // The local file is seeded with a "Tray 2 Low" ticket that the service has no open
            // record of.
            new XElement("Chamados", new XElement("Chamado", new XElement("impressora_IP", "127.0.0.11"), new XElement("impressora_serial", "7527LXK0011"),
                new XElement("Erro", "Tray 2 Low"), new XElement("OID", ""), new XElement("dtVerificado", DateTime.Now))).Save(caminho + @"\chamadosAbertos.xml");

            new MonitoramentoBL().MonitorarImpressoras(caminho);

            // The seeded ticket stays ahead of the newly opened one.
            Assert.Equal(new[] { "7527LXK0011:Tray 2 Low", "7527LXK0011:Tray 1 Empty" }, ChamadosNoArquivo());
        }

        [Fact]
        public void Chamado_de_impressora_que_nao_responde_e_os_seguintes_a_uma_entrada_ruim_ficam_abertos()
        {
            new XElement("Chamados", new XElement("Chamado", new XAttribute("serial", "SEM0019"), new XAttribute("status", "aberto"), "Tray 2 Low")).Save(Path.Combine(Ambiente.PastaServico, "chamados.xml"));
            new XElement("Chamados",
                new XElement("Chamado", new XElement("impressora_IP", "127.0.0.11"), new XElement("impressora_serial", "7527LXK0011"), new XElement("Erro", "Tray 2 Empty")),
                new XElement("Chamado", new XElement("impressora_IP", "127.0.0.19"), new XElement("impressora_serial", "SEM0019"),
                    new XElement("Erro", "Tray 2 Low"), new XElement("OID", ""), new XElement("dtVerificado", DateTime.Now))).Save(caminho + @"\chamadosAbertos.xml");

            new MonitoramentoBL().MonitorarImpressoras(caminho);

            // The incomplete "Tray 2 Empty" entry is gone, SEM0019 is kept in both records, and
            // the current paper alert is added after it.
            Assert.Equal(new[] { "SEM0019:Tray 2 Low", "7527LXK0011:Tray 1 Empty" }, ChamadosNoArquivo());
            Assert.Equal(new[] { "SEM0019:Tray 2 Low", "7527LXK0011:Tray 1 Empty" }, ChamadosNoServico("aberto"));
        }
    }
}
