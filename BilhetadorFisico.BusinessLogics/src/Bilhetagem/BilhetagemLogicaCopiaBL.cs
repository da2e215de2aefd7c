/*
 * Collects each printer's copy counter from the printer's own web statistics page and turns the
 * readings into an XML report. ObterBilhetagemCopia loads the printer list, stores on each printer
 * the counter list built by ObterContadorCopia, then hands the whole list to GerarXMLColetado.
 * That method compares the new counts with those saved by the previous run in inicio.xml, uploads
 * the report through the SOAP client only when some count rose, and then overwrites inicio.xml.
 * EnviarArquivosEmbarcados separately uploads every file under a folder and deletes each one once
 * it is sent.
 */
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Bilhetagem;
using BilhetadorFisico.Entities.Equipamentos;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace BilhetadorFisico.BusinessLogics.Bilhetagem
{
    public class BilhetagemLogicaCopiaBL
    {
        public void ObterBilhetagemCopia(int idBilhetador)
        {
            var erro = string.Empty;
            ScannerBL scannerBL = new ScannerBL(1);

            var listaImpressoras = scannerBL.CarregarListas(idBilhetador, out erro);

            foreach (var impressora in listaImpressoras)
            {
                // The result is either empty or holds one copy counter, and it replaces whatever
                // counter list the printer had before.
                var contador = this.ObterContadorCopia(impressora);

                impressora.CONTADOR_FISICO = contador;
            }

            GerarXMLColetado(listaImpressoras);
        }

        public List<CONTADOR_FISICO> ObterContadorCopia(IMPRESSORA impressora)
        {
            var contador = new List<CONTADOR_FISICO>();
            int contadorItem = 0;
            try
            {
                HttpWebRequest request;
                HttpWebResponse response;

                try
                {
                    // Two page locations are tried in turn. If the second one also fails, its
                    // WebException reaches the outer catch and the printer gets an empty list.
                    request = (HttpWebRequest)WebRequest.Create("http://" + impressora.impressora_IP + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException)
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + impressora.impressora_IP + "/cgi-bin/dynamic/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }

                // The page is decoded as code page 1252 so that the accented text in the pattern
                // below can match.
                Encoding enc = Encoding.GetEncoding(1252);          // Windows default Code Page
                StreamReader loResponseStream = new StreamReader(response.GetResponseStream(), enc);
                string lcHtml = loResponseStream.ReadToEnd();
                response.Close();

                lcHtml = lcHtml.Replace("&nbsp;", " ");

                if (!string.IsNullOrEmpty(lcHtml))
                {
                    // The search is limited to the 400 characters that start at the "Folhas
                    // impressas" heading. If the heading is missing, IndexOf gives -1, and if
                    // fewer than 400 characters follow it, Substring throws; either way the catch
                    // returns an empty list.
                    string conteudoEstatisticas = lcHtml.Substring(lcHtml.IndexOf("Folhas impressas"), 400);

                    // The greedy pattern runs to the last digit in the window, for example
                    // "Cópia</p></td><td><p>1520</p>...3". ObterContador then keeps only the first
                    // run of digits, which here is 1520.
                    Regex regex = new Regex("Cópia</p></td><td><p>.*[0-9]", (RegexOptions.IgnoreCase));

                    MatchCollection matches = regex.Matches(conteudoEstatisticas);

                    if (matches.Count > 0)
                        contadorItem = this.ObterContador(matches[0].Value);

                    // A zero count, or the -1 that ObterContador gives on failure, adds no
                    // counter.
                    if (contadorItem > 0)
                    {
                        var ctd = new CONTADOR_FISICO();
                        ctd.CONTADOR_FISICO_DATA = DateTime.Now;
                        ctd.CONTADOR_FISICO_QUANTIDADE = contadorItem;
                        ctd.IMPRESSORA = impressora;
                        ctd.TIPO_CONTADOR_ID = (int)EnumContadores.copia;
                        ctd.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.copia, TIPO_CONTADOR_DESCRICAO = "Cópia" };
                        contador.Add(ctd);
                    }
                }
            }
            catch
            {
                contadorItem = 0;
            }

            return contador;
        }

        /// <summary>
        /// Returns the first unbroken run of digits in the text. For "ab12c34" it returns 12. If
        /// there are no digits, Convert gets an empty string and throws; a run too large for an int
        /// throws as well. Both cases return -1.
        /// </summary>
        private int ObterContador(string texto)
        {
            try
            {
                char[] caracteres = texto.ToCharArray();
                string numero = string.Empty;

                bool começouCapturar = false;

                foreach (char caracter in caracteres)
                {
                    try
                    {
                        if (char.IsDigit(caracter))
                        {
                            numero += caracter.ToString();
                            começouCapturar = true;
                        }
                        else if (começouCapturar)
                            break;
                    }
                    catch
                    {

                    }
                }

                return Convert.ToInt32(numero);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the previous counters from inicio.xml next to the executable, uploads the new
        /// report if any counter rose, and then overwrites that file with the new counters.
        /// </summary>
        private void GerarXMLColetado(List<IMPRESSORA> listaImpressoras)
        {

            // The directory is the host program's own folder, however it was started.
            string directoryCaminho = AppDomain.CurrentDomain.BaseDirectory;

            bool apagarArquivos = Convert.ToBoolean(ConfigurationManager.AppSettings["ApagarArquivos"]);
            string caminhoProcessado = ConfigurationManager.AppSettings["CaminhoProcessado"];
            DirectoryInfo directory = new DirectoryInfo(directoryCaminho);

            // Only inicio.xml in the program folder itself is read, so this yields at most one
            // file.
            FileInfo[] arquivosCopia = directory.GetFiles("inicio.xml", SearchOption.TopDirectoryOnly);

            List<COPIA> copiasArquivos = new List<COPIA>();

            if (arquivosCopia.Count() > 0)
            {
                foreach (FileInfo arquivo in arquivosCopia)
                {
                    var xmlDocForProc = XDocument.Load(arquivo.FullName);

                    var arquivoCopia = from c in xmlDocForProc.Descendants("Impressora") select c;

                    // Any Impressora element that lacks Serial, IP or ContadorCopia, or whose
                    // count is not numeric, is skipped by the empty catch. Empty elements written
                    // by an earlier run are skipped this way.
                    foreach (var itemXML in arquivoCopia)
                    {
                        try
                        {
                            COPIA copia = new COPIA();

                            copia.SERIAL = itemXML.Element("Serial").Value;
                            copia.IP = itemXML.Element("IP").Value;
                            copia.CONTADOR_QUANTIDADE = Convert.ToInt32(itemXML.Element("ContadorCopia").Value);
                            copia.CONTADOR_DATA = DateTime.Now;
                            copiasArquivos.Add(copia);
                        }
                        catch
                        {

                        }
                    }
                }
            }


            bool impressoraUltrapassou = false;

            XElement xml = new XElement("BilhetagemCopia");
            XElement header = new XElement("Header");
            XElement impressoras = new XElement("Impressoras");
            XElement footer = new XElement("Footer");

            header.Add(new XElement("DataArquivo", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            header.Add(new XElement("NomeServidor", System.Environment.MachineName));

            for (int i = 0; i < listaImpressoras.Count; i++)
            {
                IMPRESSORA impressoraColeta = listaImpressoras[i];

                XElement impressora = new XElement("Impressora");

                // A previous entry matches only when both the serial and the IP are equal, so a
                // printer at a new address finds no earlier count.
                int? copiaEncontrada = copiasArquivos.Where(a => a.SERIAL == impressoraColeta.impressora_serial && a.IP == impressoraColeta.impressora_IP).Select(a => a.CONTADOR_QUANTIDADE).FirstOrDefault();

                try
                {
                    // If this run produced no counter for the printer, ElementAt(0) throws before
                    // anything is added. An empty Impressora element is still appended, and the
                    // flag is left unchanged.
                    if (copiaEncontrada.HasValue && copiaEncontrada.Value < impressoraColeta.CONTADOR_FISICO.ElementAt(0).CONTADOR_FISICO_QUANTIDADE)
                        impressoraUltrapassou = true;

                    // IDs are 1-based positions in the list, for example 1, 2 and 3 for three
                    // printers.
                    impressora.Add(new XElement("ID", i + 1));
                    impressora.Add(new XElement("Serial", impressoraColeta.impressora_serial));
                    impressora.Add(new XElement("IP", impressoraColeta.impressora_IP));
                    impressora.Add(new XElement("ContadorCopia", impressoraColeta.CONTADOR_FISICO.ElementAt(0).CONTADOR_FISICO_QUANTIDADE));
                    impressora.Add(new XElement("DataCopia", DateTime.Now));
                }
                catch
                {

                }

                impressoras.Add(impressora);
            }

            // This count includes printers whose element was left empty.
            footer.Add(new XElement("QuantidadeImpressoras", listaImpressoras.Count));

            xml.Add(header);
            xml.Add(impressoras);
            xml.Add(footer);

            // The report bytes are the content written to disk below. The file is saved only after
            // the upload, so a failed upload leaves the previous counters for the next run.
            MemoryStream ms = new MemoryStream(Encoding.Default.GetBytes(xml.ToString()));

            if (impressoraUltrapassou)
            {
                using (LORNEVIKConector.LORNEVIKConectorSoapClient cliente = new LORNEVIKConector.LORNEVIKConectorSoapClient())
                {
                    var endereco = ConfigurationManager.AppSettings["Endereco"];

                    if (!string.IsNullOrEmpty(endereco))
                    {
                        if (endereco.ToUpper().Contains("HTTP"))
                            endereco = endereco + "/moabconector/moabconector.asmx";
                        else
                            endereco = "http://" + endereco + "/moabconector/moabconector.asmx";

                        cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(endereco);
                    }

                    // The file name joins the machine name and a timestamp down to the second, for
                    // example HOST_Copia_20240101120000.xml.
                    cliente.WriteBinarFile(ms.ToArray(), System.Environment.MachineName + "_Copia_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
                }
            }

            xml.Save(directoryCaminho + "\\inicio.xml");
        }

        public void EnviarArquivosEmbarcados(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);

            // Every file in every subfolder is sent, whatever its name or extension.
            FileInfo[] arquivosBilhetagem = directory.GetFiles("*", SearchOption.AllDirectories);



            foreach (FileInfo arquivo in arquivosBilhetagem)
            {

                try
                {
                    byte[] bytesArquivo = File.ReadAllBytes(arquivo.FullName);

                    using (LORNEVIKConector.LORNEVIKConectorSoapClient cliente = new LORNEVIKConector.LORNEVIKConectorSoapClient())
                    {
                        var endereco = ConfigurationManager.AppSettings["Endereco"];

                        if (!string.IsNullOrEmpty(endereco))
                        {
                            if (endereco.ToUpper().Contains("HTTP"))
                                endereco = endereco + "/moabconector/moabconector.asmx";
                            else
                                endereco = "http://" + endereco + "/moabconector/moabconector.asmx";

                            cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(endereco);
                        }

                        cliente.WriteBinarFile(bytesArquivo, arquivo.Name);
                    }

                    // A file is deleted only after its upload returns. If reading, uploading or
                    // deleting fails, the empty catch leaves that file for a later call and moves
                    // on to the next file.
                    arquivo.Delete();
                }
                catch
                {

                }
            }
        }
    }
}
