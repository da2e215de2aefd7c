/*
 * Sends a log entry to a SOAP service and, when the call fails, keeps it in a local XML file
 * instead. EnviarLog builds the endpoint from the "Endereco" app setting and calls the service. On
 * any exception it reads LogEventos.xml from the given folder through lerarquivolog, appends the
 * new entry and rewrites the whole file with EscreverLogEventos. Each rewrite keeps only entries
 * from the last day.
 */
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using BilhetadorFisico.Entities.Equipamentos;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;

namespace BilhetadorFisico.BusinessLogics.Server
{
    public class LogBL
    {
        public Boolean EnviarLog(int idBilhetador, string Log, string Evento, string caminho)
        {
            try
            {
                using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                {
                    string endereco = System.Configuration.ConfigurationManager.AppSettings["Endereco"];
                    // With no "Endereco" setting, the client keeps the endpoint it was constructed
                    // with.
                    if (!string.IsNullOrEmpty(endereco))
                    {
                        if (!endereco.ToUpper().Contains("HTTP"))
                            endereco = "http://" + endereco + "/moabconector/moabconector.asmx";
                        else
                            endereco += "/moabconector/moabconector.asmx";

                        cliente.Endpoint.Address = new EndpointAddress(endereco);                 
                    }

                    return cliente.EnviarLog(idBilhetador, Log, DateTime.Now, Evento);
                }
            }
            catch
            {
                // Any failure lands here, including a bad address or a service error. The method
                // then reports true even though the entry was only stored locally.
                LOG_EVENTO val = new LOG_EVENTO();
                val.dtVerificado = DateTime.Now;
                val.EVENTO = Evento;
                val.LOG = Log;
                // A null result means the file is missing or unreadable, so writing starts from an
                // empty list and overwrites whatever was there.
                List<LOG_EVENTO> lst = lerarquivolog(caminho);
                if (lst == null)
                    lst = new List<LOG_EVENTO>();
                lst.Add(val);
                EscreverLogEventos(lst, caminho);
                return true;
            }
        }

        private void EscreverLogEventos(List<LOG_EVENTO> lst, string caminho)
        {
            XElement important = new XElement("Logs");
            foreach (var item in lst)
            {
                XElement val = new XElement("Log");
                val.Add(new XElement("LOG", item.LOG));
                val.Add(new XElement("EVENTO", item.EVENTO));
                val.Add(new XElement("dtVerificado", item.dtVerificado));
                // Entries older than 24 hours are dropped on every rewrite. For example, an entry
                // stamped 30 hours ago disappears the next time any entry is saved.
                if(item.dtVerificado > DateTime.Now.AddDays(-1))
                    important.Add(val);
            }
            try
            {
                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);
                important.Save(caminho+"\\LogEventos.xml");
            }
            catch (Exception arg)
            {
                // Write errors are reported to the Windows event log and not rethrown, so the
                // caller cannot see them.
                EventLog.WriteEntry("LogEventosCota", "Erro ao gravar arquivo: " + arg.Message, EventLogEntryType.Error);
            }
        }

        private List<LOG_EVENTO> lerarquivolog(string caminho)
        {
            List<LOG_EVENTO> LstCota = new List<LOG_EVENTO>();
            try
            {
                string text = caminho;
                // The folder is created even though this method only reads.
                if (!Directory.Exists(text))
                    Directory.CreateDirectory(text);
                if (!File.Exists(text + "\\LogEventos.xml"))
                    return null;
                string @string = text + "\\LogEventos.xml";
                XDocument val = null;
                using (StreamReader streamReader = new StreamReader(@string, Encoding.GetEncoding("ISO-8859-1")))
                {
                    val = XDocument.Load((TextReader)streamReader);
                    foreach (XElement val2 in from c in val.Descendants((XName)"Log")
                                               select c)
                    {
                        // An entry missing a child element or holding an unparsable date is
                        // skipped on its own, and the rest are still read.
                        try
                        {
                            string text3 = val2.Element((XName)"LOG").Value;
                            string text4 = val2.Element((XName)"EVENTO").Value;
                            string text5 = val2.Element((XName)"dtVerificado").Value;
                            LstCota.Add(new LOG_EVENTO(text3, text4, Convert.ToDateTime(text5)));
                        }
                        catch
                        {
                        }
                    }
                }
                return LstCota;
            }
            catch
            {
                return null;
            }
        }
    }
}
