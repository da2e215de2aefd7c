using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace BilhetadorFisico.Tests
{
    [CollectionDefinition("Ambiente")]
    public class AmbienteCollection : ICollectionFixture<Ambiente> { }

    /// <summary>
    /// Starts the central service stand-in in this process (its data in a temporary folder) and the
    /// stand-in printers with stubs/impressoras/impressoras.sh; stops the printers at the end.
    /// </summary>
    public class Ambiente : IDisposable
    {
        public static readonly string PastaServico = Path.Combine(Path.GetTempPath(), "lornevik-" + Guid.NewGuid().ToString("N"));
        public static readonly string PastaImpressoras = Environment.GetEnvironmentVariable("IMPRESSORAS_RUN") ?? "/tmp/impressoras";
        static readonly string Script = Path.Combine(Raiz(), "stubs", "impressoras", "impressoras.sh");

        public Ambiente()
        {
            Directory.CreateDirectory(PastaServico);
            new Thread(() => LORNEVIKConector.Program.Main(new[] { "127.0.0.1:8090", PastaServico })) { IsBackground = true }.Start();
            Impressoras("start");
        }

        public void Dispose() { Impressoras("stop"); }

        static void Impressoras(string comando)
        {
            using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Script + "\" " + comando) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("impressoras.sh " + comando + " failed");
            }
        }

        static string Raiz()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(pasta, "BilhetadorFisico.sln")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            return pasta;
        }

        /// <summary>Files the service stand-in received whose name starts with prefixo.</summary>
        public static string[] Recebidos(string prefixo)
        {
            return Directory.GetFiles(PastaServico, prefixo + "*");
        }

        public static void LimparRecebidos(string prefixo)
        {
            foreach (string arquivo in Recebidos(prefixo)) File.Delete(arquivo);
        }

        /// <summary>
        /// Replaces text in a printer's data (SNMP file or page) until the result is disposed. Each
        /// write gets a later modification time, the second that snmpsimd compares to re-index.
        /// </summary>
        public static IDisposable TrocarDados(string arquivo, string de, string para)
        {
            string caminho = Path.Combine(PastaImpressoras, arquivo);
            string original = File.ReadAllText(caminho, Latin);
            Escrever(caminho, original.Replace(de, para));
            return new Restaurar(() => Escrever(caminho, original));
        }

        /// <summary>Serves a page that the printer does not have until the result is disposed.</summary>
        public static IDisposable NovaPagina(string arquivo, string texto)
        {
            string caminho = Path.Combine(PastaImpressoras, arquivo);
            Directory.CreateDirectory(Path.GetDirectoryName(caminho));
            Escrever(caminho, texto);
            return new Restaurar(() => File.Delete(caminho));
        }

        static readonly System.Text.Encoding Latin = System.Text.Encoding.GetEncoding(1252);
        static int escritas;

        static void Escrever(string caminho, string texto)
        {
            File.WriteAllText(caminho, texto, Latin);
            File.SetLastWriteTimeUtc(caminho, DateTime.UtcNow.AddSeconds(++escritas));
        }

        /// <summary>
        /// Runs job in a new application domain whose config is app.config with the given settings
        /// ("key=value" pairs); arg goes in as domain data "arg", and the job's "ret" comes back.
        /// </summary>
        public static object ComConfiguracao(string[] ajustes, CrossAppDomainDelegate job, object arg = null)
        {
            string config = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (string[] ajuste in ajustes.Select(a => a.Split(new[] { '=' }, 2)))
                config = Regex.Replace(config, "key=\"" + ajuste[0] + "\" value=\"[^\"]*\"", "key=\"" + ajuste[0] + "\" value=\"" + ajuste[1] + "\"");
            string arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(arquivo, config);
            AppDomain dominio = AppDomain.CreateDomain("teste", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = arquivo });
            try
            {
                dominio.SetData("arg", arg);
                dominio.SetData("config", arquivo);
                dominio.DoCallBack(job);
                return dominio.GetData("ret");
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        public static object Arg { get { return AppDomain.CurrentDomain.GetData("arg"); } }
        public static object Ret { set { AppDomain.CurrentDomain.SetData("ret", value); } }

        public const string ServicoFora = "Endereco=127.0.0.1:8099";

        class Restaurar : IDisposable
        {
            readonly Action acao;
            public Restaurar(Action acao) { this.acao = acao; }
            public void Dispose() { acao(); }
        }
    }
}
