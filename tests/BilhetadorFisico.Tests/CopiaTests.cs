/*
 * Checks copy-counter reading, copy reports sent to the service, delivery of embedded files and
 * the printer reset call, against printers and a service that the shared test environment
 * provides. `Ambiente.ComConfiguracao` runs one action under changed settings. When it gets an
 * extra argument, that argument reaches the action through `Ambiente.Arg`.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BilhetadorFisico.BusinessLogics.Bilhetagem;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Equipamentos;
using Xunit;

namespace BilhetadorFisico.Tests
{
    /// <summary>
    /// xUnit runs classes in the same collection one at a time, so these tests never race over the
    /// shared service folder and configuration.
    /// </summary>
    [Collection("Ambiente")]
    public class CopiaTests
    {
        [Fact]
        public void Contador_de_copias_da_pagina_de_estatisticas()
        {
            var copiaBL = new BilhetagemLogicaCopiaBL();
            Assert.Equal(1250, copiaBL.ObterContadorCopia(new IMPRESSORA { impressora_IP = "127.0.0.11" }).Single().CONTADOR_FISICO_QUANTIDADE);
            Assert.Empty(copiaBL.ObterContadorCopia(new IMPRESSORA { impressora_IP = "127.0.0.12" }));
        }

        [Fact]
        public void Bilhetagem_de_copia_envia_o_relatorio_com_o_contador()
        {
            // Old reports with this machine's prefix are cleared first, so `Single` below sees
            // only the report from this run.
            Ambiente.LimparRecebidos(Environment.MachineName + "_Copia_");
            new BilhetagemLogicaCopiaBL().ObterBilhetagemCopia(1);
            // The sent report is parsed as XML, and its one `ContadorCopia` element must carry the
            // same 1250 counter as the test above.
            Assert.Equal("1250", (string)System.Xml.Linq.XElement.Parse(File.ReadAllText(Ambiente.Recebidos(Environment.MachineName + "_Copia_").Single())).Descendants("ContadorCopia").Single());
        }

        [Fact]
        public void Arquivos_embarcados_enviados_e_apagados_ou_guardados_sem_servico()
        {
            // A fresh folder name per run keeps runs from sharing files.
            string pasta = Path.Combine(Path.GetTempPath(), "embarcados-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(pasta, "sub"));
            File.WriteAllText(Path.Combine(pasta, "sub", "embarcado-a.xml"), "<a/>");

            // With the service down, nothing may be lost, so the file must still be in its
            // subfolder afterwards.
            Ambiente.ComConfiguracao(new[] { Ambiente.ServicoFora }, () => new BilhetagemLogicaCopiaBL().EnviarArquivosEmbarcados((string)Ambiente.Arg), pasta);
            Assert.True(File.Exists(Path.Combine(pasta, "sub", "embarcado-a.xml")));

            new BilhetagemLogicaCopiaBL().EnviarArquivosEmbarcados(pasta);
            // With the service up, the file reaches the service folder under its bare name,
            // without the subfolder.
            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(Ambiente.PastaServico, "embarcado-a.xml")));
            // Every file under the folder must be gone after delivery.
            Assert.Empty(Directory.GetFiles(pasta, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public async Task Reset_envia_o_pacote_NPA_na_porta_9100()
        {
            // The listener takes one connection, reads once into a 64-byte buffer, writes two
            // bytes back and returns what it read. The test therefore checks only what the first
            // read delivered.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.21"), 9100);
            listener.Start();
            Task<byte[]> recebido = Task.Run(() =>
            {
                using (TcpClient cliente = listener.AcceptTcpClient())
                {
                    byte[] buffer = new byte[64];
                    int lidos = cliente.GetStream().Read(buffer, 0, buffer.Length);
                    cliente.GetStream().Write(new byte[] { 0xA5, 0 }, 0, 2);
                    return buffer.Take(lidos).ToArray();
                }
            });
            try
            {
                // `ResetaPrinter` is expected to return an empty string here.
                Assert.Equal("", new CapturadorBL().ResetaPrinter("127.0.0.21"));
                // `BitConverter.ToString` turns the received bytes into dash-separated hex pairs,
                // so the whole packet must match byte for byte.
                Assert.Equal("01-00-40-31-01-42-00-00-A5-00-06-50-E0-EB-01-00-B1", BitConverter.ToString(await recebido));
            }
            finally
            {
                // Stopping in `finally` frees the port even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
