/*
 * Collects printer counters for one biller id and reports them as XML. The printer list is loaded
 * from the file named in configuration. Each printer's physical counters are read, and toner data
 * is read only for printers that returned counters. The results are written onto the printer
 * objects, serialized into one BilhetagemFisica document, and either saved under the local folder
 * or sent through the SOAP connector, with a local save if the send fails. When AnaliseImpressoras
 * is on, printers left with no counter list are pinged and the unreachable ones go out in a
 * separate Offline document. A second entry point reads two SNMP values per printer directly
 * instead. Progress builds up in an out log string, and event log entries pass through GerarLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BilhetadorFisico.BusinessLogics.Equipamentos;
using BilhetadorFisico.BusinessLogics.Bilhetagem;

using BilhetadorFisico.Entities.Bilhetagem;
using BilhetadorFisico.Entities.Equipamentos;
using System.Xml.Linq;
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using System.Net.Sockets;
using SnmpSharpNet;
using System.ServiceModel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Configuration;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    /// <summary>
    /// One instance holds the helper business objects built by its constructor. The entry points
    /// change the IMPRESSORA objects they load (CONTADOR_FISICO, TONER) before those objects are
    /// serialized.
    /// </summary>
    public class ScannerBL
    {
        #region Privates
        /// <summary>
        /// Supplies the printer lists read from the configured file, used by CarregarListas and
        /// CarregarListasTonner.
        /// </summary>
        private ImpressoraBL impressoraBL;
        /// <summary>
        /// Reads the physical counters of one printer for IniciarCapturaBilhetagemFisica.
        /// </summary>
        private BilhetagemFisicaBL bilhetagemFisicaBL;
        /// <summary>
        /// Reads toner data for printers whose physical capture succeeded.
        /// </summary>
        private BilhetagemTonerBL bilhetagemTonerBL;
        /// <summary>
        /// Filled by CarregarListasTonner and set back to null by LimparListasTonner.
        /// </summary>
        private List<IMPRESSORA> listaImpressorasTonner;
        /// <summary>
        /// Set only by the two-argument constructor. When true it turns debug logging on whatever
        /// the configuration says.
        /// </summary>
        private bool gerarLogDebug;

        #endregion

        #region Publics
        public bool GerarLogDebug
        {
            get
            {
                // Debug logging is on when the constructor asked for it. Otherwise a missing key
                // means false, but any present value must parse as a boolean or every debug log
                // call throws.
                return gerarLogDebug || (ConfigurationManager.AppSettings["GerarLogDebug"] != null ? Convert.ToBoolean(ConfigurationManager.AppSettings["GerarLogDebug"]) : false);
            }
        }
        /// <summary>
        /// Sinalizador que indica que a parada do serviço foi solicitada.
        /// </summary>
        public bool ParadaSolicitada { get; set; }
        /// <summary>
        /// Quantidade de ThreadPool iniciadas la restrição
        /// </summary>
        public int ThreadPool { get; private set; }

        /// <summary>
        /// Valor que indica o caminho do arquivo com as impressoras a serem bilhetadas. Copiado do arquivo de configuração.
        /// </summary>
        public string CaminhoArquivoImpressoras
        {
            get
            {
                // Read from AppSettings on every access, so a changed configuration takes effect
                // on the next run. A missing key gives null, which is passed on as is to
                // ImpressoraBL.
                return ConfigurationManager.AppSettings["CaminhoArquivoImpressoras"];
            }
        }

        /// <summary>
        /// Picks the output: true saves XML files to disk, false sends them to the connector
        /// service.
        /// </summary>
        public bool GravarXMLLocal
        {
            get
            {
                // Convert.ToBoolean of a missing (null) key gives false. Text other than a boolean
                // throws FormatException, which GerarXMLColetado's outer catch turns into its erro
                // message.
                return Convert.ToBoolean(ConfigurationManager.AppSettings["GravarXMLLocal"]);
            }
        }

        public bool SolucaoLocal
        {
            get
            {
                // Parsed the same way as the other switches: a missing key means false and any
                // other text must be a boolean.
                return Convert.ToBoolean(ConfigurationManager.AppSettings["SolucaoLocal"]);
            }

        }

        /// <summary>
        /// Decides whether IniciarCapturasBilhetagem pings the printers that got no counter list
        /// and reports the offline ones.
        /// </summary>
        public bool AnaliseImpressoras
        {
            get
            {
                return Convert.ToBoolean(ConfigurationManager.AppSettings["AnaliseImpressoras"]);
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Inicializa as rotinas geradoras do ScannerBL. A instancia de ScannerBL é que contabiliza o consumo, o que impede que em uma
        /// mesma execução de trabalhos de scanners o mesmo IP seja calculado mais de uma vez. Para garantir esta execução única
        /// é necessário fazer apenas uma instancia de scannerBL para todos os trabalhos necessários de scanners.
        /// </summary>
        /// <param name="threadPool">Quantidade de ThreadPool que devem ser executadas para cada trabalho solicitado. Este valor pode ser definivo no arquivo de configuração.</param>

        public ScannerBL(int threadPool)
        {
            // The pool size is only stored here and exposed through the read-only ThreadPool
            // property.
            this.ThreadPool = threadPool;
            this.impressoraBL = new ImpressoraBL();
            this.bilhetagemFisicaBL = new BilhetagemFisicaBL();
            this.bilhetagemTonerBL = new BilhetagemTonerBL();
        }

        /// <summary>
        /// Same setup as the one-argument constructor, but it can also force debug logging on
        /// through gerarLogDebug.
        /// </summary>
        public ScannerBL(int threadPool, bool gerarLogDebug)
        {
            this.ThreadPool = threadPool;
            this.gerarLogDebug = gerarLogDebug;
            this.impressoraBL = new ImpressoraBL();
            this.bilhetagemFisicaBL = new BilhetagemFisicaBL();
            this.bilhetagemTonerBL = new BilhetagemTonerBL();
        }

        /// <summary>
        /// Main capture pass. It loads the printers, reads physical counters one by one, reads
        /// toner only for the successful ones, sends a single XML if at least one succeeded, and
        /// then optionally runs the offline analysis. Every exception ends up in the out log, so
        /// callers never see one thrown. The path argument is passed through unchanged to
        /// BilhetagemFisicaBL for each printer.
        /// </summary>
        public void IniciarCapturasBilhetagem(int idBilhetador, out string log, string path)
        {
            log = String.Empty;
            try
            {
                log = "Iniciando Bilhetagem!\nObtendo dados servidor!";
                string erroNormal = string.Empty;
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Iniciado o processo de captura de informação das impressoras! Buscando dados do servidor.");

                // If the loader returns null, the Count on the next line throws, and the outer
                // catch records only the message in log.
                List<IMPRESSORA> listaImpressoras = CarregarListas(idBilhetador, out erroNormal);
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Processo de captura de bilhetagens iniciado para " + listaImpressoras.Count + " impressoras!");

                if (!String.IsNullOrEmpty(erroNormal))
                    log += "\n" + erroNormal;

                log += "\nIniciado bilhetagem para " + listaImpressoras.Count + " impressoras!";

                int impressorasBilhetadas = 0;
                // Becomes true once any printer yields a non-empty counter list. With no successes
                // at all, no collected XML is built or sent.
                bool fazerXML = false;
                 
                log += "\nEntrou for";
                String InternLog = String.Empty;
                // Each printer has its own try block, so one failing printer is noted in log and
                // the loop goes on with the next.
                for (int i = 0; i < listaImpressoras.Count(); i++)
                {
                    try
                    {
                        // Each printer's internal log is appended to InternLog.
                        String InternLogImpressora;
                        // This call replaces the printer's CONTADOR_FISICO with whatever the
                        // reader returned, including null. The offline filter below depends on
                        // that.
                        bool bilhetada = IniciarCapturaBilhetagemFisica(listaImpressoras.ElementAt(i), path, out InternLogImpressora);
                        InternLog += InternLogImpressora;
                        if (bilhetada)
                        {
                            impressorasBilhetadas++;
                            //Tratamento para ser feito caso consiga coletar a bilhetagem fisica (aqui ele chama a coleta de bilhetagem de toner)
                            IniciarCapturaBilhetagemToner(listaImpressoras.ElementAt(i));
                            fazerXML = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        log += "\nErro dentro for: " + ex.Message;
                    }
                }
                // The per-printer internal logs are framed between start and end markers so they
                // can be told apart from the summary lines.
                log += "Log Interno: =====INICIO====\n";
                log += InternLog;
                log += "Log Interno: =====FIM====\n";
                log += "\nCapturado informações de " + impressorasBilhetadas.ToString() + " impressoras!\nEnviando XML";

                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Captura de bilhetagens finalizada.");

                erroNormal = string.Empty;
                // The name argument is empty, so every Nome element in this document is empty.
                if (fazerXML)
                    GerarXMLColetado(listaImpressoras, String.Empty, out erroNormal);

                // erroNormal is reset before the XML step, so this reports only XML or send errors
                // and not loader errors.
                if (!String.IsNullOrEmpty(erroNormal))
                    log += "\n" + erroNormal;
                log += "\nEnviado XML as " + DateTime.Now.ToString();
                log += "\nComputador " + Environment.MachineName + "!";

                if (!String.IsNullOrEmpty(erroNormal))
                    GerarLogDepuracao("Bilhetador: ", EventLogEntryType.Information, "", String.Format("Erro: {0}", erroNormal));

                // Only printers whose counter list is null are candidates for the ping check. A
                // printer that returned an empty list is not null, so it is not checked even
                // though it was not billed.
                List<IMPRESSORA> listConsultaOffline = listaImpressoras.Where(i => i.CONTADOR_FISICO == null).ToList();
                if (AnaliseImpressoras)
                    AnaliseImpressorasOnline(listConsultaOffline, idBilhetador);

                LimparListas();
            }
            catch (Exception ex)
            {
                // Anything thrown outside the per-printer try ends the pass here. Steps after the
                // throw, such as the XML send or the offline analysis, are skipped.
                log += "\nErro: " + ex.Message;
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Error, "DEPURAÇÃO ======> ", ex.Message);
            }
        }

        /// <summary>
        /// Alternative pass that reads two SNMP values per printer through CapturadorBL instead of
        /// BilhetagemFisicaBL. The first value becomes the Geral counter and the second the Color
        /// counter. It does no toner capture and no offline analysis.
        /// </summary>
        public void IniciarCapturasBilhetagemDC(int idBilhetador, out string log, string path)
        {
            log = String.Empty;
            try
            {
                log = "Iniciando Bilhetagem!\nObtendo dados servidor!";
                string erro = String.Empty;

                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Iniciado o processo de captura de informação das impressoras! Buscando dados do servidor.");
                List<IMPRESSORA> listaImpressoras = CarregarListas(idBilhetador, out erro);
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Processo de captura de bilhetagens iniciado para " + listaImpressoras.Count + " impressoras!");

                if (!String.IsNullOrEmpty(erro))
                    log += "\n" + erro;

                log += "\nIniciado bilhetagem para " + listaImpressoras.Count + " impressoras!";

                // Counts printers whose Geral value parsed to more than zero. For example, reads
                // of "0" and "1520" count one printer, although both printers set fazerXML.
                int tentativas = 0;
                bool fazerXML = false;
                
                CapturadorBL capturadorBL = new CapturadorBL();

                log += "\nEntrou for";

                for (int i = 0; i < listaImpressoras.Count(); i++)
                {
                    try
                    {
                        // The raw SNMP results are kept as strings and logged before any
                        // conversion, so log shows the values even when parsing fails later.
                        String tmpContadorPreto = capturadorBL.ObterDadosSNMP(listaImpressoras.ElementAt(i).impressora_IP, ".1.3.6.1.2.1.43.10.2.1.4.1.1");
                        String tmpContadorColor = capturadorBL.ObterDadosSNMP(listaImpressoras.ElementAt(i).impressora_IP, ".1.3.6.1.4.1.11.2.3.9.4.2.1.4.1.2.7.0");

                        log = log + "\nIP: " + listaImpressoras.ElementAt(i).impressora_IP + "Geral: " + tmpContadorPreto + " - Colo: " + tmpContadorColor;

                        // Any previous counters on the printer are discarded here, before either
                        // conversion is tried.
                        listaImpressoras.ElementAt(i).CONTADOR_FISICO = new List<CONTADOR_FISICO>();
                        CONTADOR_FISICO cF = new CONTADOR_FISICO();
                        // Each counter is stamped with its own DateTime.Now, so the Geral and
                        // Color reading times can differ slightly.
                        cF.CONTADOR_FISICO_DATA = DateTime.Now;
                        cF.TIPO_CONTADOR_ID = (int)EnumContadores.Geral;
                        cF.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Geral, TIPO_CONTADOR_DESCRICAO = "Geral" };
                        // If either value is not numeric, Convert.ToInt32 throws and the catch
                        // below logs the error and skips the printer. CONTADOR_FISICO was already
                        // replaced by a new list, so the printer stays in the report with no
                        // counters or with only the "Geral" one.
                        cF.CONTADOR_FISICO_QUANTIDADE = Convert.ToInt32(tmpContadorPreto);
                        listaImpressoras.ElementAt(i).CONTADOR_FISICO.Add(cF);

                        CONTADOR_FISICO cFCor = new CONTADOR_FISICO();
                        cFCor.CONTADOR_FISICO_DATA = DateTime.Now;
                        cFCor.TIPO_CONTADOR_ID = (int)EnumContadores.Color;
                        cFCor.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Color, TIPO_CONTADOR_DESCRICAO = "Color" };
                        // A non-numeric Color value throws after Geral was already added. The
                        // printer then goes into the XML with only its Geral counter.
                        cFCor.CONTADOR_FISICO_QUANTIDADE = Convert.ToInt32(tmpContadorColor);
                        listaImpressoras.ElementAt(i).CONTADOR_FISICO.Add(cFCor);

                        log += "\nQtde Contadores: " + (listaImpressoras.ElementAt(i).CONTADOR_FISICO.Count());

                        // Reached only when both conversions succeed, so a printer with a bad
                        // value never triggers the XML on its own.
                        fazerXML = true;
                        if (Convert.ToInt32(tmpContadorPreto) > 0)
                        {
                            tentativas++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-printer errors here always go to the event log through GerarLog,
                        // whatever the debug setting. They are not added to the returned log.
                        GerarLog("1.IniciarCapturasBilhetagemDC", EventLogEntryType.Error, "Erro ao capturar IP " + listaImpressoras.ElementAt(i).impressora_IP + ": ", ex.Message);
                    }

                }
                log += "\nCapturado informações de " + tentativas.ToString() + " impressoras!\nEnviando XML";
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Information, "DEPURAÇÃO ======> ", "Captura de bilhetagens finalizada.");


                erro = String.Empty;

                // When every printer failed, fazerXML stays false and nothing is sent. The log
                // still reports "Enviado XML" below.
                if (fazerXML)
                    GerarXMLColetado(listaImpressoras, String.Empty, out erro);

                if (!String.IsNullOrEmpty(erro))
                    log += "\n" + erro;
                log += "\nEnviado XML as " + DateTime.Now.ToString();
                log += "\nComputador " + Environment.MachineName + "!";

                if (!String.IsNullOrEmpty(erro))
                    GerarLogDepuracao("Bilhetador: ", EventLogEntryType.Information, "", "Erro: " + erro);
            }
            catch (Exception ex)
            {
                log += "\nErro: " + ex.Message;
                GerarLogDepuracao("1.IniciarCapturasBilhetagem", EventLogEntryType.Error, "DEPURAÇÃO ======> ", ex.Message);
            }
        }

        /// <summary>
        /// Gera XML pulverizado na pasta raiz C:\Dradanix com os dados coletados na bilhetagem física e de toner das impressoras scaneadas.
        /// </summary>
        /// <param name="listaImpressoras">Lista de impressoras</param>
        /// <param name="nome">Nome a ser usado para o XML.</param>
        /// <param name="erro">Mensagem de erro a ser retornada, caso seja identificado algum problema, caso contrário, retorna string vazia</param>
        public void GerarXMLColetado(List<IMPRESSORA> listaImpressoras, string nome, out String erro)
        {
            // Builds a BilhetagemFisica document with a Header, one Impressora entry per list item
            // and a Footer count, then stores or sends it. Each section of a printer is wrapped in
            // its own catch, so bad data in one section leaves that element empty and does not
            // drop the printer. Failures outside those sections are returned through erro and are
            // not thrown.
            erro = String.Empty;

            try
            {
                XElement mainElement = new XElement("BilhetagemFisica");
                XElement headerElement = new XElement("Header");
                XElement impressorasElement = new XElement("Impressoras");
                XElement footerElement = new XElement("Footer");

                // The header time and the file name time are both taken from DateTime.Now, so they
                // may differ by the time spent building the document.
                headerElement.Add(new XElement("DataArquivo", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                headerElement.Add(new XElement("NomeServidor", Environment.MachineName));

                for (int i = 0; i < listaImpressoras.Count; i++)
                {
                    var impAtual = listaImpressoras[i];

                    XElement impressoraElement = new XElement("Impressora");
                    // ID is the printer's 1-based position in the list passed in. For example, the
                    // third printer gets ID 3. It does not come from the printer data.
                    impressoraElement.Add(new XElement("ID", (i + 1)));
                    impressoraElement.Add(new XElement("Serial", impAtual.impressora_serial));
                    impressoraElement.Add(new XElement("IP", impAtual.impressora_IP));
                    impressoraElement.Add(new XElement("Modelo", string.Empty)); // falta este campo
                    impressoraElement.Add(new XElement("Nome", nome)); // falta este campo

                    XElement contadoresElement = new XElement("Contadores");
                    // A null CONTADOR_FISICO makes the foreach throw, and the empty catch then
                    // leaves an empty Contadores element. Printers whose capture failed end up
                    // this way. A null TIPO_CONTADOR stops the loop at that counter and keeps only
                    // the counters before it.
                    try
                    {
                        foreach (CONTADOR_FISICO contador in impAtual.CONTADOR_FISICO)
                        {
                            XElement contadorElement = new XElement("Contador");
                            contadorElement.Add(new XElement("TipoContadorID", contador.TIPO_CONTADOR_ID));
                            contadorElement.Add(new XElement("TipoContador", contador.TIPO_CONTADOR.TIPO_CONTADOR_DESCRICAO));
                            contadorElement.Add(new XElement("Posicao", contador.CONTADOR_FISICO_QUANTIDADE));
                            contadorElement.Add(new XElement("DataLeitura", contador.CONTADOR_FISICO_DATA.ToString("yyyy-MM-dd HH:mm:ss")));
                            contadoresElement.Add(contadorElement);
                        }
                    }
                    catch
                    {}


                    XElement consumiveisElement = new XElement("Toners");
                    // A null TONER list, as on printers where no toner capture ran, gives an empty
                    // Toners element through the outer catch.
                    try
                    {
                        foreach (TONER toner in impAtual.TONER)
                        {
                            try
                            {
                                XElement tonerelement = new XElement("Toner");

                                tonerelement.Add(new XElement("CorID", toner.TIPO_TONER_ID));
                                tonerelement.Add(new XElement("Cor", toner.TIPO_TONER.TIPO_TONER_DESCRICAO));
                                tonerelement.Add(new XElement("TonerSerial", toner.TONER_SERIAL));
                                // Status and DataLeitura come from the first toner reading only. A
                                // toner with no readings throws and is left out; the toners after it
                                // are still written.
                                tonerelement.Add(new XElement("Status", toner.CONTADOR_TONER.First().CONTADOR_TONER_QTDE));
                                tonerelement.Add(new XElement("DataLeitura", toner.CONTADOR_TONER.First().CONTADOR_TONER_DATA_LEITURA.ToString("yyyy-MM-dd HH:mm:ss")));
                                tonerelement.Add(new XElement("Rendimento", toner.TONER_RENDIMENTO));
                                tonerelement.Add(new XElement("Paginas", toner.TONER_PAGINAS));
                                // A missing installation date still writes an empty DataInstalacao
                                // element, so every Toner entry has the same set of child
                                // elements.
                                if (toner.TONER_DATA_INSTALACAO != null)
                                    tonerelement.Add(new XElement("DataInstalacao", toner.TONER_DATA_INSTALACAO.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                                else
                                    tonerelement.Add(new XElement("DataInstalacao", ""));

                                tonerelement.Add(new XElement("Genuino", toner.TONER_GENUINO.ToString()));

                                consumiveisElement.Add(tonerelement);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }

                    //Novos elementos para os consumíveis do scanner
                    XElement consumiveisWebElement = new XElement("Consumiveis");

                    // A null consumiveis list makes the foreach throw. The empty catch keeps the
                    // printer with an empty Consumiveis element.
                    try
                    {
                        //Se na lista de impressoras vier impressoras sem consumives ele irá cair na exceção
                        if (impAtual != null)
                        {
                            foreach (Entities.Equipamentos.CONSUMIVEL_WEB consWeb in impAtual.consumiveis)
                            {
                                // Consumables with a null or empty quantity are skipped entirely,
                                // not written as empty entries.
                                if (!String.IsNullOrEmpty(consWeb._Qtde))
                                {
                                    XElement cWebElement = new XElement("Consumivel");

                                    cWebElement.Add(new XElement("CONSUMIVEL_ID", consWeb._idConsumivel));
                                    cWebElement.Add(new XElement("CONSUMIVEL_QTDE", consWeb._Qtde));
                                    cWebElement.Add(new XElement("CONSUMIVEL_SERIAL", consWeb._serial));

                                    if (consWeb._Data != null)
                                        cWebElement.Add(new XElement("CONSUMIVEL_DATA", consWeb._Data.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                                    else
                                        cWebElement.Add(new XElement("CONSUMIVEL_DATA", ""));

                                    cWebElement.Add(new XElement("CONSUMIVEL_GENUINO", consWeb._genuino.ToString()));

                                    consumiveisWebElement.Add(cWebElement);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Sections are attached in a fixed order (Contadores, Toners, Consumiveis)
                    // whether or not they have any children.
                    impressoraElement.Add(contadoresElement);
                    impressoraElement.Add(consumiveisElement);
                    impressoraElement.Add(consumiveisWebElement);
                    impressorasElement.Add(impressoraElement);
                }

                // The footer counts every printer in the list, including those written with empty
                // counter sections.
                footerElement.Add(new XElement("QuantidadeImpressoras", listaImpressoras.Count));

                mainElement.Add(headerElement);
                mainElement.Add(impressorasElement);
                mainElement.Add(footerElement);

                // The serialized text is turned into bytes here, before the branch. Only the web
                // send uses them; the local branches save the XElement directly.
                MemoryStream ms = new MemoryStream(System.Text.ASCIIEncoding.Default.GetBytes(mainElement.ToString()));

                // Only the base folder is created. The fallback save below writes into its xml
                // subfolder.
                if (!Directory.Exists(@"C:\Dradanix"))
                    Directory.CreateDirectory(@"C:\Dradanix");

                // File names combine the machine name with a timestamp down to the second. Two
                // documents saved in the same second would use the same name.
                if (GravarXMLLocal)
                    mainElement.Save(@"C:\Dradanix\" + Environment.MachineName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
                else
                {
                    try
                    {
                        // The client keeps its configured default endpoint unless the Endereco
                        // setting overrides it.
                        using (LORNEVIKConectorSoapClient client = new LORNEVIKConectorSoapClient())
                        {
                            string url = ConfigurationManager.AppSettings["Endereco"];
                            if (!String.IsNullOrEmpty(url))
                            {
                                url = url.ToUpper().Contains("HTTP") ? url + @"/moabconector/moabconector.asmx" : "http://" + url + @"/moabconector/moabconector.asmx";
                                client.Endpoint.Address = new EndpointAddress(url);
                            }
                            // The bytes are sent together with the file name the service should
                            // use, in the same machine-and-timestamp pattern as the local save.
                            client.WriteBinarFile(ms.ToArray(), Environment.MachineName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
                        }
                    }
                    catch
                    {
                        // Any failure in the send, including a bad endpoint address, falls back to
                        // a local save under the xml subfolder. If this save throws, the outer
                        // catch reports it through erro.
                        mainElement.Save(@"C:\Dradanix\xml\" + Environment.MachineName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. The caller appends it to its log and writes it as a
                // debug event.
                erro = "Erro: " + ex.Message;
            }
        }

        /// <summary>
        /// Verifica por ping quais impressoras não respondem e gera o XML das que estão offline.
        /// </summary>
        /// <param name="listaImpressoras"></param>
        void AnaliseImpressorasOnline(List<IMPRESSORA> listaImpressoras, int idBilhetador)
        {
            // Pings each candidate printer one after another and hands the unreachable ones to
            // GerarXMLOffLine. Errors from that call are not caught here, so they reach the
            // caller's outer catch.
            List<IMPRESSORA> listaImpressorasOffline = new List<IMPRESSORA>();

            // One Ping instance is reused for every address. Each Send blocks until a reply comes
            // or the default timeout runs out, so the run time grows with the number of silent
            // printers.
            Ping ping = new Ping();
            foreach (IMPRESSORA ip in listaImpressoras)
            {
                try
                {
                    PingReply pr = ping.Send(ip.impressora_IP);
                    // Any status other than Success, such as TimedOut, marks the printer offline.
                    if (pr.Status.ToString() != "Success")
                    {
                        listaImpressorasOffline.Add(ip);
                    }
                }
                catch (Exception ex)
                {
                    // A printer whose ping throws, for example because of an invalid or null
                    // address, is only logged (when debug is on) and is not counted as offline.
                    GerarLogDepuracao("Erro analise", EventLogEntryType.Error, "Erro ao analisar IP" + ip.impressora_IP + " - " + ex.Message);
                }
            }

            ping.Dispose();

            // Runs even when no printer is offline, which produces an Offline document with zero
            // printers and a footer count of 0.
            GerarXMLOffLine(listaImpressorasOffline, idBilhetador);
        }

        /// <summary>
        /// Gera o XML das máquinas que não responderam ao ping
        /// </summary>
        /// <param name="listaImpressoras"></param>
        void GerarXMLOffLine(List<IMPRESSORA> listaImpressoras, int idBilhetador)
        {
            // Builds the Offline document, which lists only serial and IP per printer, and either
            // saves or sends it. There is no try/catch here, so any save or send failure
            // propagates up to IniciarCapturasBilhetagem's outer catch.
            XElement mainElement = new XElement("Offline");
            XElement headerElement = new XElement("Header");
            XElement impressorasElement = new XElement("Impressoras");
            XElement footerElement = new XElement("Footer");

            headerElement.Add(new XElement("DataArquivo", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            headerElement.Add(new XElement("NomeServidor", Environment.MachineName));
            // Unlike the collected document, this header carries the biller id, so the receiver
            // can match the offline list to its biller.
            headerElement.Add(new XElement("idBilhetador", idBilhetador.ToString()));

            for (int i = 0; i < listaImpressoras.Count; i++)
            {
                var impAtual = listaImpressoras[i];
                XElement impressoraElement = new XElement("Impressora");
                impressoraElement.Add(new XElement("Serial", impAtual.impressora_serial));
                impressoraElement.Add(new XElement("IP", impAtual.impressora_IP));
                impressorasElement.Add(impressoraElement);
            }

            footerElement.Add(new XElement("QuantidadeImpressoras", listaImpressoras.Count));

            mainElement.Add(headerElement);
            mainElement.Add(impressorasElement);
            mainElement.Add(footerElement);

            MemoryStream ms = new MemoryStream(System.Text.ASCIIEncoding.Default.GetBytes(mainElement.ToString()));

            // Local saves go straight to the xml subfolder with an "_offline_" part in the name.
            // There is no fallback when the save fails.
            if (GravarXMLLocal)
                mainElement.Save(@"C:\Dradanix\xml\" + Environment.MachineName + "_offline_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
            else
            {
                // The endpoint override works the same way as in GerarXMLColetado, but a failed
                // send here is not caught or saved locally.
                using (LORNEVIKConectorSoapClient client = new LORNEVIKConectorSoapClient())
                {
                    string url = ConfigurationManager.AppSettings["Endereco"];
                    if (!String.IsNullOrEmpty(url))
                    {
                        url = url.ToUpper().Contains("HTTP") ? url + @"/moabconector/moabconector.asmx" : "http://" + url + @"/moabconector/moabconector.asmx";
                        client.Endpoint.Address = new EndpointAddress(url);
                    }
                    client.WriteBinarFile(ms.ToArray(), Environment.MachineName + "_offline_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
                }
            }
        }

        public List<IMPRESSORA> CarregarListas(int idBilhetador, out string erro)
        {
            // The file path is read from configuration at call time. Load problems come back
            // through erro, which the capture methods append to their log.
            return impressoraBL.ObterListaDeImpressorasDoArquivo(CaminhoArquivoImpressoras, idBilhetador, out erro);
        }
        
        private void CarregarListasTonner(int idBilhetador)
        {
            // Stores the toner list in the listaImpressorasTonner field rather than returning it.
            this.listaImpressorasTonner = this.impressoraBL.ObterListaDeImpressorasDoArquivoTonner(this.CaminhoArquivoImpressoras, idBilhetador);
        }

        /// <summary>
        /// Reports success only for a non-null, non-empty counter list. The printer's
        /// CONTADOR_FISICO is overwritten in every case, including with null, before the result is
        /// returned.
        /// </summary>
        private bool IniciarCapturaBilhetagemFisica(IMPRESSORA impressora, string path, out String LogRef)
        {
            LogRef = String.Empty;
            List<CONTADOR_FISICO> list = bilhetagemFisicaBL.ObterBilhetagemFisicaImpressora(impressora, path, out LogRef);
            // Assigning before the checks is what lets IniciarCapturasBilhetagem find failed
            // printers later by their null counter list.
            impressora.CONTADOR_FISICO = list;

            if (list != null)
            {
                if (list.Count > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private void IniciarCapturaBilhetagemToner(IMPRESSORA impressora)
        {
            List<TONER> list = this.bilhetagemTonerBL.ObterBilhetagemTonerImpressora(impressora);
            // The result is assigned as is, so a null result leaves TONER null and
            // GerarXMLColetado writes an empty Toners element.
            impressora.TONER = list;
        }

        private void LimparListas()
        {
        }

        private void LimparListasTonner()
        {
            // Drops the reference to the toner list loaded by CarregarListasTonner.
            this.listaImpressorasTonner = null;
        }

        private void GerarLogDepuracao(string metodo, EventLogEntryType tipoLog, params string[] mensagens)
        {
            // GerarLogDebug re-reads configuration on every call, so this gate costs an
            // AppSettings lookup even when debug logging is off.
            if (GerarLogDebug)
            {
                GerarLog(metodo, tipoLog, mensagens);
            }
        }

        /// <summary>
        /// Writes one event log entry built from all the message parts joined with no separator.
        /// For example, a prefix "Erro ao capturar IP x: " and the exception message make a single
        /// line.
        /// </summary>
        private void GerarLog(string metodo, EventLogEntryType tipoLog, params string[] mensagens)
        {
            try
            {
                StringBuilder mensagem = new StringBuilder();
                for (int i = 0; i < mensagens.Length; i++)
                {
                    mensagem.Append(mensagens[i]);
                }
                // All entries go under one fixed event source. Any failure while writing is
                // swallowed, so logging never breaks a capture run.
                EventLog.WriteEntry("Coletador Bilhetagem Fisica", mensagem.ToString(), tipoLog);
            }
            catch
            {
            }
        }
        #endregion

        #region Teste Performace
        /// <summary>
        /// Retorna uma lista fixa de impressoras para teste de rotina de score
        /// </summary>
        /// <returns></returns>
        public List<IMPRESSORA> retornaListaFixa()
        {
            // Returns a fixed set of 15 color printers with serial and IP only and no counters,
            // for testing the capture routines without the configured file.
            List<IMPRESSORA> lista = new List<IMPRESSORA>();

            try
            {

                #region Impressoras

                IMPRESSORA imp01 = new IMPRESSORA();
                imp01.impressora_serial = "CN67GDX04M";
                imp01.impressora_IP = "10.23.44.108";
                imp01.impressora_color = true;
                lista.Add(imp01);
                IMPRESSORA imp02 = new IMPRESSORA();
                imp02.impressora_serial = "CN67GDX03W";
                imp02.impressora_IP = "10.25.245.50";
                imp02.impressora_color = true;
                lista.Add(imp02);
                IMPRESSORA imp03 = new IMPRESSORA();
                imp03.impressora_serial = "CN67GDX034";
                imp03.impressora_IP = "10.25.245.240";
                imp03.impressora_color = true;
                lista.Add(imp03);
                IMPRESSORA imp04 = new IMPRESSORA();
                imp04.impressora_serial = "CN66TDX1D4";
                imp04.impressora_IP = "10.23.70.114";
                imp04.impressora_color = true;
                lista.Add(imp04);
                IMPRESSORA imp05 = new IMPRESSORA();
                imp05.impressora_serial = "CN67GDX051";
                imp05.impressora_IP = "10.22.109.155";
                imp05.impressora_color = true;
                lista.Add(imp05);
                IMPRESSORA imp06 = new IMPRESSORA();
                imp06.impressora_serial = "CN67JDX1QY";
                imp06.impressora_IP = "10.25.247.20";
                imp06.impressora_color = true;
                lista.Add(imp06);
                IMPRESSORA imp07 = new IMPRESSORA();
                imp07.impressora_serial = "CN67GDX04K";
                imp07.impressora_IP = "10.23.200.105";
                imp07.impressora_color = true;
                lista.Add(imp07);
                IMPRESSORA imp08 = new IMPRESSORA();
                imp08.impressora_serial = "CN67GDX048";
                imp08.impressora_IP = "10.21.128.110";
                imp08.impressora_color = true;
                lista.Add(imp08);
                IMPRESSORA imp09 = new IMPRESSORA();
                imp09.impressora_serial = "CN67GDX0KB";
                imp09.impressora_IP = "10.23.128.86";
                imp09.impressora_color = true;
                lista.Add(imp09);
                IMPRESSORA imp10 = new IMPRESSORA();
                imp10.impressora_serial = "CN67GDX095";
                imp10.impressora_IP = "10.25.245.169";
                imp10.impressora_color = true;
                lista.Add(imp10);
                IMPRESSORA imp11 = new IMPRESSORA();
                imp11.impressora_serial = "CN66JDX1QZ";
                imp11.impressora_IP = "10.21.208.125";
                imp11.impressora_color = true;
                lista.Add(imp11);
                IMPRESSORA imp12 = new IMPRESSORA();
                imp12.impressora_serial = "CN67GDX04N";
                imp12.impressora_IP = "10.25.244.50";
                imp12.impressora_color = true;
                lista.Add(imp12);
                IMPRESSORA imp13 = new IMPRESSORA();
                imp13.impressora_serial = "CN67JDX1QV";
                imp13.impressora_IP = "10.21.8.250";
                imp13.impressora_color = true;
                lista.Add(imp13);
                IMPRESSORA imp14 = new IMPRESSORA();
                imp14.impressora_serial = "CN67GDX046";
                imp14.impressora_IP = "10.21.32.117";
                imp14.impressora_color = true;
                lista.Add(imp14);
                IMPRESSORA imp15 = new IMPRESSORA();
                imp15.impressora_serial = "CN84RHX0FV";
                imp15.impressora_IP = "10.22.224.154";
                imp15.impressora_color = true;
                lista.Add(imp15);

                #endregion

            }
            catch
            {

            }

            // The list is returned even if building it fails, so callers get the printers added so
            // far rather than an exception.
            return lista;
        }
        #endregion
    }
}
