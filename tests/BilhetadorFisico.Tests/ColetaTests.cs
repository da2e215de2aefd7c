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
    /// <summary>
    /// Joining the xUnit collection that has Ambiente as its fixture starts the environment once,
    /// before these tests, and disposes it after them. Tests in one collection do not run in
    /// parallel, which matters because they share the received files and the printer data.
    /// </summary>
    [Collection("Ambiente")]
    public class ColetaTests
    {
        /// <summary>
        /// Prefix of the report files: the machine name followed by "_2". Report tests delete files
        /// with this prefix first, so UltimoRelatorio reads the report from the current run.
        /// </summary>
        static readonly string Relatorio = Environment.MachineName + "_2";

        /// <summary>
        /// Sorts the matching received paths, takes the last one and parses it as XML. Last throws
        /// when nothing with the prefix was received, so a run that sent no report fails here.
        /// </summary>
        static XElement UltimoRelatorio(string prefixo)
        {
            return XElement.Parse(File.ReadAllText(Ambiente.Recebidos(prefixo).OrderBy(f => f).Last()));
        }

        /// <summary>
        /// Single throws unless exactly one Impressora has this ID, so an ID missing from the
        /// report fails the test even when no counters are expected. ToDictionary maps each
        /// TipoContador to its Posicao and throws on a repeated TipoContador.
        /// </summary>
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
            // Each of printer IDs 1 to 3 has its own counter set. ID 4 must be present in the
            // report but carry no counters.
            Assert.Equal(new Dictionary<string, int> { { "Geral", 11500 }, { "Color", 4300 }, { "Duplex", 600 }, { "Digitalização", 320 } }, Contadores(relatorio, 1));
            Assert.Equal(new Dictionary<string, int> { { "Geral", 23750 }, { "Duplex", 5400 } }, Contadores(relatorio, 2));
            Assert.Equal(new Dictionary<string, int> { { "Geral", 8300 }, { "Color", 2100 }, { "Duplex", 1200 }, { "Cópia", 450 } }, Contadores(relatorio, 3));
            Assert.Empty(Contadores(relatorio, 4));
            // Builds one "Cor=Status" array per Impressora in document order, so index 0 is the
            // first Impressora in the report.
            var toners = relatorio.Descendants("Impressora").Select(i => i.Descendants("Toner").Select(t => (string)t.Element("Cor") + "=" + (string)t.Element("Status")).ToArray()).ToArray();
            Assert.Equal(new[] { "Preto=75", "Ciano=40", "Magenta=70", "Amarelo=90" }, toners[0]);
            Assert.Equal(new[] { "Preto=62" }, toners[1]);
            Assert.Equal(new[] { "Preto=70" }, toners[2]);
            // Collects the Consumivel entries from the whole report, not per printer, as
            // "id=quantity" in document order.
            Assert.Equal(new[] { "101=64", "102=25" }, relatorio.Descendants("Consumivel").Select(c => (string)c.Element("CONSUMIVEL_ID") + "=" + (string)c.Element("CONSUMIVEL_QTDE")));
        }

        [Fact]
        public void ColetaDC_envia_relatorio_com_contador_geral()
        {
            Ambiente.LimparRecebidos(Relatorio);
            string log;
            new ScannerBL(1).IniciarCapturasBilhetagemDC(1, out log, Path.GetTempPath());

            // Only the absence of "Erro" in the log is checked for this variant; the counters are
            // checked in the report.
            Assert.DoesNotContain("Erro", log);
            XElement relatorio = UltimoRelatorio(Relatorio);
            // Lists the Geral counters in document order across the report: four entries, the last
            // repeating 23750.
            Assert.Equal(new[] { 11500, 23750, 8300, 23750 }, relatorio.Descendants("Contador").Where(c => (string)c.Element("TipoContador") == "Geral").Select(c => (int)c.Element("Posicao")));
        }

        [Fact]
        public void Coleta_com_capturaHTML_e_AnaliseImpressoras_envia_pagina_e_relatorio_offline()
        {
            string pagina = "1_HTML_7527LXK0011_127.0.0.11_" + DateTime.Now.Month + ".html";
            string[] paginasBrother = { "1_HTML_E78123B3N013_127.0.0.13_" + DateTime.Now.Month + ".html", "1_HTML_TONERE78123B3N013_" + DateTime.Now.Month + "_Serial.html" };
            // Clears each expected file name, used as a prefix, together with earlier offline
            // reports, so the reads below see only this run's files.
            foreach (string arquivo in paginasBrother.Concat(new[] { pagina })) Ambiente.LimparRecebidos(arquivo);
            Ambiente.LimparRecebidos(Environment.MachineName + "_offline_");
            Ambiente.ComConfiguracao(new[] { "capturaHTML=true", "AnaliseImpressoras=true" }, () =>
            {
                string log;
                new ScannerBL(1).IniciarCapturasBilhetagem(1, out log, Path.GetTempPath());
            });

            // Reads the page with code page 1252, the encoding Ambiente uses to write printer
            // data.
            Assert.Contains("Folhas impressas", File.ReadAllText(Path.Combine(Ambiente.PastaServico, pagina), System.Text.Encoding.GetEncoding(1252)));
            Assert.Contains("Page Counter", File.ReadAllText(Path.Combine(Ambiente.PastaServico, paginasBrother[0])));
            Assert.Contains("Device Status", File.ReadAllText(Path.Combine(Ambiente.PastaServico, paginasBrother[1])));
            // The offline report's footer must state a printer count of 0.
            Assert.Equal("0", (string)UltimoRelatorio(Environment.MachineName + "_offline_").Element("Footer").Element("QuantidadeImpressoras"));
        }

        [Fact]
        public void Relatorio_salvo_localmente_com_GravarXMLLocal_e_no_reserva_quando_o_servico_falha()
        {
            string pasta = Environment.CurrentDirectory;
            // Matches file names in the current directory that start with the given text,
            // backslashes included. The test expects the Windows-style paths to appear as single
            // files whose names contain backslashes, as happens where backslash is not a path
            // separator.
            Func<string, string[]> salvos = prefixo => Directory.GetFiles(pasta).Where(f => Path.GetFileName(f).StartsWith(prefixo)).ToArray();
            string local = @"C:\Dradanix\" + Environment.MachineName + "_", reserva = @"C:\Dradanix\xml\" + Environment.MachineName + "_";
            // The bare folder prefix also covers the reserve names, because reserva extends it
            // with "xml\".
            foreach (string arquivo in salvos(@"C:\Dradanix\")) File.Delete(arquivo);
            Ambiente.LimparRecebidos(Relatorio);

            Ambiente.ComConfiguracao(new[] { "GravarXMLLocal=true" }, () =>
            {
                string log;
                new ScannerBL(1).IniciarCapturasBilhetagem(1, out log, Path.GetTempPath());
            });
            // With GravarXMLLocal on, exactly one local file is expected and no report is expected
            // at the service. Reserve files start with "...\xml\", so they do not match the local
            // prefix.
            Assert.Single(salvos(local));
            Assert.Empty(Ambiente.Recebidos(Relatorio));

            object erro = Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () =>
            {
                // One printer with a single Geral counter of 23750, so the reserve file's single
                // Posicao can be checked against it.
                var impressora = new IMPRESSORA("127.0.0.12", "CNB8K12012", false, null, new List<CONTADOR_FISICO> { new CONTADOR_FISICO { TIPO_CONTADOR_ID = 1, TIPO_CONTADOR = new TIPO_CONTADOR(1, "Geral"), CONTADOR_FISICO_QUANTIDADE = 23750 } }, null);
                string e;
                // GerarXMLColetado is called directly. Its error text crosses back from the other
                // domain through Ambiente.Ret.
                new ScannerBL(1).GerarXMLColetado(new List<IMPRESSORA> { impressora }, "", out e);
                Ambiente.Ret = e;
            });
            // An empty error is expected although the service cannot be reached; the report is
            // instead expected in the reserve folder with the 23750 counter.
            Assert.Equal("", erro);
            Assert.Equal("23750", (string)XElement.Parse(File.ReadAllText(salvos(reserva).Single())).Descendants("Posicao").Single());
        }

        [Fact]
        public void ListaFixa_de_teste_de_desempenho()
        {
            // The fixed list is expected to hold 15 printers, each marked as colored.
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
            // The first case keeps the description text. The second puts another maker's name in
            // front of it, and the third removes the first space. Only the first case is expected
            // to produce counter type 2, while counter 1 must read 23750 in all three cases.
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
            // The exact serial gives 4 counters. A lowercase, shortened serial with surrounding
            // spaces is expected to give the same 4, and a serial differing in its last character
            // gives none.
            var lista = new BilhetagemFisicaBL().ObterBilhetagemFisicaImpressora(new IMPRESSORA { impressora_IP = "127.0.0.13", impressora_serial = cadastrado }, Path.GetTempPath(), out log);
            Assert.Equal(contadores, lista.Count);
        }

        [Fact]
        public void Contador_colorido_igual_ao_total_nao_entra()
        {
            // Sets the value under the entry ending 52.1.1.3.4 from 2100 to 8300, which equals
            // this printer's Geral total. Only counter types 1, 2 and 7 are then expected.
            using (Ambiente.TrocarDados("brother/public.snmprec", "52.1.1.3.4|65|2100", "52.1.1.3.4|65|8300"))
            {
                string log;
                var lista = new BilhetagemFisicaBL().ObterBilhetagemFisicaImpressora(new IMPRESSORA { impressora_IP = "127.0.0.13", impressora_serial = "E78123B3N013" }, Path.GetTempPath(), out log);
                Assert.Equal(new[] { 1, 2, 7 }, lista.Select(c => c.TIPO_CONTADOR_ID));
            }
        }

        /// <summary>
        /// Joins vezes copies of texto; the tests use it to pad pages with filler lines.
        /// </summary>
        static string Repetir(string texto, int vezes) { return string.Concat(Enumerable.Repeat(texto, vezes)); }

        [Fact]
        public void A3_e_colorido_das_secoes_da_pagina_de_estatisticas_Lexmark()
        {
            // The monochrome section holds one A3 row of 40. The color section holds one A3 row of
            // 25 and a Total of 4300. These sections are inserted just before the "Folhas
            // impressas" heading.
            string secoes = "<h3>Lados monocromáticos impressos</h3>\n" +
                "<tr><td><p>A3-Brilhoso</p></td><td><p>40</p></td></tr>\n" +
                "<h3>Lados coloridos impressos</h3>\n" +
                "<tr><td><p>A3-Papel comum</p></td><td><p>25</p></td></tr>\n<tr><td><p>Total</p></td><td><p>4300</p></td></tr>\n" +
                "<h3>Uso de digitalização</h3>\n<h3>Folhas impressas</h3>";
            using (Ambiente.TrocarDados("lexmark/www/cgi-bin/dynamic/printer/config/reports/devicestatistics.html", "<h3>Folhas impressas</h3>", secoes))
            {
                int a3Color = 0, color = 0;
                // The expected return is 65, the sum of the A3 rows of both sections (40 + 25).
                // The ref outputs are the color A3 row (25) and the color section's Total (4300).
                Assert.Equal(65, new CapturadorBL().ObterContadorA3Lex("127.0.0.11", ref a3Color, ref color));
                Assert.Equal(25, a3Color);
                Assert.Equal(4300, color);
            }
        }

        [Fact]
        public void Paginas_sem_o_rotulo_procurado_dao_zero_ou_o_rotulo_em_portugues()
        {
            var capturador = new CapturadorBL();
            Assert.Equal(0, capturador.ContadorColorHttpXerox("127.0.0.13"));

            string niveis = "<tr><td>Impressões em cores do nível 2</td><td>1200</td></tr>\n<tr><td>Impressões em cores do nível 3</td><td>300</td></tr>\n";
            // A new page with two level rows is expected to give 1200 + 300 = 1500.
            using (Ambiente.NovaPagina("brother/www/counters/usage.php", "<html><body><table>\n" + niveis + Repetir("<tr><td></td></tr>\n", 10) + "</table></body></html>"))
                Assert.Equal(1500, capturador.ObterContadorColorHttpXerox("127.0.0.13"));

            // Forty value lines after the list still give 0, and drum stays 0, because the label
            // being looked for is not on the page.
            using (Ambiente.TrocarDados("brother/www/general/information.html", "</dl>", "</dl>" + Repetir("<dd>8300</dd>", 40)))
            {
                int drum = 0, fuser = 0, laser = 0, kitMP = 0, kit1 = 0;
                Assert.Equal(0, capturador.ObterConsumiveisBrotherHttp("HL-L8900", "127.0.0.13", ref drum, ref fuser, ref laser, ref kitMP, ref kit1));
                Assert.Equal(0, drum);
            }

            // English "Level" lines after the cartridge heading are expected to give 0, unlike the
            // Portuguese page in the next test.
            using (Ambiente.TrocarDados("hp/www/hp/device/this.LCDispatcher", "<p>Black Cartridge</p>", "<p>Black Cartridge</p>" + Repetir("<p>Level 70%</p>", 30)))
            {
                string serial = "";
                Assert.Equal(0, capturador.ObterTonerHPHttp("127.0.0.12", ref serial));
            }
        }

        [Fact]
        public void Toner_HP_pela_pagina_em_portugues_com_o_serial_do_cartucho()
        {
            // A Portuguese cartridge page with level 62% and the serial on the line after "Número
            // de série:", followed by 150 filler lines.
            string pagina = "<p>Cartucho Preto</p><p>Nível 62%</p><p>Número de série:</p><p>CE505A12345X</p>" + Repetir("<p>.</p>", 150);
            using (Ambiente.TrocarDados("hp/www/hp/device/this.LCDispatcher", "<p>Black Cartridge</p>", pagina))
            {
                string serial = "";
                Assert.Equal(62, new CapturadorBL().ObterTonerHPHttp("127.0.0.12", ref serial));
                Assert.Equal("CE505A12345X", serial);
            }
        }

        [Fact]
        public void Toners_Xerox_da_pagina_de_consumiveis_com_o_tipo_de_cada_cor()
        {
            string pagina = "<table><tr><td>Black Toner</td><td>80%</td></tr><tr><td>Cyan Toner</td><td>40%</td></tr>" +
                "<tr><td>Magenta Toner</td><td>70%</td></tr><tr><td>Yellow Toner</td><td>90%</td></tr></table>" + Repetir("<p>.</p>", 80);
            // Both using blocks restore in reverse order. The description is swapped for another
            // maker's, and a consumables page that the printer does not have is served.
            using (Ambiente.TrocarDados("brother/public.snmprec", "|4|Brother NC-8300h, Firmware Ver.1.05, MFG:Brother HL-L8360CDW series", "|4|Xerox Phaser 6510"))
            using (Ambiente.NovaPagina("brother/www/stat/consumables.php", pagina))
            {
                var consumiveis = new List<CONSUMIVEL_WEB>();
                var toners = new CapturadorBL().ObterContadoresToner("127.0.0.13", true, ref consumiveis);
                // With true as the second argument, the four colors are expected as toner types 1
                // to 4 in page order, each with its percentage as the first count.
                Assert.Equal(new[] { "1:1=80", "2:2=40", "3:3=70", "4:4=90" }, toners.Select(t => t.TIPO_TONER_ID + ":" + t.TIPO_TONER.TIPO_TONER_ID + "=" + t.CONTADOR_TONER[0].CONTADOR_TONER_QTDE));
            }
        }

        [Fact]
        public void Consumivel_ja_na_lista_e_atualizado_sem_se_repetir()
        {
            // These lines replace the single level line. Entry 1 keeps level 62, and entry 2 is
            // named Fuser with 50000 in one table and 30000 in the other; 30000 / 50000 gives the
            // 60 expected below.
            string suprimentos = "1.3.6.1.2.1.43.11.1.1.6.1.1|4|Black Toner SU852A12345\n1.3.6.1.2.1.43.11.1.1.6.1.2|4|Fuser\n" +
                "1.3.6.1.2.1.43.11.1.1.8.1.2|2|50000\n1.3.6.1.2.1.43.11.1.1.9.1.1|2|62\n1.3.6.1.2.1.43.11.1.1.9.1.2|2|30000";
            // Both swaps act on the same file. The second reads the text already changed by the
            // first, so on disposal the inner block restores the first change and the outer block
            // then restores the original.
            using (Ambiente.TrocarDados("hp/public.snmprec", "|4|HP LaserJet Pro M402dn", "|4|Samsung ML-3710ND"))
            using (Ambiente.TrocarDados("hp/public.snmprec", "1.3.6.1.2.1.43.11.1.1.9.1.1|2|62", suprimentos))
            {
                // The list already holds consumable 140 named "Fuser". The check expects it to be
                // updated to 60 in place, with no second entry added.
                var consumiveis = new List<CONSUMIVEL_WEB> { new CONSUMIVEL_WEB(140, "Fuser") };
                new CapturadorBL().ObterContadoresToner("127.0.0.12", false, ref consumiveis);
                Assert.Equal(new[] { "140=60" }, consumiveis.Select(c => c._idConsumivel + "=" + c._Qtde));
            }
        }
    }
}
