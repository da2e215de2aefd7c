/*
 * Reads the physical page counters of one networked printer and turns them into CONTADOR_FISICO
 * records, one per counter type, for billing. The collection method first works out a device type
 * from the manufacturer/model string. It then runs that type's chain of SNMP and HTTP reads
 * through a CapturadorBL, trying each fallback only while the value is still 0. When the
 * capturaHTML setting is true, it also saves the device's status pages and uploads them through
 * the SOAP connector. Records are built only after the serial read from the device matches the
 * registered one.
 */
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Bilhetagem;
using BilhetadorFisico.Entities.Equipamentos;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace BilhetadorFisico.BusinessLogics.Bilhetagem
{
    /// <summary>
    /// Apart from the lock object, the class keeps no fields. Every setting is fetched from
    /// AppSettings when it is used, and each collection call creates its own CapturadorBL. One
    /// instance can therefore be reused across many printers, and calls on the same instance wait
    /// for each other only around the identification and counter reads inside the lock.
    /// </summary>
    public class BilhetagemFisicaBL
    {
        /// <summary>
        /// A missing key gives false, and a value that Convert.ToBoolean cannot parse is caught and
        /// also gives false, so status pages are only captured and sent when the setting explicitly
        /// reads true.
        /// </summary>
        private bool capturaHTML
        {
            get
            {
                try
                {
                    // Convert.ToBoolean(string) returns false for null and otherwise accepts only
                    // "true" or "false" in any letter case, with surrounding white space ignored.
                    // A value such as "1" or "yes" throws a FormatException, and the catch below
                    // turns that into false.
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["capturaHTML"]);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// A missing key gives 0. This id prefixes every status page file name, both on disk and on
        /// the server.
        /// </summary>
        private int BilhetadorId
        {
            get
            {
                // The key is looked up twice, once for the null test and once for the value. A
                // present value is not guarded, so an empty or non-numeric string makes
                // Convert.ToInt32 throw. Every use of this property is inside an HTML capture try
                // block, so such a throw ends only that capture and is logged there.
                if (ConfigurationManager.AppSettings["BilhetadorId"] != null)
                    return Convert.ToInt32(ConfigurationManager.AppSettings["BilhetadorId"]);
                else return 0;
            }
        }

        /// <summary>
        /// Reads every counter one printer exposes and returns them as CONTADOR_FISICO records. It
        /// returns null when no total counter could be read, an empty list when the serial read
        /// from the device does not match the registered one or an exception escapes, and otherwise
        /// always starts the list with the "Geral" record.
        /// </summary>
        public List<CONTADOR_FISICO> ObterBilhetagemFisicaImpressora(IMPRESSORA impressora, string localpath, out string LogBil)
        {
            // An out parameter must be assigned on every path, including the early null return, so
            // it is cleared before anything else. Text is appended to it only when debug logging
            // is on, so with debug off the caller always receives an empty string.
            LogBil = string.Empty;
            // This list is what every non-null return hands back. Records are added only after the
            // serial check passes. On a serial mismatch, or when an exception escapes before the
            // records are built, the caller gets it empty.
            List<CONTADOR_FISICO> contadoresFisicos = new List<CONTADOR_FISICO>();
            // A fresh capturer is created for each call. Every counter, model and serial read
            // below goes through it, keyed by the printer's IP.
            CapturadorBL Capturador = new CapturadorBL();
            // Debug logging stays off unless the setting parses as true. A bad value is swallowed
            // here so it cannot abort the collection.
            bool gerarLogDebug = false;
            try
            {
                gerarLogDebug = Convert.ToBoolean(ConfigurationManager.AppSettings["GerarLogDebug"]);
            }
            catch (Exception)
            { }
            if (gerarLogDebug)
                LogBil += "Iniciado captura de bilhetagem!";
            // Throughout the method, 0 means "not read": each fallback fires only while its value
            // is still 0, and each record is added only when its value is above 0. A device whose
            // counter really reads 0 therefore looks the same as one that could not be read, and a
            // total of 0 makes the method return null.
            int contadorGeral = 0, contadorA3 = 0, contadorDuplex = 0, contadorColor = 0, contadorCopia = 0, contadorDigitaliza = 0, contadorDigitalizaRede = 0, contadorDigitalizaUSB = 0, contadorA3Color = 0;
            // The serial starts empty, and the serial fallbacks below test for an empty string, so
            // the first source that yields a value wins. The final value goes into the status page
            // file names and into the comparison with the registered serial that decides whether
            // any record is kept.
            string serial = string.Empty;
            // The value 0 means no type yet; the vendor match inside the lock replaces it with a
            // value from 1 to 11. If the lock section throws before that, control jumps to the
            // final catch, so the type-dependent blocks after the lock never see 0.
            int printerType = 0;
            // Everything from identification to record building sits in this try. Any exception
            // that no inner handler catches jumps to the final catch, which logs it and lets the
            // method fall through to return the list as it stands at that moment.
            try
            {
                // The lock is an instance field, so it only serialises calls made through the same
                // BilhetagemFisicaBL object. The colour, scan and record-building steps below run
                // outside it.
                lock (lockerSocketConnection)
                {
                    // When SNMP returns no manufacturer/model string, the Lexmark web page is
                    // tried next, so a Lexmark device that answers only over HTTP is still
                    // detected.
                    string FabricanteModelo = Capturador.FabricanteModelo(impressora.impressora_IP);
                    // Only a null or empty model string falls through to the HTTP model read. If
                    // that read also yields null, the ToUpper calls below throw, and the outer
                    // catch ends the collection with an empty list.
                    if (string.IsNullOrEmpty(FabricanteModelo))
                        FabricanteModelo = Capturador.ObterModeloLexmarkHTTP(impressora.impressora_IP);
                    // The first match wins, so the order matters: a string containing both
                    // "LEXMARK" and another vendor name is treated as Lexmark. "HP " keeps its
                    // trailing space so that other words containing "HP" are not taken for HP.
                    // Anything unmatched becomes type 11 and follows the Lexmark/generic paths.
                    if (FabricanteModelo.ToUpper().Contains("LEXMARK"))
                        printerType = 1;
                    else if (FabricanteModelo.ToUpper().Contains("XEROX"))
                        printerType = 2;
                    else if (FabricanteModelo.ToUpper().Contains("SHARP"))
                        printerType = 3;
                    else if (FabricanteModelo.ToUpper().Contains("BROTHER"))
                        printerType = 4;
                    else if (FabricanteModelo.ToUpper().Contains("SAMSUNG"))
                        printerType = 5;
                    else if (FabricanteModelo.ToUpper().Contains("RICOH"))
                        printerType = 6;
                    else if (FabricanteModelo.ToUpper().Contains("HEWLETT") || FabricanteModelo.ToUpper().Contains("HP "))
                        printerType = 7;
                    else if (FabricanteModelo.ToUpper().Contains("EPSON"))
                        printerType = 8;
                    else if (FabricanteModelo.ToUpper().Contains("OKI"))
                        printerType = 9;
                    else if (FabricanteModelo.ToUpper().Contains("KYOCERA"))
                        printerType = 10;
                    else
                        printerType = 11;

                    #region Verificacao serial (Lexmark/Xerox/Generico)
                    // Lexmark serials are tried from three sources in turn, and each later one
                    // runs only if the earlier ones left the serial empty.
                    if (printerType == 1)
                    {
                        // This source and the alternate one are tested against "" rather than with
                        // IsNullOrEmpty. Only an empty string moves type 1 on to the next serial
                        // source.
                        serial = Capturador.Captura_PrintSerialNumber(impressora.impressora_IP);
                        if (serial == "")
                        {
                            serial = Capturador.SerialAlternatingGeneral(impressora.impressora_IP);
                            if (!string.IsNullOrEmpty(serial))
                            {
                                // The alternate source can carry a suffix after a dash, and only
                                // the part before the first dash is kept, e.g. "ABC123-01" becomes
                                // "ABC123".
                                string[] serialAux = serial.Split('-');
                                // Splitting a serial that has no dash returns a one-element array
                                // holding the whole string, so "ABC123" stays "ABC123". A serial
                                // that starts with a dash leaves "" here, and the HTTP source on
                                // the next step is then tried.
                                serial = serialAux[0];
                            }
                        }
                        // This is the last type 1 serial source. Any other type gets its serial
                        // either in its own branch or from the shared fallback that runs after the
                        // total has been read.
                        if (serial == "") serial = Capturador.ObterSerialLexmarkHTTP(impressora.impressora_IP);
                    }

                    // Types 1, 2 and 11 share one total-counter chain: the generic reading first,
                    // then Captura_Contador, then the HTTP page, with each step tried only while
                    // the total is still 0.
                    if (printerType == 1 || printerType == 2 || printerType == 11)
                    {
                        contadorGeral = Capturador.GeralAlternatingGeneral(impressora.impressora_IP);
                        // This entry is written only in debug mode, under the "BilhetadorUp"
                        // source, before any fallback runs. It therefore shows what the first
                        // reading returned, even when a later source supplies the final total.
                        if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Capturando Contador geral: " + contadorGeral.ToString(), EventLogEntryType.Information);
                        if (contadorGeral == 0)
                        {
                            contadorGeral = Capturador.Captura_Contador(impressora.impressora_IP);
                            if (contadorGeral == 0) contadorGeral = Capturador.ObterContadorGeralHttp(impressora.impressora_IP);
                        }
                        // The HTML capture is best effort. Its outer catch only logs, so a failed
                        // download or upload never affects the counters returned.
                        if (capturaHTML)
                        {
                            // The page capture runs before the zero-total check further down, so
                            // pages can be saved and uploaded even when the method will return
                            // null. Types 1 and 11 take this branch, and type 2 takes its own
                            // branch below with a different page.
                            if (printerType == 1 || printerType == 11)
                            {
                                try
                                {
                                    // The WebClient is disposed when this using block ends. Its
                                    // DownloadFile calls are synchronous: each blocks until the
                                    // page is written to the given path or an exception is thrown.
                                    using (WebClient client = new WebClient())
                                    {
                                        string dir = string.Empty;
                                        try
                                        {
                                            // This works when the command line begins with a
                                            // quoted executable path. The leading quote is dropped
                                            // and the executable name plus its closing quote is
                                            // replaced by "HTML", which gives a folder next to the
                                            // executable. Only an exception falls back to
                                            // localpath.
                                            dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                            // Example: for a command line of
                                            // "\"C:\App\GerenciadorBilhetadorFisico.exe\"",
                                            // Substring(1) gives
                                            // "C:\App\GerenciadorBilhetadorFisico.exe\"". The
                                            // first Replace finds nothing to change, and this
                                            // Replace turns the result into "C:\App\HTML".
                                            dir = dir.Replace("GerenciadorBilhetadorFisico.exe\"", "HTML");
                                        }
                                        catch (Exception)
                                        {
                                            // Substring(1) throws only on an empty command line,
                                            // so that is the one case in which localpath is used
                                            // as the folder.
                                            dir = localpath;
                                        }
                                        // Directory.CreateDirectory also creates any missing
                                        // parent folders. The first run creates the HTML folder,
                                        // and later runs find it already in place.
                                        if (!System.IO.Directory.Exists(dir))
                                            System.IO.Directory.CreateDirectory(dir);
                                        // The file name holds the month number but not the year,
                                        // so each run in the same month overwrites the same local
                                        // file.
                                        string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                        try
                                        {
                                            // Lexmark models whose name contains "E352" publish
                                            // their statistics at a different page. All other
                                            // Lexmark and generic devices use the
                                            // device-statistics report.
                                            if (printerType == 1 && FabricanteModelo.Contains("E352"))
                                                client.DownloadFile("http://" + impressora.impressora_IP + "/cgi-bin/dynamic/information.html?path=/printer/stats", HTMLPath);
                                            else if (printerType == 1 || printerType == 11)
                                                client.DownloadFile("http://" + impressora.impressora_IP + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html", HTMLPath);

                                        }
                                        catch (Exception ex)
                                        {
                                            // If the model-specific page fails, the
                                            // device-statistics page is tried once more. If that
                                            // also throws, the outer catch logs the error and
                                            // nothing is uploaded.
                                            client.DownloadFile("http://" + impressora.impressora_IP + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html", HTMLPath);
                                            // This entry is reached only after the retry has
                                            // succeeded, because a throwing retry skips it. It
                                            // records the first page's error message, while the
                                            // device-statistics page is the one that was saved.
                                            EventLog.WriteEntry("BilhetadorUp", "Não foi possivel salvar o html! " + ex.Message, EventLogEntryType.Error);
                                        }

                                        // The page is read back from disk rather than taken from
                                        // the download, so the upload sends whatever file sits at
                                        // HTMLPath. ReadAllBytes loads the file whole, and ToArray
                                        // below copies the stream's bytes into the array passed to
                                        // the service.
                                        using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                        {
                                            // A new SOAP client is created for each upload and
                                            // disposed by the using block. When no Endereco
                                            // setting exists, the client keeps the endpoint from
                                            // its own configuration.
                                            using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                            {
                                                string address = ConfigurationManager.AppSettings["Endereco"];
                                                if (!string.IsNullOrEmpty(address))
                                                {
                                                    if (address.ToUpper().Contains("HTTP"))
                                                        address += "/moabconector/moabconector.asmx";
                                                    else
                                                        address = "http://" + address + "/moabconector/moabconector.asmx";
                                                    // The override applies only to this client instance,
                                                    // so each new client below repeats the same address
                                                    // building.
                                                    cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                                }
                                                // The uploaded name adds the device IP to the local
                                                // name, so two devices reporting the same serial still
                                                // produce separate files on the server.
                                                cliente.WriteBinarFile(fs.ToArray(), BilhetadorId.ToString() + "_HTML_" + serial + "_" + impressora.impressora_IP + "_" + DateTime.Now.Month.ToString() + ".html");
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                    // For types 1 and 11, failures in the download, the file read
                                    // or the upload all end here. The entry names the model string
                                    // and the IP, and the collection then continues with the
                                    // counters already read.
                                    EventLog.WriteEntry("BilhetadorUp", FabricanteModelo + " - " + impressora.impressora_IP + " - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                                }
                            }
                            else if (printerType == 2)
                            {
                                try
                                {
                                    // The type 2 capture uses the same folder and local name rules
                                    // as the type 1/11 branch, but fetches a single page and has
                                    // no second address to retry.
                                    using (WebClient client = new WebClient())
                                    {
                                        string dir = string.Empty;
                                        try
                                        {
                                            dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                            dir = dir.Replace("GerenciadorBilhetadorFisico.exe\"", "HTML");
                                        }
                                        catch (Exception)
                                        {
                                            dir = localpath;
                                        }
                                        if (!System.IO.Directory.Exists(dir))
                                            System.IO.Directory.CreateDirectory(dir);
                                        // The local name uses the serial as it stands now. Type 2
                                        // reads no serial before this point, so the segment
                                        // between "_HTML_" and the month is empty. For example,
                                        // with BilhetadorId 7 in month 3 the file is
                                        // "7_HTML__3.html".
                                        string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                        try
                                        {
                                            // Xerox status pages come from the usage page. If the
                                            // download fails, the error is logged, and the
                                            // ReadAllBytes call that follows reads whatever file
                                            // is already at that path from an earlier run.
                                            client.DownloadFile("http://" + impressora.impressora_IP + "/counters/usage.php", HTMLPath);
                                        }
                                        catch (Exception ex)
                                        {
                                            // The error is logged, but execution goes on to the
                                            // read and upload below rather than leaving the
                                            // capture.
                                            EventLog.WriteEntry("BilhetadorUp", "Não foi possivel salvar o html! " + ex.Message, EventLogEntryType.Error);
                                        }
                                        using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                        {
                                            using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                            {
                                                string address = ConfigurationManager.AppSettings["Endereco"];
                                                if (!string.IsNullOrEmpty(address))
                                                {
                                                    if (address.ToUpper().Contains("HTTP"))
                                                        address += "/moabconector/moabconector.asmx";
                                                    else
                                                        address = "http://" + address + "/moabconector/moabconector.asmx";
                                                    cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                                }
                                                // The uploaded name adds the IP between the serial
                                                // and the month, following the same scheme as the
                                                // type 1/11 upload.
                                                cliente.WriteBinarFile(fs.ToArray(), BilhetadorId.ToString() + "_HTML_" + serial + "_" + impressora.impressora_IP + "_" + DateTime.Now.Month.ToString() + ".html");
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                    // This catch covers the folder, file read and upload steps of
                                    // the type 2 capture. Counter collection continues after it.
                                    EventLog.WriteEntry("BilhetadorUp", FabricanteModelo + " - " + impressora.impressora_IP + " - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                                }
                            }
                        }
                    }
                    #endregion

                    else if (printerType == 3) //Consulta SHARP AR M
                    {
                        // Sharp fills colour, copy and duplex through ref parameters and returns
                        // the total.
                        contadorGeral = Capturador.ObterContadorSharpMX2010(impressora.impressora_IP, ref contadorColor, ref contadorCopia, ref contadorDuplex);
                    }
                    #region Brother
                    // The #region directives do not affect the if/else structure. Type 3 ends the
                    // chain that began with types 1, 2 and 11, and this if starts a new chain that
                    // types 5 to 10 continue. Because printerType holds one value, at most one
                    // vendor branch runs per call.
                    if (printerType == 4)//Consulta Brother
                    {
                        // Brother also reports A3 and A3 colour, which are filled here before the
                        // HTML capture.
                        contadorGeral = Capturador.ObterContadorBrother(impressora.impressora_IP, ref contadorColor, ref contadorCopia, ref contadorA3, ref contadorA3Color, ref contadorDuplex);
                        // The type 4 capture runs right after the counter call and, like the other
                        // captures, before the zero-total check. Its pages are therefore uploaded
                        // even when null is returned later.
                        if (capturaHTML)
                        {
                            try
                            {
                                using (WebClient client = new WebClient())
                                {
                                    string dir = string.Empty;
                                    try
                                    {
                                        dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                        dir = dir.Replace("GerenciadorBilhetadorFisico.exe\"", "HTML");
                                    }
                                    catch (Exception)
                                    {
                                        dir = localpath;
                                    }
                                    if (!System.IO.Directory.Exists(dir))
                                        System.IO.Directory.CreateDirectory(dir);
                                    // The Brother branch names its files from the registered
                                    // serial, because no serial has been read from the device at
                                    // this point.
                                    string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + impressora.impressora_serial + "_" + impressora.impressora_IP + "_" + DateTime.Now.Month.ToString() + ".html";
                                    try
                                    {
                                        // The information page is tried first. When it throws, the
                                        // status page is downloaded into the same file, and a
                                        // throw from that fallback goes to the catch at the end of
                                        // this capture.
                                        client.DownloadFile("http://" + impressora.impressora_IP + "/general/information.html?kind=item", HTMLPath);
                                    }
                                    catch (Exception)
                                    {
                                        // Some Brother models lack the information page, so the
                                        // status page is saved in its place.
                                        client.DownloadFile("http://" + impressora.impressora_IP + "/general/status.html", HTMLPath);
                                    }
                                    // The upload reuses the local name, IP included, because this
                                    // branch builds both names from the registered serial.
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            // The server name here is built from the same parts as
                                            // HTMLPath, so the local and uploaded counter pages
                                            // carry the same name.
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId.ToString() + "_HTML_" + impressora.impressora_serial + "_" + impressora.impressora_IP + "_" + DateTime.Now.Month.ToString() + ".html");
                                        }
                                    }
                                    // A second page is captured and uploaded under a "TONER" name,
                                    // separate from the counter page.
                                    string HTMLPath2 = dir + @"\" + BilhetadorId + "_HTML_TONER_" + impressora.impressora_serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // This second download has no fallback of its own. If it
                                    // throws, the counter page has already been uploaded, the
                                    // toner page is not, and the catch below logs the error. When
                                    // the first download fell back to status.html, this same page
                                    // is fetched a second time under the toner name.
                                    client.DownloadFile("http://" + impressora.impressora_IP + "/general/status.html", HTMLPath2);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath2)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            // The toner upload name ends in "_Serial.html" and
                                            // carries no IP, unlike the counter page upload above.
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_TONER" + impressora.impressora_serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                // The entry names the model string and the IP. Counters filled by
                                // the type 4 call are kept whatever happened to the pages.
                                EventLog.WriteEntry("BilhetadorUp", FabricanteModelo + " - " + impressora.impressora_IP + " - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                            }
                        }
                    }
                    #endregion

                    else if (printerType == 5) //Consulta Samsung
                    {
                        // Type 5 fills only the colour counter besides the total. Its serial comes
                        // from the shared fallback that runs after the zero-total check.
                        contadorGeral = Capturador.ObterContadorSamsung(impressora.impressora_IP, ref contadorColor);
                    }
                    else if (printerType == 6) //Consulta Ricoh
                    {
                        // Ricoh reads no serial from the device here and takes the registered one,
                        // so the serial check further down passes by construction.
                        if (string.IsNullOrEmpty(serial))
                            serial = impressora.impressora_serial;
                        // Type 6 fills colour, A3 and copy through ref parameters. Duplex and scan
                        // stay 0, so no records are produced for them.
                        contadorGeral = Capturador.ObterContadorRicoh(impressora.impressora_IP, ref contadorColor, ref contadorA3, ref contadorCopia);
                        if (capturaHTML)
                        {
                            #region verifica se tem o diretorio HTML
                            // As in the other capture blocks, all page steps share one try. The
                            // first exception skips the remaining downloads and uploads and is
                            // logged in the catch at the end.
                            try
                            {
                                using (WebClient client = new WebClient())
                                {
                                    string dir = string.Empty;
                                    try
                                    {
                                        dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                    }
                                    catch (Exception)
                                    {
                                        dir = localpath;
                                    }
                                    if (!System.IO.Directory.Exists(dir))
                                        System.IO.Directory.CreateDirectory(dir);
                                    // Type 6 takes the registered serial at the start of its
                                    // branch whenever none was set, so both of its local page
                                    // names carry that value.
                                    string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // The counter page is requested with a language parameter. Its
                                    // download is not guarded on its own, so a failure here skips
                                    // both uploads.
                                    client.DownloadFile("http://" + impressora.impressora_IP + "/counter.asp?Lang=br", HTMLPath);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                    string HTMLPath2 = dir + @"\" + BilhetadorId + "_HTML_TONER_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // The second page is saved and uploaded under the TONER names,
                                    // and only after the counter page's upload has completed.
                                    client.DownloadFile("http://" + impressora.impressora_IP + "/main.asp?Lang=br", HTMLPath2);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath2)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_TONER" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                // The entry is labelled with a fixed type name instead of the
                                // model string used by the other capture catches.
                                EventLog.WriteEntry("BilhetadorUp", "Ricoh - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                            }
                            #endregion
                        }
                    }
                    else if (printerType == 7) //Consulta HP
                    {
                        // Type 7 fills colour and duplex besides the total. Its serial comes from
                        // the shared fallback.
                        contadorGeral = Capturador.ObterContadorHP(impressora.impressora_IP, ref contadorColor, ref contadorDuplex);
                    }
                    else if (printerType == 8) //Consulta Epson
                    {
                        // Epson reads its serial from a vendor SNMP object before the counters, so
                        // the page file names can include it.
                        if (string.IsNullOrEmpty(serial)) serial = Capturador.ObterDadosSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.1248.1.2.2.1.1.1.5.1");
                        // Type 8 fills colour, A3 and A3 colour through ref parameters. Copy,
                        // duplex and scan stay 0 and produce no records.
                        contadorGeral = Capturador.ObterContadorEpson(impressora.impressora_IP, ref contadorColor, ref contadorA3, ref contadorA3Color);
                        if (capturaHTML)
                        {
                            #region verifica se tem o diretorio HTML
                            try
                            {
                                using (WebClient client = new WebClient())
                                {
                                    string dir = string.Empty;
                                    try
                                    {
                                        dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                    }
                                    catch (Exception)
                                    {
                                        dir = localpath;
                                    }
                                    if (!System.IO.Directory.Exists(dir))
                                        System.IO.Directory.CreateDirectory(dir);
                                    // The local counter page name includes the IP, but the
                                    // uploaded names below do not.
                                    string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + serial + "_" + impressora.impressora_IP + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // Epson pages are fetched over HTTPS, unlike the other
                                    // vendors.
                                    client.DownloadFile("https://" + impressora.impressora_IP + "/PRESENTATION/ADVANCED/INFO_MENTINFO/TOP", HTMLPath);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            // The uploaded name is built from BilhetadorId, the
                                            // serial and the month and ends in "_Serial.html". Two
                                            // devices reporting the same serial in the same month
                                            // would send the same name.
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                    string HTMLPath2 = dir + @"\" + BilhetadorId + "_HTML_TONER_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // The second page is also fetched over HTTPS and is saved
                                    // under the TONER local name.
                                    client.DownloadFile("https://" + impressora.impressora_IP + "/PRESENTATION/ADVANCED/INFO_PRTINFO/TOP", HTMLPath2);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath2)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_TONER" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                // Failures in either page or either upload for type 8 end here,
                                // and collection continues.
                                EventLog.WriteEntry("BilhetadorUp", "Epson - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                            }
                            #endregion
                        }
                    }
                    else if (printerType == 9) //Consulta OKI
                    {
                        // OKI reads its serial from a vendor SNMP object. If the vendor counter
                        // read returns 0, the generic total reading is tried.
                        if (string.IsNullOrEmpty(serial))
                            serial = Capturador.ObterDadosSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.45.0");
                        // Type 9 fills colour, copy and scan. The fallback below replaces only the
                        // total and leaves those three counters as this call set them.
                        contadorGeral = Capturador.ObterContadorOkidata(impressora.impressora_IP, ref contadorColor, ref contadorCopia, ref contadorDigitaliza);
                        if (contadorGeral == 0)
                            contadorGeral = Capturador.GeralAlternatingGeneral(impressora.impressora_IP);
                        if (capturaHTML)
                        {
                            #region verifica se tem o diretorio HTML
                            try
                            {
                                using (WebClient client = new WebClient())
                                {
                                    string dir = string.Empty;
                                    try
                                    {
                                        dir = System.Environment.CommandLine.Substring(1).Replace("BilhetadorFisicoLexmark.exe\"", "HTML");
                                    }
                                    catch (Exception)
                                    {
                                        dir = localpath;
                                    }
                                    if (!System.IO.Directory.Exists(dir))
                                        System.IO.Directory.CreateDirectory(dir);
                                    string HTMLPath = dir + @"\" + BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // The counter summary page is saved first and uploaded before
                                    // the supplies page is requested.
                                    client.DownloadFile("http://" + impressora.impressora_IP + "/countsum.htm", HTMLPath);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                    string HTMLPath2 = dir + @"\" + BilhetadorId + "_HTML_TONER_" + serial + "_" + DateTime.Now.Month.ToString() + ".html";
                                    // The supplies page is saved and uploaded under the TONER
                                    // names. A failure here leaves the counter summary already
                                    // uploaded.
                                    client.DownloadFile("http://" + impressora.impressora_IP + "/printer/suppliessum.htm", HTMLPath2);
                                    using (var fs = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(HTMLPath2)))
                                    {
                                        using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                                        {
                                            string address = ConfigurationManager.AppSettings["Endereco"];
                                            if (!string.IsNullOrEmpty(address))
                                            {
                                                if (address.ToUpper().Contains("HTTP"))
                                                    address += "/moabconector/moabconector.asmx";
                                                else
                                                    address = "http://" + address + "/moabconector/moabconector.asmx";
                                                cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                                            }
                                            cliente.WriteBinarFile(fs.ToArray(), BilhetadorId + "_HTML_TONER" + serial + "_" + DateTime.Now.Month.ToString() + "_Serial.html");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + "!";
                                // The entry uses a fixed type label. Counter values read for type
                                // 9 are not affected.
                                EventLog.WriteEntry("BilhetadorUp", "OKIData - Não foi possivel enviar o html para o servidor! " + ex.Message, EventLogEntryType.Error);
                            }
                            #endregion
                        }
                    }
                    else if (printerType == 10) //Consulta Kyocera
                    {
                        // Type 10 fills colour, copy, scan and duplex through ref parameters. A3
                        // stays 0.
                        contadorGeral = Capturador.ObterContadorKyocera(impressora.impressora_IP, ref contadorColor, ref contadorCopia, ref contadorDigitaliza, ref contadorDuplex);
                    }
                    #region Erro de captura de bilhetagem
                    // Without a total, no record is built and null is returned. Callers must tell
                    // this null apart from an empty list.
                    if (contadorGeral == 0)
                    {
                        if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Bilhetando Contador Color: " + contadorColor.ToString(), EventLogEntryType.Information);
                        // Leaving by return releases the lock, because a lock statement always
                        // releases its monitor when control leaves the block. On this path LogBil
                        // holds at most the start text.
                        return null;
                    }
                    #endregion

                    #region Serial
                    // This is the serial fallback for every vendor that has not set one yet. The
                    // part before the first dash is kept, and only generic devices (type 11) fall
                    // back further to the registered serial.
                    if (serial == "")
                    {
                        // For types 2, 3, 4, 5, 7, 10 and 11 this is the first serial source, as
                        // their branches read none. Types 1, 6, 8 and 9 reach it only when their
                        // own sources left the serial empty.
                        serial = Capturador.SerialAlternatingGeneral(impressora.impressora_IP);
                        if (!string.IsNullOrEmpty(serial))
                        {
                            string[] serialAux = serial.Split('-');
                            serial = serialAux[0];
                        }
                        if (serial == "" && printerType == 11)
                        {
                            serial = impressora.impressora_serial;
                        }
                    }
                    #endregion

                    #region Coletar Color e A3 Lexmark
                    // This block runs only when the total counter was read, because a zero total
                    // has already returned.
                    if (printerType == 1 || printerType == 11)
                    {
                        // An error in the colour reads ends in the catch below and skips the A3
                        // reads as well. An error in the A3 reads is swallowed by their own inner
                        // catch and is not logged.
                        try
                        {
                            // Devices registered as monochrome skip every colour read here. The A3
                            // reads below still run, though, and can still set the colour counter
                            // through their third argument.
                            if (impressora.impressora_color)
                            {
                                if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Entrou para buscar o color", EventLogEntryType.Information);
                                // This is the first colour source. The debug entries written
                                // before and after it let the event log show which source produced
                                // the final value.
                                contadorColor = Capturador.ObterContadorColorLexmark(impressora.impressora_IP);
                                if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Obteve color: " + contadorColor.ToString(), EventLogEntryType.Information);
                                if (contadorColor == 0)
                                {
                                    // The colour sources are tried in order, and each one runs
                                    // only while the colour count is still 0.
                                    contadorColor = Capturador.ContadorColor(impressora.impressora_IP, printerType);//Captura o contador colorido
                                    if (contadorColor == 0) contadorColor = Capturador.ColorAlternatingGeneral(impressora.impressora_IP, printerType);
                                    if (contadorColor == 0) contadorColor = Capturador.ContadorColorHttp(impressora.impressora_IP);
                                }
                                if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Bilhetando Contador Color: " + contadorColor.ToString(), EventLogEntryType.Information);
                            }
                            //Coletar 11x17
                            try
                            {
                                // This local holds the third output of the A3 call. It matters
                                // only when colour is still 0 after that call.
                                int contadorA3LexColor = 0;
                                // This call also returns a Lexmark colour total through its third
                                // argument, which is used only when every earlier colour source
                                // gave 0.
                                contadorA3 = Capturador.ObterContadorA3Lex(impressora.impressora_IP, ref contadorA3Color, ref contadorA3LexColor);//Captura o contador A3 preto e branco
                                if (contadorColor == 0)
                                    contadorColor = contadorA3LexColor;
                                if (contadorA3 == 0)
                                {
                                    // In the fallback, A3 colour is added into the A3 total, e.g.
                                    // 100 mono plus 20 colour gives A3 = 120 and A3Color = 20.
                                    contadorA3 = Capturador.ObterContadorA3(impressora.impressora_IP, printerType);//Captura o contador A3
                                    contadorA3Color = Capturador.ObterContadorA3Color(impressora.impressora_IP, printerType);//Captura o contador A3 Color
                                    contadorA3 += contadorA3Color;
                                }
                            }
                            catch (Exception) { }
                        }
                        catch (Exception ex)
                        {
                            // The entry is logged under "BilhetadorUp". The total and serial
                            // already read are kept, so records can still be built.
                            EventLog.WriteEntry("BilhetadorUp", "Não foi possivel coletar outros contadores! " + ex.Message, EventLogEntryType.Error);
                        }
                    }
                    #endregion

                    #region A3 Xerox
                    // The A3 read for type 2 runs whether or not the device is registered for
                    // colour. Only the colour reads are gated by impressora_color.
                    if (printerType == 2)
                    {
                        contadorA3 = Capturador.ObterContadorA3(impressora.impressora_IP, printerType);//Captura o contador A3
                        if (impressora.impressora_color)
                        {
                            contadorColor = Capturador.ObterContadorColorHttpXerox(impressora.impressora_IP);//Captura o contador colorido
                            // When the HTTP colour read gives 0, this call replaces the total as
                            // well as colour and the A3 counters, all from one source.
                            if (contadorColor == 0)
                                contadorGeral = Capturador.ObterContadorXerox(impressora.impressora_IP, ref contadorColor, ref contadorA3, ref contadorA3Color);//Captura o contador colorido
                        }
                        // Model numbers are matched as substrings of the upper-cased model string,
                        // so any model name containing "7225" or "7830" takes this A3 colour read.
                        if (FabricanteModelo.ToUpper().Contains("7225") || FabricanteModelo.ToUpper().Contains("7830"))
                        {
                            contadorA3Color = Capturador.ObterContadorA3ColorHttp(impressora.impressora_IP);
                        }
                        // These Xerox models expose colour and A3 through vendor SNMP objects.
                        // Conversion errors are swallowed, and the counters keep their earlier
                        // values.
                        if (FabricanteModelo.ToUpper().Contains("COLORQUBE") || FabricanteModelo.ToUpper().Contains("7225") || FabricanteModelo.ToUpper().Contains("7830") || FabricanteModelo.ToUpper().Contains("7125"))//Consulta na oid 1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.33 para pegar o contador "Impressao Colorida"
                        {
                            try
                            {
                                if (contadorColor == 0)
                                    contadorColor = Convert.ToInt32(Capturador.ObterDadosSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.33"));
                            }
                            catch { }
                            try
                            {
                                // A3 colour is read for every model that matches this condition,
                                // even when the A3 total already has a value. Only the A3 total
                                // waits for a 0 before it is read.
                                contadorA3Color = Capturador.ObterContadorA3Color(impressora.impressora_IP, printerType);
                                if (contadorA3 == 0)
                                {
                                    contadorA3 = Convert.ToInt32(Capturador.ObterDadosSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.44"));
                                    // As in the Lexmark fallback, the A3 total read here includes
                                    // A3 colour.
                                    contadorA3 += contadorA3Color;
                                }
                            }
                            catch { }
                        }
                    }
                    #endregion
                }
                #region Cores
                // This is a last attempt for colour devices whose colour is still 0, and only
                // Lexmark/generic and Xerox have an HTTP source. It runs outside the lock.
                if (impressora.impressora_color && contadorColor <= 0)
                {
                    try
                    {
                        // The test above uses <= 0, so a negative colour value is retried as well.
                        // Types 1 and 11 call ContadorColorHttp again. Type 2 calls
                        // ContadorColorHttpXerox, which is a different method from the
                        // ObterContadorColorHttpXerox used inside the lock. Every other type keeps
                        // what its own branch read.
                        if (printerType == 1 || printerType == 11)
                            contadorColor = Capturador.ContadorColorHttp(impressora.impressora_IP);
                        if (printerType == 2)
                            contadorColor = Capturador.ContadorColorHttpXerox(impressora.impressora_IP);
                    }
                    catch (Exception ex)
                    {
                        // This is logged under "BilhetadorUp", and the colour counter keeps
                        // whatever value it had before the throw.
                        EventLog.WriteEntry("BilhetadorUp", "Não foi possivel coletar outros contador colorido! " + ex.Message, EventLogEntryType.Error);
                    }
                }
                #endregion

                #region Captura Digitalizacao
                try
                {
                    // This block runs for type 1 only, not type 11. Generic devices therefore get
                    // no duplex, copy, scan, network scan or USB scan counts from it.
                    if (printerType == 1)
                    {
                        // Lexmark duplex, scan, USB scan, network scan and copy all come from one
                        // call through out parameters.
                        contadorDuplex = Capturador.ObterContadorDuplex(impressora.impressora_IP, out contadorDigitaliza, out contadorDigitalizaUSB, out contadorDigitalizaRede, out contadorCopia);
                        if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Serial: " + serial + " IP: " + impressora.impressora_IP + " Contador Digitaliza: " + contadorDigitaliza.ToString(), EventLogEntryType.Information);
                        // The twenty reads add into this sum. If one read throws, the sum is
                        // abandoned and contadorDigitaliza keeps the value from
                        // ObterContadorDuplex. For example, objects returning 5 and 7 with the
                        // rest at 0 give 12, which replaces the earlier scan count.
                        int contadorAuxDigi = 0;
                        // The twenty vendor SNMP objects are summed. The sum replaces the scan
                        // count from ObterContadorDuplex only when it is greater than 0, so
                        // devices without these objects keep the earlier value. Any exception in
                        // this block is swallowed and leaves the counters as they were.
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.1");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.2");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.3");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.4");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.5");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.6");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.7");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.8");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.9");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.10");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.11");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.12");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.13");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.14");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.15");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.16");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.17");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.18");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.19");
                        contadorAuxDigi += Capturador.ObterIntSNMP(impressora.impressora_IP, ".1.3.6.1.4.1.641.6.4.3.1.1.4.1.20");
                        if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Serial: " + serial + " IP: " + impressora.impressora_IP + " Contador contadorAuxDigi: " + contadorAuxDigi.ToString(), EventLogEntryType.Information);
                        if (contadorAuxDigi > 0)
                            contadorDigitaliza = contadorAuxDigi;
                        // This second debug entry shows the scan value that the record step will
                        // use, whether or not the sum replaced it.
                        if (gerarLogDebug) EventLog.WriteEntry("BilhetadorUp", "Serial: " + serial + " IP: " + impressora.impressora_IP + " Contador Digitaliza: " + contadorDigitaliza.ToString(), EventLogEntryType.Information);
                    }
                }
                catch { }
                #endregion

                // This is the only place where the total reaches LogBil. It is written before the
                // serial check, so it also appears for a device whose serial is then rejected.
                if (gerarLogDebug)
                {
                    LogBil += "\nSerial: " + serial + " IP: " + impressora.impressora_IP + " Contador Geral: " + contadorGeral.ToString();
                    EventLog.WriteEntry("BilhetadorUp", "Serial: " + serial + " IP: " + impressora.impressora_IP + " Contador Geral: " + contadorGeral.ToString(), EventLogEntryType.Information);
                }
                // Counters are accepted when the read serial equals the registered one, or
                // contains it, ignoring case and surrounding spaces. For example, registered
                // "abc12" matches a read serial of "SN ABC12".
                if (impressora.impressora_serial.ToUpper().Trim() == serial.ToUpper().Trim() || serial.ToUpper().Trim().Contains(impressora.impressora_serial.ToUpper().Trim()))
                {
                    // Reaching here means the serials matched. A registered serial that is empty
                    // after trimming matches every read serial, because Contains with an empty
                    // string is true. A null registered serial makes ToUpper throw in the
                    // condition, so the outer catch returns the empty list.
                    CONTADOR_FISICO contadorFisico = new CONTADOR_FISICO();
                    // Each record takes its own DateTime.Now in local time, so the records of one
                    // result can differ by the few moments spent building them.
                    contadorFisico.CONTADOR_FISICO_DATA = DateTime.Now;
                    contadorFisico.CONTADOR_FISICO_QUANTIDADE = contadorGeral;
                    // Every record points to the same impressora object that was passed in.
                    contadorFisico.IMPRESSORA = impressora;
                    // The type id is set twice: on the record, and on a new TIPO_CONTADOR built
                    // with the same enum value and a fixed description. Each record gets its own
                    // TIPO_CONTADOR instance.
                    contadorFisico.TIPO_CONTADOR_ID = (int)EnumContadores.Geral;
                    contadorFisico.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Geral, TIPO_CONTADOR_DESCRICAO = "Geral" };
                    contadoresFisicos.Add(contadorFisico);

                    #region Salva Color
                    // Colour is skipped when it equals the total, so a device that reports its
                    // total as the colour count does not produce a duplicate colour record.
                    if (contadorColor > 0 && contadorColor != contadorGeral)
                    {
                        // The try wraps only the building and adding of this record, so a failure
                        // drops this record and leaves the others in place.
                        try
                        {
                            CONTADOR_FISICO contadorFisicoColor = new CONTADOR_FISICO();
                            contadorFisicoColor.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoColor.CONTADOR_FISICO_QUANTIDADE = contadorColor;
                            contadorFisicoColor.IMPRESSORA = impressora;
                            contadorFisicoColor.TIPO_CONTADOR_ID = (int)EnumContadores.Color;
                            contadorFisicoColor.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Color, TIPO_CONTADOR_DESCRICAO = "Color" };
                            contadoresFisicos.Add(contadorFisicoColor);
                        }
                        catch { }
                    }
                    #endregion
                    #region Salva Duplex
                    // Duplex is filled by types 1, 3, 4, 7 and 10. Any other type leaves it at 0
                    // and produces no duplex record.
                    if (contadorDuplex > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicoDuplex = new CONTADOR_FISICO();
                            contadorFisicoDuplex.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoDuplex.CONTADOR_FISICO_QUANTIDADE = contadorDuplex;
                            contadorFisicoDuplex.IMPRESSORA = impressora;
                            contadorFisicoDuplex.TIPO_CONTADOR_ID = (int)EnumContadores.Duplex;
                            contadorFisicoDuplex.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Duplex, TIPO_CONTADOR_DESCRICAO = "Duplex" };
                            contadoresFisicos.Add(contadorFisicoDuplex);
                        }
                        catch { }
                    }
                    #endregion

                    #region Salva Digitalizacao
                    // Scan is filled by types 1, 9 and 10. For type 1 it may be the sum of the
                    // SNMP objects rather than the value from ObterContadorDuplex.
                    if (contadorDigitaliza > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicoDigitaliza = new CONTADOR_FISICO();
                            contadorFisicoDigitaliza.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoDigitaliza.CONTADOR_FISICO_QUANTIDADE = contadorDigitaliza;
                            contadorFisicoDigitaliza.IMPRESSORA = impressora;
                            contadorFisicoDigitaliza.TIPO_CONTADOR_ID = (int)EnumContadores.Digitalizacao;
                            contadorFisicoDigitaliza.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.Digitalizacao, TIPO_CONTADOR_DESCRICAO = "Digitalização" };

                            contadoresFisicos.Add(contadorFisicoDigitaliza);
                        }
                        catch { }
                    }
                    #endregion

                    #region Salva Copia
                    // Copy is filled by types 1, 3, 4, 6, 9 and 10.
                    if (contadorCopia > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicocopia = new CONTADOR_FISICO();
                            contadorFisicocopia.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicocopia.CONTADOR_FISICO_QUANTIDADE = contadorCopia;
                            contadorFisicocopia.IMPRESSORA = impressora;
                            contadorFisicocopia.TIPO_CONTADOR_ID = (int)EnumContadores.copia;
                            contadorFisicocopia.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.copia, TIPO_CONTADOR_DESCRICAO = "Cópia" };
                            contadoresFisicos.Add(contadorFisicocopia);
                        }
                        catch { }
                    }
                    #endregion

                    #region Salva Digitalizacao Rede
                    // Only type 1 fills the network scan count, through the out parameter of
                    // ObterContadorDuplex.
                    if (contadorDigitalizaRede > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicoDigitalizaRede = new CONTADOR_FISICO();
                            contadorFisicoDigitalizaRede.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoDigitalizaRede.CONTADOR_FISICO_QUANTIDADE = contadorDigitalizaRede;
                            contadorFisicoDigitalizaRede.IMPRESSORA = impressora;
                            contadorFisicoDigitalizaRede.TIPO_CONTADOR_ID = (int)EnumContadores.digitalizacao_rede;
                            contadorFisicoDigitalizaRede.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.digitalizacao_rede, TIPO_CONTADOR_DESCRICAO = "Digitalizacao_Rede" };
                            contadoresFisicos.Add(contadorFisicoDigitalizaRede);
                        }
                        catch { }
                    }
                    #endregion

                    #region Salva Digitalizacao USB
                    // The USB scan count is likewise filled only by the type 1 duplex call.
                    if (contadorDigitalizaUSB > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicoDigitalizaUSB = new CONTADOR_FISICO();
                            contadorFisicoDigitalizaUSB.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoDigitalizaUSB.CONTADOR_FISICO_QUANTIDADE = contadorDigitalizaUSB;
                            contadorFisicoDigitalizaUSB.IMPRESSORA = impressora;
                            contadorFisicoDigitalizaUSB.TIPO_CONTADOR_ID = (int)EnumContadores.digitalizacao_USB;
                            contadorFisicoDigitalizaUSB.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.digitalizacao_USB, TIPO_CONTADOR_DESCRICAO = "Digitalizacao_USB" };
                            contadoresFisicos.Add(contadorFisicoDigitalizaUSB);
                        }
                        catch { }
                    }
                    #endregion

                    #region Salva A3
                    // The A3 colour record is only added together with a non-zero A3 record.
                    if (contadorA3 > 0)
                    {
                        try
                        {
                            CONTADOR_FISICO contadorFisicoA3 = new CONTADOR_FISICO();
                            contadorFisicoA3.CONTADOR_FISICO_DATA = DateTime.Now;
                            contadorFisicoA3.CONTADOR_FISICO_QUANTIDADE = contadorA3;
                            contadorFisicoA3.IMPRESSORA = impressora;
                            contadorFisicoA3.TIPO_CONTADOR_ID = (int)EnumContadores.A3;
                            contadorFisicoA3.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.A3, TIPO_CONTADOR_DESCRICAO = "A3" };
                            contadoresFisicos.Add(contadorFisicoA3);
                            // The A3 colour record is added after the A3 record and inside the
                            // same try. A failure while building it leaves the A3 record already
                            // in the list.
                            if (contadorA3Color > 0)
                            {
                                CONTADOR_FISICO contadorFisicoA3Color = new CONTADOR_FISICO();
                                contadorFisicoA3Color.CONTADOR_FISICO_DATA = DateTime.Now;
                                contadorFisicoA3Color.CONTADOR_FISICO_QUANTIDADE = contadorA3Color;
                                contadorFisicoA3Color.IMPRESSORA = impressora;
                                contadorFisicoA3Color.TIPO_CONTADOR_ID = (int)EnumContadores.A3Color;
                                contadorFisicoA3Color.TIPO_CONTADOR = new TIPO_CONTADOR() { TIPO_CONTADOR_ID = (int)EnumContadores.A3Color, TIPO_CONTADOR_DESCRICAO = "A3Color" };
                                contadoresFisicos.Add(contadorFisicoA3Color);
                            }

                        }
                        catch { }
                    }
                    #endregion
                }
                else
                {
                    // On a mismatch no record is kept and the method returns the empty list, so a
                    // device found at a different IP is not billed under the registered printer.
                    string erroTitulo = "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + " o que não condiz com o cadastrado!";
                    if (gerarLogDebug)
                        LogBil += "\nSerial: " + serial + " se encontra no IP: " + impressora.impressora_IP + " o que não condiz com o cadastrado!";
                    // This error is logged on every mismatch, whatever the debug setting, under
                    // the "Coletador Bilhetagem Fisica" source rather than "BilhetadorUp".
                    EventLog.WriteEntry("Coletador Bilhetagem Fisica", "Serial: " + serial + " se encontra no IP: " + impressora.impressora_IP + " o que não condiz com o cadastrado!", EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                if (gerarLogDebug)
                    LogBil += "\nErro ao buscar contador impressora: " + ex.Message;
                // This is always logged under "Coletador Bilhetagem Fisica". Control then falls
                // through to return the list, which is empty unless the failure came after records
                // were added.
                EventLog.WriteEntry("Coletador Bilhetagem Fisica", "Erro ao buscar contador impressora: " + ex.Message, EventLogEntryType.Error);
            }
            if (gerarLogDebug)
            {
                // The count logged here is the number of records returned, which is 0 on a
                // mismatch or an early exception.
                LogBil += "\nCapturando Contadores: " + contadoresFisicos.Count.ToString();
                EventLog.WriteEntry("BilhetadorUp", "Capturando Contadores: " + contadoresFisicos.Count.ToString(), EventLogEntryType.Information);
            }
            // Null comes only from the zero-total return inside the lock. Every other path,
            // including a caught exception, ends here with a list.
            return contadoresFisicos;
        }

        /// <summary>
        /// Asks the server whether this collector should send data.
        /// </summary>
        public bool EnviarDados(int idBilhetador)
        {
            try
            {
                // The address is read once, before the client is built. The endpoint rewrite below
                // follows the same rules as the page uploads.
                string address = ConfigurationManager.AppSettings["Endereco"];
                using (LORNEVIKConectorSoapClient cliente = new LORNEVIKConectorSoapClient())
                {
                    if (!string.IsNullOrEmpty(address))
                    {
                        if (address.ToUpper().Contains("HTTP"))
                            address += "/moabconector/moabconector.asmx";
                        else
                            address = "http://" + address + "/moabconector/moabconector.asmx";
                        cliente.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                    }
                    // The server is asked about the given id rather than the BilhetadorId setting,
                    // and the _envia_dados flag of its answer is returned unchanged.
                    var bilhetador = cliente.ObterBilhetador(idBilhetador);
                    return bilhetador._envia_dados;
                }
            }
            catch
            {
                // Any failure, including an unreachable server, answers true, so sending stays
                // enabled when the check cannot be made.
                return true;
            }
        }

        /// <summary>
        /// Because the field is readonly, the object the lock statement synchronises on can never
        /// be replaced. Each instance gets its own object when it is constructed.
        /// </summary>
        readonly object lockerSocketConnection = new object();
    }
}
