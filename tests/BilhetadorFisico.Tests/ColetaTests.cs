using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BilhetadorFisico.BusinessLogics.Bilhetagem;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Equipamentos;
using Xunit;

namespace BilhetadorFisico.Tests
{
    [Collection("Ambiente")]
    public class ColetaTests
    {
        static readonly string Relatorio = Environment.MachineName + "_2";

        static XElement UltimoRelatorio(string prefixo)
        {
            return XElement.Parse(File.ReadAllText(Ambiente.Recebidos(prefixo).OrderBy(f => f).Last()));
        }

        static Dictionary<string, int> Contadores(XElement relatorio, int id)
        {
            return relatorio.Descendants("Impressora").Single(i => (int)i.Element("ID") == id)
                .Descendants("Contador").ToDictionary(c => (string)c.Element("TipoContador"), c => (int)c.Element("Posicao"));
        }

        [Fact]
        public void Coleta_envia_relatorio_com_contadores_e_toner_das_tres_impressoras()
        {
            Ambiente.LimparRecebidos(Relatorio);
            string log;
            new ScannerBL(1).IniciarCapturasBilhetagem(1, out log, Path.GetTempPath());

            Assert.Contains("Capturado informações de 3 impressoras", log);
            XElement relatorio = UltimoRelatorio(Relatorio);
            Assert.Equal(new Dictionary<string, int> { { "Geral", 11500 }, { "Color", 4300 }, { "Duplex", 600 }, { "Digitalização", 320 } }, Contadores(relatorio, 1));
            Assert.Equal(new Dictionary<string, int> { { "Geral", 23750 }, { "Duplex", 5400 } }, Contadores(relatorio, 2));
            Assert.Equal(new Dictionary<string, int> { { "Geral", 8300 }, { "Color", 2100 }, { "Duplex", 1200 }, { "Cópia", 450 } }, Contadores(relatorio, 3));
            Assert.Empty(Contadores(relatorio, 4));
            var toners = relatorio.Descendants("Impressora").Select(i => i.Descendants("Toner").Select(t => (string)t.Element("Cor") + "=" + (string)t.Element("Status")).ToArray()).ToArray();
            Assert.Equal(new[] { "Preto=75", "Ciano=40", "Magenta=70", "Amarelo=90" }, toners[0]);
            Assert.Equal(new[] { "Preto=62" }, toners[1]);
            Assert.Equal(new[] { "Preto=70" }, toners[2]);
            Assert.Equal(new[] { "101=64", "102=25" }, relatorio.Descendants("Consumivel").Select(c => (string)c.Element("CONSUMIVEL_ID") + "=" + (string)c.Element("CONSUMIVEL_QTDE")));
        }

        [Fact]
        public void ColetaDC_envia_relatorio_com_contador_geral()
        {
            Ambiente.LimparRecebidos(Relatorio);
            string log;
            new ScannerBL(1).IniciarCapturasBilhetagemDC(1, out log, Path.GetTempPath());

            Assert.DoesNotContain("Erro", log);
            XElement relatorio = UltimoRelatorio(Relatorio);
            Assert.Equal(new[] { 11500, 23750, 8300, 23750 }, relatorio.Descendants("Contador").Where(c => (string)c.Element("TipoContador") == "Geral").Select(c => (int)c.Element("Posicao")));
        }

        [Fact]
        public void Coleta_com_capturaHTML_e_AnaliseImpressoras_envia_pagina_e_relatorio_offline()
        {
            string pagina = "1_HTML_7527LXK0011_127.0.0.11_" + DateTime.Now.Month + ".html";
            string[] paginasBrother = { "1_HTML_E78123B3N013_127.0.0.13_" + DateTime.Now.Month + ".html", "1_HTML_TONERE78123B3N013_" + DateTime.Now.Month + "_Serial.html" };
            foreach (string arquivo in paginasBrother.Concat(new[] { pagina })) Ambiente.LimparRecebidos(arquivo);
            Ambiente.LimparRecebidos(Environment.MachineName + "_offline_");
            Ambiente.ComConfiguracao(new[] { "capturaHTML=true", "AnaliseImpressoras=true" }, () =>
            {
                string log;
                new ScannerBL(1).IniciarCapturasBilhetagem(1, out log, Path.GetTempPath());
            });

            Assert.Contains("Folhas impressas", File.ReadAllText(Path.Combine(Ambiente.PastaServico, pagina), System.Text.Encoding.GetEncoding(1252)));
            Assert.Contains("Page Counter", File.ReadAllText(Path.Combine(Ambiente.PastaServico, paginasBrother[0])));
            Assert.Contains("Device Status", File.ReadAllText(Path.Combine(Ambiente.PastaServico, paginasBrother[1])));
            Assert.Equal("0", (string)UltimoRelatorio(Environment.MachineName + "_offline_").Element("Footer").Element("QuantidadeImpressoras"));
        }

        [Fact]
        public void Relatorio_salvo_localmente_com_GravarXMLLocal_e_no_reserva_quando_o_servico_falha()
        {
            string pasta = Environment.CurrentDirectory;
            Func<string, string[]> salvos = prefixo => Directory.GetFiles(pasta).Where(f => Path.GetFileName(f).StartsWith(prefixo)).ToArray();
            string local = @"C:\Dradanix\" + Environment.MachineName + "_", reserva = @"C:\Dradanix\xml\" + Environment.MachineName + "_";
            foreach (string arquivo in salvos(@"C:\Dradanix\")) File.Delete(arquivo);
            Ambiente.LimparRecebidos(Relatorio);

            Ambiente.ComConfiguracao(new[] { "GravarXMLLocal=true" }, () =>
            {
                string log;
                new ScannerBL(1).IniciarCapturasBilhetagem(1, out log, Path.GetTempPath());
            });
            Assert.Single(salvos(local));
            Assert.Empty(Ambiente.Recebidos(Relatorio));

            object erro = Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () =>
            {
                var impressora = new IMPRESSORA("127.0.0.12", "CNB8K12012", false, null, new List<CONTADOR_FISICO> { new CONTADOR_FISICO { TIPO_CONTADOR_ID = 1, TIPO_CONTADOR = new TIPO_CONTADOR(1, "Geral"), CONTADOR_FISICO_QUANTIDADE = 23750 } }, null);
                string e;
                new ScannerBL(1).GerarXMLColetado(new List<IMPRESSORA> { impressora }, "", out e);
                Ambiente.Ret = e;
            });
            Assert.Equal("", erro);
            Assert.Equal("23750", (string)XElement.Parse(File.ReadAllText(salvos(reserva).Single())).Descendants("Posicao").Single());
        }

        [Fact]
        public void ListaFixa_de_teste_de_desempenho()
        {
            List<IMPRESSORA> lista = new ScannerBL(1).retornaListaFixa();
            Assert.Equal(15, lista.Count);
            Assert.All(lista, i => Assert.True(i.impressora_color));
        }

        [Theory]
        [InlineData("HP LaserJet Pro M402dn", true)]
        [InlineData("Lexmark HP LaserJet Pro M402dn", false)]
        [InlineData("HPLaserJet Pro M402dn", false)]
        public void Fabricante_pelo_sysDescr_na_ordem_do_codigo(string sysDescr, bool caminhoHP)
        {
            using (Ambiente.TrocarDados("hp/public.snmprec", "|4|HP LaserJet Pro M402dn", "|4|" + sysDescr))
            {
                string log;
                var contadores = new BilhetagemFisicaBL().ObterBilhetagemFisicaImpressora(new IMPRESSORA { impressora_IP = "127.0.0.12", impressora_serial = "CNB8K12012" }, Path.GetTempPath(), out log);
                Assert.Equal(23750, contadores.Single(c => c.TIPO_CONTADOR_ID == 1).CONTADOR_FISICO_QUANTIDADE);
                Assert.Equal(caminhoHP, contadores.Any(c => c.TIPO_CONTADOR_ID == 2));
            }
        }

        [Theory]
        [InlineData("E78123B3N013", 4)]
        [InlineData(" e78123b3 ", 4)]
        [InlineData("E78123B3N014", 0)]
        public void Contadores_so_quando_o_serial_lido_contem_o_cadastrado(string cadastrado, int contadores)
        {
            string log;
            var lista = new BilhetagemFisicaBL().ObterBilhetagemFisicaImpressora(new IMPRESSORA { impressora_IP = "127.0.0.13", impressora_serial = cadastrado }, Path.GetTempPath(), out log);
            Assert.Equal(contadores, lista.Count);
        }

        [Fact]
        public void Contador_colorido_igual_ao_total_nao_entra()
        {
            using (Ambiente.TrocarDados("brother/public.snmprec", "52.1.1.3.4|65|2100", "52.1.1.3.4|65|8300"))
            {
                string log;
                var lista = new BilhetagemFisicaBL().ObterBilhetagemFisicaImpressora(new IMPRESSORA { impressora_IP = "127.0.0.13", impressora_serial = "E78123B3N013" }, Path.GetTempPath(), out log);
                Assert.Equal(new[] { 1, 2, 7 }, lista.Select(c => c.TIPO_CONTADOR_ID));
            }
        }
    }
}
