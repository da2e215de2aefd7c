/*
 * Polls printers over SNMP for alert entries, opens service tickets for new alerts, and keeps the
 * open tickets in an XML file so that they can be closed once the alert is gone.
 * MonitorarImpressoras first calls lerarquivochamados, which walks each saved ticket's printer
 * again and closes cleared tickets on the connector service. It then walks each configured
 * printer's alert table with GetBulk requests, filters the rows by the SoPapel setting, and opens
 * a ticket for each IP and error pair that is not already open. Finally it rewrites the file
 * through EscreverArquivoChamados. AtualizaBilhetador copies settings from the service into the
 * executable's configuration through UpdateAppSettings.
 */
using BilhetadorFisico.BusinessLogics.Equipamentos;
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Equipamentos;
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
namespace BilhetadorFisico.BusinessLogics.Monitoramento
{
    /// <summary>
    /// Has no fields, and each call builds its own SNMP targets and service clients, so the only
    /// state kept between runs is the XML file and the application configuration.
    /// </summary>
    public class MonitoramentoBL
    {
        /// <summary>
        /// caminho is the folder that holds chamadosAbertos.xml. The order matters: reading the
        /// file first closes cleared tickets and yields the list used to skip duplicates, the walk
        /// then fills the candidate list, and tickets are opened only after every printer has been
        /// walked.
        /// </summary>
        public void MonitorarImpressoras(string caminho)
        {
            // A missing setting makes Convert.ToInt32 return 0, while an unparsable value throws
            // out of the method before the file is touched.
            int bilhetadorid = Convert.ToInt32(ConfigurationManager.AppSettings["BilhetadorId"]);
            bool bSoPapel = true;

            try
            {
                // A missing SoPapel makes Convert.ToBoolean return false, which turns filtering
                // off. The initial true survives only when the value fails to parse, because the
                // exception is swallowed.
                bSoPapel = Convert.ToBoolean(ConfigurationManager.AppSettings["SoPapel"]);
            }
            catch { }

            string strErro = string.Empty;
            List<IMPRESSORA> lstImpressoras = new ImpressoraBL().ObterListaDeImpressoras(bilhetadorid, out strErro);


            // lstChamados gets one candidate per alert row found in this run. lstArqAtual is the
            // list of tickets still open after the file pass, and it is null only when no file
            // existed.
            List<CHAMADO_PREVENTIVO> lstChamados = new List<CHAMADO_PREVENTIVO>();
            List<CHAMADO_PREVENTIVO> lstArqAtual = lerarquivochamados(caminho);
            if (lstArqAtual == null)
                lstArqAtual = new List<CHAMADO_PREVENTIVO>();

            // Each printer is walked on its own, so a failure on one does not stop the others.
            foreach (IMPRESSORA item in lstImpressoras)
            {
                UdpTarget target = null;
                try
                {

                    Dictionary<string, Dictionary<uint, AsnType>> table = new Dictionary<string, Dictionary<uint, AsnType>>();
                    List<uint> colTypes = new List<uint>();
                    // GetBulk needs SNMP version 2, so the request is sent as version 2c with the
                    // "public" community.
                    AgentParameters param = new AgentParameters(SnmpVersion.Ver2, new OctetString("public"));
                    IpAddress add = new IpAddress(item.impressora_IP);
                    // An address that IpAddress cannot parse or resolve is logged to the event
                    // log, and the printer is skipped without opening a socket.
                    if (!add.Valid)
                    {
                        EventLog.WriteEntry("Erro ao procurar IP", "Unable to resolve name or error in address for peer: " + item.impressora_IP);
                        continue;
                    }
                    target = new UdpTarget((System.Net.IPAddress)add);

                    // The walk root is this OID with .1 appended, and every binding found under it
                    // is treated as a row of the alert table.
                    Oid oidVisto = new Oid(".1.3.6.1.4.1.641.6.5.1.1.6");
                    oidVisto.Add(1);

                    Pdu pduVisto = Pdu.GetBulkPdu();
                    pduVisto.VbList.Add(oidVisto);
                    pduVisto.NonRepeaters = 0;
                    // Each request may return up to 100 bindings that follow the start OID, so a
                    // long table takes several round trips.
                    pduVisto.MaxRepetitions = 100;

                    // Tracks the last OID returned, which drives both the loop condition and the
                    // start of the next request.
                    Oid lastRetrievedOid = (Oid)oidVisto.Clone();

                    // Loop over the table
                    while (oidVisto.IsRootOf(lastRetrievedOid))
                    {
                        SnmpPacket response = null;
                        response = target.Request(pduVisto, param);

                        // Walk over the variable bindings in the response adding them
                        // to the hash table

                        foreach (Vb v in response.Pdu.VbList)
                        {
                            // This is recorded before the scope test, so the first binding past
                            // the table also ends the outer while loop.
                            lastRetrievedOid = (Oid)v.Oid.Clone();
                            if (oidVisto.IsRootOf(v.Oid))
                            {
                                // For example, a binding at root.4.2 gives the suffix [4,2], which
                                // is column 4 and row key "2".
                                uint[] suffix = Oid.GetChildIdentifiers(oidVisto, v.Oid);

                                // Extract the tabular instance identifier from the suffix.
                                uint[] instance = new uint[suffix.Length - 1];
                                Array.Copy(suffix, 1, instance, 0, suffix.Length - 1);
                                string key = InstanceToString(instance);

                                // Column type is the first element of the suffix
                                uint col = suffix[0];

                                // Add the column to the list of known columns present in the table
                                if (!colTypes.Contains(col))
                                    colTypes.Add(col);

                                // Put the value into the table
                                if (table.ContainsKey(key))
                                {
                                    table[key][col] = (AsnType)v.Value.Clone();
                                }
                                else
                                {
                                    // A new row key produces exactly one candidate, built from the
                                    // first value seen for that row. Later columns of the same row
                                    // only overwrite the cell. The candidate's Erro is the value's
                                    // text and its OID is the full binding OID.
                                    table[key] = new Dictionary<uint /* col */, AsnType>();
                                    table[key][col] = (AsnType)v.Value.Clone();
                                    CHAMADO_PREVENTIVO chamado = new CHAMADO_PREVENTIVO(item.impressora_IP, item.impressora_serial, table[key][col].ToString(), v.Oid.ToString(), DateTime.Now);
                                    lstChamados.Add(chamado);

                                    table[key][col] = null;
                                }
                            }
                            else
                            {
                                // Entry is outside the scope of the walk. Escape the for loop
                                break;
                            }
                        }

                        // If we are not done, reapeat the collection loop
                        if (oidVisto.IsRootOf(lastRetrievedOid))
                        {
                            // The same PDU is reused, now starting at the last OID received, so
                            // the next GetBulk continues after it instead of repeating rows.
                            pduVisto.VbList.Clear();
                            pduVisto.VbList.Add(lastRetrievedOid);
                            pduVisto.NonRepeaters = 0;
                            // Restart the bulk request at the last OID we received
                            pduVisto.MaxRepetitions = 100;
                        }
                    }

                    // Closed here on success; the catch below closes it when the walk fails.
                    target.Close();

                    // An empty table is only printed to the console. Nothing is logged and no
                    // ticket is affected.
                    if (!(table.Count > 0))
                    {
                        Console.WriteLine("No results returned.\n");
                    }
                }
                catch (Exception e)
                {
                    // Any failure, such as a request timeout, ends this printer's walk without
                    // logging. Candidates added before the failure stay in lstChamados and are
                    // still processed.
                    if (target != null)
                        target.Close();
                }
            }



            try
            {
                foreach (CHAMADO_PREVENTIVO item in lstChamados)
                {
                    bool envia = true;
                    // With filtering on, only paper, cover and tray alerts are sent. For example,
                    // "Paper Jam" passes through the case-insensitive PAPER test, "Tray 2 Low"
                    // passes only with that exact case, and "Toner Low" is dropped.
                    if (bSoPapel)
                    {
                        if (item.Erro.ToUpper().Contains("CLOSE") ||
                            item.Erro.ToUpper().Contains("PAPER") ||
                            item.Erro.Contains("Tray 1 Empty") ||
                            item.Erro.Contains("Tray 2 Empty") ||
                            item.Erro.Contains("Tray 1 Low") ||
                            item.Erro.Contains("Tray 2 Low"))
                        {
                            envia = true;
                        }
                        else
                            envia = false;
                    }

                    if (envia)
                    {
                        // The serial number is the text before the first '-' of the returned
                        // string, or the whole string when it has no dash.
                        string serial = new CapturadorBL().SerialAlternatingGeneral(item.impressora_IP);
                        string[] serialandpaginas = serial.Split('-');

                        string serialnumber = serialandpaginas[0];
                        // The duplicate check uses the IP and the exact error text. Because each
                        // new ticket is appended to lstArqAtual, two rows with the same text on
                        // one printer open only one ticket per run.
                        var e = lstArqAtual.Where(i => (i.impressora_IP == item.impressora_IP && i.Erro == item.Erro)).FirstOrDefault();
                        if (e == null)
                        {
                            using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                            {
                                string Endpoint = ConfigurationManager.AppSettings["Endereco"];
                                if (!string.IsNullOrEmpty(Endpoint))
                                {
                                    if (Endpoint.ToUpper().Contains("HTTP"))
                                        Endpoint = Endpoint + "/moabconector/moabconector.asmx";
                                    else
                                        Endpoint = "http://" + Endpoint + "/moabconector/moabconector.asmx";

                                    cliente.Endpoint.Address = new EndpointAddress(Endpoint);

                                }
                           
                                 // The ticket is recorded only after AbrirChamado returns.
                                 cliente.AbrirChamado(7, 1, item.Erro, 19, serialnumber);
                                // The ticket is saved with the serial from
                                // SerialAlternatingGeneral rather than the one from the printer
                                // list, and that saved serial is what FinalizarChamado later
                                // receives.
                                CHAMADO_PREVENTIVO chamado = new CHAMADO_PREVENTIVO(item.impressora_IP, serialnumber, item.Erro, item.OID, item.dtVerificado);
                                lstArqAtual.Add(chamado);
                            }
                        }
                    }


                }
            }
            finally
            {
                // The file is rewritten whole from this list, which no longer holds the tickets
                // closed while reading. It is written even when opening a ticket throws, so the
                // tickets opened before the failure are kept.
                EscreverArquivoChamados(lstArqAtual, caminho);
            }
        }


        /// <summary>
        /// Joins the identifiers with dots to form a row key. For example, [3,7,2] gives "3.7.2".
        /// </summary>
        public static string InstanceToString(uint[] instance)
        {
            StringBuilder sb = new StringBuilder();
            foreach (uint u in instance)
            {
                if (sb.Length == 0)
                    sb.Append(u);
                else
                    sb.AppendFormat(".{0}", u);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Loads the saved tickets and re-walks each printer's alert column. Every ticket whose
        /// printer answered the whole walk without its error text is closed on the service.
        /// Returns the tickets still open, or null when there is no file.
        /// </summary>
        private List<CHAMADO_PREVENTIVO> lerarquivochamados(string caminho)
        {
            // Collects the tickets that stay open; this list is what the caller later writes back
            // to the file.
            List<CHAMADO_PREVENTIVO> lst = new List<CHAMADO_PREVENTIVO>();
            try
            {
                string sCaminho = caminho;
                // The folder is created even when no file exists yet, so the later write has
                // somewhere to go.
                if (!System.IO.Directory.Exists(sCaminho))
                    System.IO.Directory.CreateDirectory(sCaminho);

                if (System.IO.File.Exists(sCaminho + @"\chamadosAbertos.xml"))
                {
                    string path = sCaminho + @"\chamadosAbertos.xml";
                    XDocument document = null;

                    // The file is decoded as ISO-8859-1 for the saved error texts.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.GetEncoding("ISO-8859-1")))
                    {
                        document = XDocument.Load(sr);

                        // Takes every Chamado element at any depth, in document order.
                        IEnumerable<XElement> chamados = from c in document.Descendants("Chamado") select c;
            
                        foreach (XElement chamado in chamados)
                        {
                            CHAMADO_PREVENTIVO item = null;
                            try
                            {
                                // Holds the first value of every row, joined without separators,
                                // for the substring test on the saved error.
                                string SnmpRetorno = string.Empty;
                                string ip = chamado.Element("impressora_IP").Value;
                                string serial = chamado.Element("impressora_serial").Value;
                                string erro = chamado.Element("Erro").Value;
                                string OID = chamado.Element("OID").Value;
                                // A missing element or an unparsable date throws to the catch below,
                                // which drops only this entry.
                                DateTime dtVerificado = Convert.ToDateTime(chamado.Element("dtVerificado").Value);

                                item = new CHAMADO_PREVENTIVO();
                                item.impressora_IP = ip;
                                item.impressora_serial = serial;
                                item.Erro = erro;
                                item.OID = OID;
                                item.dtVerificado = dtVerificado;

                                // Becomes true only when the walk finished and the target was
                                // closed. Any exception leaves it false, so the ticket is kept.
                                bool verificado = false;
                                UdpTarget target = null;
                                try
                                {

                                    Dictionary<string, Dictionary<uint, AsnType>> table = new Dictionary<string, Dictionary<uint, AsnType>>();
                                    List<uint> colTypes = new List<uint>();
                                    AgentParameters param = new AgentParameters(SnmpVersion.Ver2, new OctetString("public"));
                                    IpAddress add = new IpAddress(ip);
                                    if (!add.Valid)
                                    {
                                        EventLog.WriteEntry("Erro ao procurar IP", "Unable to resolve name or error in address for peer: " + ip);
                                    }
                                    target = new UdpTarget((System.Net.IPAddress)add);

                                    Oid oidVisto = new Oid(".1.3.6.1.4.1.641.6.5.1.1.6");
                                    oidVisto.Add(1);
                                    Pdu pduVisto = Pdu.GetBulkPdu();
                                    pduVisto.VbList.Add(oidVisto);
                                    pduVisto.NonRepeaters = 0;
                                    pduVisto.MaxRepetitions = 100;

                                    Oid lastRetrievedOid = (Oid)oidVisto.Clone();

                                    // Loop over the table
                                    while (oidVisto.IsRootOf(lastRetrievedOid))
                                    {
                                        SnmpPacket response = null;
                                        response = target.Request(pduVisto, param);


                                        // Walk over the variable bindings in the response adding them
                                        // to the hash table

                                        foreach (Vb v in response.Pdu.VbList)
                                        {
                                            lastRetrievedOid = (Oid)v.Oid.Clone();
                                            if (oidVisto.IsRootOf(v.Oid))
                                            {
                                                uint[] suffix = Oid.GetChildIdentifiers(oidVisto, v.Oid);

                                                // Extract the tabular instance identifier from the suffix.
                                                uint[] instance = new uint[suffix.Length - 1];
                                                Array.Copy(suffix, 1, instance, 0, suffix.Length - 1);
                                                string key = InstanceToString(instance);

                                                // Column type is the first element of the suffix

                                                uint col = suffix[0];

                                                // Add the column to the list of known columns present in the table
                                                if (!colTypes.Contains(col))
                                                    colTypes.Add(col);

                                                // Put the value into the table
                                                if (table.ContainsKey(key))
                                                {
                                                    table[key][col] = (AsnType)v.Value.Clone();
                                                }
                                                else
                                                {
                                                    table[key] = new Dictionary<uint /* col */, AsnType>();
                                                    table[key][col] = (AsnType)v.Value.Clone();

                                                    // For example, rows "Tray 1 Empty" and "Cover Open"
                                                    // give "Tray 1 EmptyCover Open", which still
                                                    // contains "Tray 1 Empty", so that ticket stays
                                                    // open.
                                                    SnmpRetorno += table[key][col].ToString();

                                                }
                                            }
                                            else
                                            {
                                                // Entry is outside the scope of the walk. Escape the for loop
                                                break;
                                            }
                                        }

                                        // If we are not done, reapeat the collection loop
                                        if (oidVisto.IsRootOf(lastRetrievedOid))
                                        {
                                            pduVisto.VbList.Clear();
                                            pduVisto.VbList.Add(lastRetrievedOid);
                                            pduVisto.NonRepeaters = 0;
                                            // Restart the bulk request at the last OID we received
                                            pduVisto.MaxRepetitions = 100;
                                        }
                                    }

                                    target.Close();
                                    verificado = true;

                                    if (!(table.Count > 0))
                                    {
                                        Console.WriteLine("No results returned.\n");
                                    }
                                }
                                catch (Exception e)
                                {
                                    if (target != null)
                                        target.Close();
                                    // A walk failure is logged, and the ticket stays open through
                                    // the check below.
                                    EventLog.WriteEntry("MonitorImpressora", "Erro ao Monitorar impressoras: " + e.Message, EventLogEntryType.Error);
                                }


                                // A ticket is closed only when the whole walk completed without its
                                // error text, so an unreachable printer keeps its ticket. An empty
                                // saved error always matches, so that ticket is kept.
                                if (verificado && !SnmpRetorno.Contains(erro))
                                {
                                    using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                    {
                                        // Uses the same endpoint rule as when tickets are opened.
                                        string Endpoint = ConfigurationManager.AppSettings["Endereco"];
                                        if (!string.IsNullOrEmpty(Endpoint))
                                        {
                                            if (Endpoint.ToUpper().Contains("HTTP"))
                                                Endpoint = Endpoint + "/moabconector/moabconector.asmx";
                                            else
                                                Endpoint = "http://" + Endpoint + "/moabconector/moabconector.asmx";

                                            cliente.Endpoint.Address = new EndpointAddress(Endpoint);

                                        }
                                        // A false result from the service keeps the ticket in the
                                        // file so that closing it is tried again on the next run.
                                        bool ret = cliente.FinalizarChamado(7, 1, "Solucionado problema", 19, serial);
                                        if (!ret)
                                        {
                                            lst.Add(item);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the walk failed or the alert text is still
                                    // reported.
                                    lst.Add(item);
                                }
                            }
                            catch (Exception e)
                            {
                                // Only this entry is affected. It stays in the file when it was read
                                // and only closing it failed, and the remaining entries are still
                                // handled.
                                if (item != null)
                                    lst.Add(item);
                                // Each entry is logged separately with its own message.
                                EventLog.WriteEntry("MonitorImpressora", "Erro ao ler chamado: " + e.Message, EventLogEntryType.Error);
                            }
                        }
                    }
                }
                else
                    return null;



            }
            catch (Exception e)
            {
                // A failure outside the per-entry handling, such as malformed XML, is logged, and
                // the tickets handled so far are returned instead of null. Entries after the
                // failure are not in the returned list.
                EventLog.WriteEntry("MonitorImpressora", "Erro ao ler arquivo : " + e.Message, EventLogEntryType.Error);

            }

            return lst;

        }

        private void EscreverArquivoChamados(List<CHAMADO_PREVENTIVO> lst, string caminho)
        {
            // The whole document is built in memory before any disk access, so a save failure
            // leaves the old file in place.
            XElement root = new XElement("Chamados");

            foreach (CHAMADO_PREVENTIVO item in lst)
            {
                XElement chamado = new XElement("Chamado");
                chamado.Add(new XElement("impressora_IP", item.impressora_IP));
                chamado.Add(new XElement("impressora_serial", item.impressora_serial));
                chamado.Add(new XElement("Erro", item.Erro));
                chamado.Add(new XElement("OID", item.OID));
                // The date is written in XML date format, which Convert.ToDateTime reads back when
                // the file is loaded.
                chamado.Add(new XElement("dtVerificado", item.dtVerificado));
                root.Add(chamado);
            }

            try
            {

                if (!System.IO.Directory.Exists(caminho))
                    System.IO.Directory.CreateDirectory(caminho);

                // Overwrites the file, so every ticket missing from lst disappears from it.
                root.Save(caminho + @"\chamadosAbertos.xml");
            }
            catch (Exception e)
            {
                // A save failure is only logged and not thrown, so the caller's finally block
                // completes normally.
                EventLog.WriteEntry("MonitorImpressora", "Erro ao gravar arquivo: " + e.Message, EventLogEntryType.Error);
            }



        }


        /// <summary>
        /// Fetches this instance's record from the connector service and stores two of its values
        /// in the application configuration.
        /// </summary>
        public void AtualizaBilhetador()
        {
            try
            {
                // Reads the idBilhetador key; a missing key makes Convert.ToInt32 return 0.
                int id = Convert.ToInt32(ConfigurationManager.AppSettings["idBilhetador"]);
                LORNEVIKConector.BILHETADOR_WEB bilhetadorweb;
                using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                {
                    string Endpoint = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(Endpoint))
                    {
                        if (Endpoint.ToUpper().Contains("HTTP"))
                            Endpoint = Endpoint + "/moabconector/moabconector.asmx";
                        else
                            Endpoint = "http://" + Endpoint + "/moabconector/moabconector.asmx";

                        cliente.Endpoint.Address = new EndpointAddress(Endpoint);

                    }
                    // The client is disposed right after this call, before the configuration is
                    // written.
                    bilhetadorweb = cliente.ObterBilhetador(id);
                }


                // EnviaDados is saved before IntervaloEnvio is tried, so a failure on the second
                // leaves the first in place.
                UpdateAppSettings("EnviaDados", bilhetadorweb._envia_dados.ToString());
                try
                {
                    UpdateAppSettings("IntervaloEnvio", bilhetadorweb._tempoEnvio.ToString());
                }
                catch { }


            }
            catch (Exception e)
            {
                // Any failure up to this point, whether the service call or the first save, is
                // only logged.
                EventLog.WriteEntry("LORNEVIK", "Não foi possivel atualizar bilhetador: " + e.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// An instance wrapper that lets callers holding an object use the static
        /// UpdateAppSettings.
        /// </summary>
        public void AtualizarConfig(string chave, string valor)
        {
            UpdateAppSettings(chave, valor);
        }

        /// <summary>
        /// Writes one appSettings key into the executable's own configuration file and makes the
        /// new value visible to later ConfigurationManager.AppSettings reads in this process.
        /// </summary>
        public static void UpdateAppSettings(string chave, string valor)
        {
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.
                OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            // Removing first does nothing when the key is absent, so the same two steps set the
            // value whether the key is new or already present.
            config.AppSettings.Settings.Remove(chave);
            config.AppSettings.Settings.Add(chave, valor);
            // Only modified settings are written, and the process needs write access to the
            // configuration file.
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Without the refresh, AppSettings would keep returning the cached value until the
            // process restarts.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }

    }
}
