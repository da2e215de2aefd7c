// Stand-in of the central SOAP service that the collector reports to. It serves SOAP 1.1 over HTTP at
// http://<address>/moabconector/moabconector.asmx and answers only the operations the libraries call,
// from dados.xml in its data folder and from what it has received there.
// Usage: LORNEVIKConector.exe <host:port> <data folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace LORNEVIKConector
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static string folder;

        public static void Main(string[] args)
        {
            folder = Path.GetFullPath(args[1]);
            if (!File.Exists(Path.Combine(folder, "dados.xml")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.xml"), Path.Combine(folder, "dados.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + "/moabconector/");
            listener.Start();
            Console.WriteLine("LORNEVIKConector stand-in at http://" + args[0] + "/moabconector/moabconector.asmx, data in " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    lock (listener)
                        answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", Answer(request))).ToString();
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    answer = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", new XElement(Soap + "Fault",
                        new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message)))).ToString();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static XElement Answer(XElement request)
        {
            string op = request.Name.LocalName;
            Func<string, string> arg = name => (string)request.Element(Tempuri + name);
            XElement dados = XDocument.Load(Path.Combine(folder, "dados.xml")).Root;
            XElement bilhetador = dados.Elements("Bilhetador").FirstOrDefault(b => (string)b.Attribute("id") == arg("idBilhetador"));
            object result;
            switch (op)
            {
                case "ListarImpressoras":
                case "ListarTodasImpressoras":
                case "ListarImpressorasTonner":
                    result = Registered(bilhetador).Elements("Impressora").Select(i => new XElement(Tempuri + "IMPRESSORA_WEB",
                        new XElement(Tempuri + "_consumiveis", i.Elements("Consumivel").Select(c => new XElement(Tempuri + "CONSUMIVEL_WEB",
                            new XElement(Tempuri + "_ChaveDeBusca", (string)c.Attribute("chave")),
                            new XElement(Tempuri + "_idConsumivel", (string)c.Attribute("id"))))),
                        new XElement(Tempuri + "_impressora_IP", (string)i.Attribute("ip")),
                        new XElement(Tempuri + "_impressora_serial", (string)i.Attribute("serial")),
                        new XElement(Tempuri + "_impressora_color", (string)i.Attribute("color"))));
                    break;
                case "ObterBilhetador":
                    result = new object[] {
                        new XElement(Tempuri + "_bilhetador_id", (string)Registered(bilhetador).Attribute("id")),
                        new XElement(Tempuri + "_envia_dados", (string)bilhetador.Attribute("envia_dados")),
                        new XElement(Tempuri + "_tempoEnvio", (string)bilhetador.Attribute("tempoEnvio")) };
                    break;
                case "UltrapassouCota":
                    result = OverQuota(Registered(bilhetador).Elements("Cota").FirstOrDefault(c => (string)c.Attribute("porta") == arg("portName")));
                    break;
                case "UltrapassouCotaUsuario":
                    result = OverQuota(Registered(bilhetador).Elements("Cota").FirstOrDefault(c => (string)c.Attribute("usuario") == arg("User")));
                    break;
                case "WriteBinarFile":
                    string name = Path.GetFileName(arg("fileName"));
                    File.WriteAllBytes(Path.Combine(folder, name), Convert.FromBase64String(arg("arquivo")));
                    result = name;
                    break;
                case "EnviarLog":
                    File.AppendAllText(Path.Combine(folder, "log.txt"), string.Join("\t", arg("idBilhetador"), arg("dtEvento"), arg("Evento"), arg("Log")) + "\n");
                    result = "true";
                    break;
                case "AbrirChamado":
                case "FinalizarChamado":
                    string path = Path.Combine(folder, "chamados.xml");
                    XElement chamados = File.Exists(path) ? XElement.Load(path) : new XElement("Chamados");
                    XElement aberto = chamados.Elements("Chamado").FirstOrDefault(c => (string)c.Attribute("serial") == arg("serial") && (string)c.Attribute("status") == "aberto");
                    if (op == "AbrirChamado")
                        chamados.Add(new XElement("Chamado", new XAttribute("serial", arg("serial")), new XAttribute("status", "aberto"), arg("descricao")));
                    else if (aberto != null)
                        aberto.SetAttributeValue("status", "finalizado");
                    chamados.Save(path);
                    result = op == "AbrirChamado" || aberto != null ? "true" : "false";
                    break;
                default:
                    throw new NotSupportedException("Operation not held by the stand-in: " + op);
            }
            return new XElement(Tempuri + (op + "Response"), new XElement(Tempuri + (op + "Result"), result));
        }

        static XElement Registered(XElement element)
        {
            if (element == null)
                throw new ArgumentException("No such collector in dados.xml");
            return element;
        }

        static string OverQuota(XElement cota)
        {
            return cota != null && (int)cota.Attribute("usadas") >= (int)cota.Attribute("cota") ? "true" : "false";
        }
    }
}
