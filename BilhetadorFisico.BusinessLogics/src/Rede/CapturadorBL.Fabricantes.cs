/*
 * Reads page counters and supply levels from networked printers of several makes. It either
 * fetches a status web page over HTTP and cuts fixed-width text windows at known labels, or reads
 * single SNMP version 1 values through SimpleSnmp using the shared community field. Each method
 * takes a device IP, returns its main figure and passes secondary figures back through ref
 * parameters. Most reads sit in their own try block, so one missing OID or label leaves only that
 * output unchanged and the rest are still read. Text windows are handed to ObterContador,
 * Obterporcentagem and LimpaTexto for the final parsing.
 */
namespace BilhetadorFisico.BusinessLogics.Rede
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;

    using SnmpSharpNet;

    public partial class CapturadorBL
    {
       /// <summary>
       /// Returns a toner level in steps of 10 by counting filled-square entities in the 130
       /// characters that start at the first "Toner" on the maintenance page. A missing label makes
       /// IndexOf give -1, and Substring then throws. That case, a window that runs past the end of
       /// the page, and any network error all return 0.
       /// </summary>
       public int ObterTonerBrotherHttp8890(string ip)
        {
            int retorno = 0;

            try
            {

                HttpWebRequest requestFirmware = (HttpWebRequest)WebRequest.Create("http://" + ip + "/etc/mnt_info.html?kind=item");
                HttpWebResponse responseFirmware = (HttpWebResponse)requestFirmware.GetResponse();
                // The body is decoded as Windows-1252 no matter what charset the server sends, so
                // the label searches compare single-byte text.
                Encoding encodeFirmware = Encoding.GetEncoding(1252);
                StreamReader streamReaderFirmware = new StreamReader(responseFirmware.GetResponseStream(), encodeFirmware);

                string html = streamReaderFirmware.ReadToEnd();
                responseFirmware.Close();
                // &nbsp; is turned into a plain space before any fixed-width windows are cut, so
                // the offsets count it as one character.
                html = html.Replace("&nbsp;", " ");

                // IndexOf is case-sensitive and takes the first occurrence, so an earlier "Toner"
                // elsewhere on the page moves the whole window.
                string htmlFirmware = html.Substring(html.IndexOf("Toner"), 130);

                int counter = 0;
                // After the &nbsp; replacement, each filled gauge block ends in a semicolon, so
                // splitting on ';' leaves one piece per block.
                string[] linhas = htmlFirmware.Split(';');
                foreach (var l in linhas)
                {
                    // Both the decimal and the hex entity form of the filled square count, and a
                    // piece holding either one adds 10 only once. Example: seven filled blocks
                    // inside the window give 70.
                    if (l.Contains("&#9632") || l.Contains("&#x25a0"))
                        counter += 10;
                }

                retorno = counter;

            }
            catch
            {
                // retorno is assigned only after the loop, so it is still 0 whenever this catch
                // runs.
                return retorno;
            }

            return retorno;
        }


        /// <summary>
        /// Picks a status page from the model text in Fabricante, compared case-insensitively
        /// through ToUpper. For each of five labels it cuts a 90-character window at a fixed offset
        /// past the label and passes it to ObterContador. Each result goes to the matching ref
        /// parameter, and the last one, Paper Feeding Kit 1, is also returned. On any failure it
        /// returns 0, but ref outputs written before the failure keep their new values.
        /// </summary>
        public int ObterConsumiveisBrotherHttp(string Fabricante, string ip, ref int DrumUnit, ref int FuserUnit, ref int LaserUnit, ref int PaperFeedingKitMP, ref int PaperFeedingKit1)
        {
            int retorno = 0;

            try
            {
                // GET
                HttpWebRequest request;
                HttpWebResponse response;

                // "8890" is tested first, so a name containing both "8890" and "8900" takes this
                // page and the 120 offset below.
                if (Fabricante.ToUpper().Contains("8890"))
                 {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip + "/etc/mnt_info.html?kind=item");
                    response = (HttpWebResponse)request.GetResponse();
             }
                else if (Fabricante.ToUpper().Contains("8900") || Fabricante.ToUpper().Contains("L5652"))
             {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip + "/general/information.html?kind=item");
                    response = (HttpWebResponse)request.GetResponse();
             }
                else
            {
                    // Any model that matches neither test reads the billing page and uses the
                    // 300-character offset, like the 8900/L5652 branch.
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip + "/counters/billing_info.php");
                    response = (HttpWebResponse)request.GetResponse();
            }

                Encoding encode = Encoding.GetEncoding(1252);
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encode);

                string html = streamReader.ReadToEnd();
                response.Close();
                html = html.Replace("&nbsp;", " ");

                // Each label block below throws InvalidOperationException when its label is
                // missing, before any Substring runs. The outer catch then returns 0, and the
                // remaining labels are not read.
                string htmlFirmware = string.Empty;

                // Drum Unit
                if (html.IndexOf("Drum Unit") < 0)
                    throw new InvalidOperationException("Drum Unit");
                // Example: on an 8890 page with "Drum Unit" at position 1000, the window covers
                // characters 1120 to 1209. On other models it covers characters 1300 to 1389. A
                // window that ends past the page throws and returns 0.
                if (Fabricante.ToUpper().Contains("8890"))
                    htmlFirmware = html.Substring(html.IndexOf("Drum Unit") + 120, 90);
                else
                    htmlFirmware = html.Substring(html.IndexOf("Drum Unit") + 300, 90);

                retorno = ObterContador(htmlFirmware);
                DrumUnit = retorno;

                // Fuser Unit
                if (html.IndexOf("Fuser Unit") < 0)
                    throw new InvalidOperationException("Fuser Unit");
                if (Fabricante.ToUpper().Contains("8890"))
                    htmlFirmware = html.Substring(html.IndexOf("Fuser Unit") + 120, 90);
                else
                    htmlFirmware = html.Substring(html.IndexOf("Fuser Unit") + 300, 90);

                retorno = ObterContador(htmlFirmware);
                FuserUnit = retorno;

                // Laser Unit
                if (html.IndexOf("Laser Unit") < 0)
                    throw new InvalidOperationException("Laser Unit");
                if (Fabricante.ToUpper().Contains("8890"))
                    htmlFirmware = html.Substring(html.IndexOf("Laser Unit") + 120, 90);
                else
                    htmlFirmware = html.Substring(html.IndexOf("Laser Unit") + 300, 90);

                retorno = ObterContador(htmlFirmware);
                LaserUnit = retorno;

                // Paper Feeding Kit MP
                if (html.IndexOf("Paper Feeding Kit MP") < 0)
                    throw new InvalidOperationException("Paper Feeding Kit MP");
                // "Paper Feeding Kit MP" and "Paper Feeding Kit 1" differ after the shared prefix,
                // so each IndexOf finds only its own label.
                if (Fabricante.ToUpper().Contains("8890"))
                    htmlFirmware = html.Substring(html.IndexOf("Paper Feeding Kit MP") + 120, 90);
                else
                    htmlFirmware = html.Substring(html.IndexOf("Paper Feeding Kit MP") + 300, 90);

                retorno = ObterContador(htmlFirmware);
                PaperFeedingKitMP = retorno;

                // Paper Feeding Kit 1
                if (html.IndexOf("Paper Feeding Kit 1") < 0)
                    throw new InvalidOperationException("Paper Feeding Kit 1");
                if (Fabricante.ToUpper().Contains("8890"))
                    htmlFirmware = html.Substring(html.IndexOf("Paper Feeding Kit 1") + 120, 90);
                else
                    htmlFirmware = html.Substring(html.IndexOf("Paper Feeding Kit 1") + 300, 90);

                retorno = ObterContador(htmlFirmware);
                PaperFeedingKit1 = retorno;
            }
            catch
            {
                return 0;
            }

            // On success this is the Paper Feeding Kit 1 value, since retorno is overwritten by
            // each label in turn.
            return retorno;
        }

        /// <summary>
        /// Returns the total page counter and sets color to that total minus a second vendor
        /// counter. Each read has its own catch, so a failed read leaves its value at 0. Example:
        /// total 5000 and second counter 1200 give color 3800. If only the second read fails, color
        /// equals the whole total.
        /// </summary>
        public int ObterContadorSamsung(string ip, ref int color)
        {
            try
            {
                color = 0;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;
                int counter = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });
                    // Only the first dictionary entry is used, converted through its text form. A
                    // null result, an empty result or non-numeric text throws inside this try and
                    // leaves counter at 0.
                    counter = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                int color5 = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.236.11.5.1.1.9.2.0" });
                    color5 = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                color = counter - color5;

                return counter;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds a text dump rather than a number. For indexes 1 to 9 it queries several
        /// printer-table columns and appends "OID - value" followed by a newline for each read that
        /// succeeds. Failed reads are skipped silently, so a device that answers nothing yields an
        /// empty string. Only an exception outside the inner blocks produces the "Erro: " text.
        /// </summary>
        public string ObterTonnerSamsung(string ip)
        {
            try
            {
                string resultado = string.Empty;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;

                int iIndice = 1;
                // There is no early exit, so every call issues all the Gets for all nine indexes,
                // even when the device stops answering at index 1.
                while (iIndice < 10)
                {
                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.6.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.6.1." + iIndice.ToString() + "  -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }

                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.7.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.7.1." + iIndice.ToString() + " -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }

                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.8.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.8.1." + iIndice.ToString() + " -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }

                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.9.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.9.1." + iIndice.ToString() + " -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }

                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.5.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.5.1." + iIndice.ToString() + " -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }

                    try
                    {
                        result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.11.1.1.7.1." + iIndice.ToString() });
                        resultado = resultado + ".1.3.6.1.2.1.43.11.1.1.7.1." + iIndice.ToString() + " -  ";
                        resultado = resultado + result.ElementAt(0).Value.ToString();
                        resultado = resultado + "\n";
                    }
                    catch
                    {
                    }


                    iIndice++;
                }

                return resultado;
            }
            catch (Exception ex)
            {
                return "Erro: " +ex.Message;
            }
        }

        /// <summary>
        /// Returns the total counter and fills color, A3 and copy from vendor OIDs. Only color is
        /// reset at the start, so a failed A3 or copy read leaves the caller's value in place.
        /// </summary>
        public int ObterContadorRicoh(string ip, ref int color, ref int A3, ref int copy)
        {
            try
            {
                color = 0;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;
                int counter = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });
                    counter = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.21" }); // color
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.9" }); // a3
                    A3 = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    // Both copy reads share one try, so copy changes only when both succeed.
                    // Example: 300 black and 120 colour give copy 420.
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.17" }); // copy e v
                    int copyBlack = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.18" }); // copy e v
                    int copyColor = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    copy = copyColor + copyBlack;
                }
                catch
                {
                }

                return counter;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads one printer-table column at indexes 1, 2, 3 and so on, and returns the values in
        /// index order. The result is empty when index 1 does not answer. oid always starts with
        /// mask, so the while test never ends the loop; only the break does.
        /// </summary>
        private int[] GetIds(string ip)
        {
            SimpleSnmp snmp = new SimpleSnmp(ip, community);

            Dictionary<Oid, AsnType> result = null;
            int counter = 0;
            Queue<int> resultados = new Queue<int>();

            string mask = ".1.3.6.1.2.1.43.11.1.1.2.1.";
            // The "0" seed exists only so the loop test holds on entry. counter is incremented
            // before use, so the first query is index 1.
            string oid = mask + "0";

            while (oid.StartsWith(mask))
            {
                try
                {
                    counter++;
                    oid = mask + counter.ToString();
                    result = snmp.Get(SnmpVersion.Ver1, new[] { oid });
                    int value = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                    resultados.Enqueue(value);
                }
                catch
                {
                    // The first index that does not answer ends the walk.
                    break;
                }
            }

            return resultados.ToArray();
        }

        /// <summary>
        /// Returns the total counter and fills color and duplex from vendor OIDs. Both are zeroed
        /// before their reads, so a failed read reports 0 rather than the caller's value.
        /// </summary>
        public int ObterContadorHP(string ip, ref int color, ref int duplex)
        {
            try
            {
                color = 0;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;
                int counter = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });
                    counter = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.11.2.3.9.4.2.1.4.1.2.7.0" }); // color
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                duplex = 0;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.11.2.3.9.4.2.1.4.1.2.22.0" }); // duplex
                    duplex = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                return counter;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other makes, the total here is read from a vendor OID. color, duplex, copia
        /// and digitalizacao are each zeroed before their own read, so any failure reports 0 for
        /// that output alone.
        /// </summary>
        public int ObterContadorKyocera(string ip, ref int color, ref int copia, ref int digitalizacao, ref int duplex)
        {
            try
            {
                color = 0;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;
                int counter = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1347.43.10.1.1.12.1.1" });
                    counter = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1347.42.2.1.1.1.8.1.1" }); // color
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                duplex = 0;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1347.42.2.5.1.1.2.1" }); // duplex
                    duplex = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                copia = 0;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1347.42.3.1.1.1.1.2" }); // cópias
                    copia = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                digitalizacao = 0;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1347.46.10.1.1.5.3" }); // MFP Scan Count(CBA_SCAN)
                    digitalizacao = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                return counter;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the black cartridge percentage from Obterporcentagem and appends the serial
        /// number, without spaces, to the serial ref. A page without "Cartucho Preto" returns 0
        /// early, and any other failure also returns 0.
        /// </summary>
        public int ObterTonerHPHttp(string ip, ref string serial)
        {
            int retorno = 0;

            try
            {
                // GET
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ip + "/hp/device/this.LCDispatcher?nav=hp.Supplies");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encode = Encoding.GetEncoding(1252);
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encode);

                string html = streamReader.ReadToEnd();
                response.Close();

                html = LimpaTexto(html);
                html = html.Replace("&nbsp;", " ");
                // The percentage is searched in a 290-character window that starts just past the
                // "Cartucho Preto" label. A page without the label gives 0.
                if (html.IndexOf("Cartucho Preto") < 0)
                    return 0;
                string htmlFirmware = html.Substring(html.IndexOf("Cartucho Preto") + 15, 290);
                // "Número de série:" is 16 characters long, so the +18 offset skips the label and
                // two more characters before taking 12.
                string nroSerieFirmware = html.Substring(html.IndexOf("Número de série:") + 18, 12);
                char[] caracteresSerie = nroSerieFirmware.ToCharArray();

                foreach (char caractere in caracteresSerie)
                {
                    try
                    {
                        if (caractere != ' ')
                        {
                            // serial is appended to, not replaced, so a non-empty string passed in
                            // keeps its text in front of this device's number.
                            serial = serial + caractere.ToString();
                        }
                    }
                    catch
                    {
                    }
                }


                int porcentagem = Obterporcentagem(htmlFirmware);
                retorno = porcentagem;

            }
            catch
            {
                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Reads serial numbers and percentages for four cartridges from one HP supplies page.
        /// English labels are tried first, then Portuguese ones. The request sits outside any try,
        /// so network errors reach the caller. Each colour is in its own try, so a colour whose
        /// labels or windows fail keeps its ref outputs unchanged. Serial outputs are appended to,
        /// and only digits are kept.
        /// </summary>
        public void ObterTonerHPHttp3525(string ip, ref string serialBlack, ref int qtdeBlack, ref string serialCyan, ref int qtdeCyan, ref string serialYellow, ref int qtdeYellow, ref string serialMagenta, ref int qtdeMagenta)
        {
            
            // GET
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ip + "/hp/device/this.LCDispatcher?nav=hp.Supplies");
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Encoding encode = Encoding.GetEncoding(1252);
            StreamReader streamReader = new StreamReader(response.GetResponseStream(), encode);

            string html = streamReader.ReadToEnd();
            response.Close();
            string htmlFirmware;
            string nroSerieFirmware;

            // Unlike ObterTonerHPHttp, &nbsp; is not replaced here, so the offsets below count the
            // entity as six characters.
            string Responding = LimpaTexto(html);

            try
            {
                if(Responding.Contains("Black Cartridge"))
                {
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Black Cartridge"), 2000);
                    // The black section is a fixed 2000 characters from the label, so a label less
                    // than 2000 characters from the end throws and skips black.
                    nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Serial Number:"), 25).Replace(" ", "");
                }
                else
                {
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Cartucho Preto"), 2000);
                    // The "NÃºmero de sÃ©rie:" form is how the UTF-8 label reads after
                    // Windows-1252 decoding. The plain form is the fallback.
                    if (htmlFirmware.Contains("NÃºmero de sÃ©rie:"))
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        // Spaces are removed before the search, so the label is looked up without
                        // spaces. Example: this 16-character label leaves 10 characters of the
                        // 26-character window for the serial. The plain 14-character label leaves
                        // 12.
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("NÃºmerodesÃ©rie:"), 26);
                    }
                    else
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Númerodesérie:"), 26);
                    }
                }
                char[] caracteresSerie = nroSerieFirmware.ToCharArray();
                foreach (char caractere in caracteresSerie)
                {
                    try
                    {
                        if (char.IsDigit(caractere))
                            serialBlack = serialBlack + caractere.ToString();
                    }
                    catch { }
                }
                qtdeBlack = Obterporcentagem(htmlFirmware);
            }
            catch { }

            Responding = LimpaTexto(html);

            try
            {
                // The cyan section runs from its label up to the magenta label. Example: cyan at
                // 4000 and magenta at 5200 give 1200 characters. If magenta is missing or comes
                // first, the length is negative, Substring throws, and cyan is skipped.
                if(Responding.Contains("Cyan Cartridge*"))
                {
                    int posMagenta = Responding.IndexOf("Magenta Cartridge");
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Cyan Cartridge*"), posMagenta - Responding.IndexOf("Cyan Cartridge*"));
                    nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Serial Number:"), 26);
                }
                else
                {
                    int posMagenta = Responding.IndexOf("Cartucho Magenta");
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Cartucho Ciano"), posMagenta - Responding.IndexOf("Cartucho Ciano"));
                    if (htmlFirmware.Contains("NÃºmero de sÃ©rie:"))
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("NÃºmerodesÃ©rie:"), 26);
                    }
                    else
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Númerodesérie:"), 26);
                    }
                }

                char[] caracteresSerie = nroSerieFirmware.ToCharArray();
                foreach (char caractere in caracteresSerie)
                {
                    try
                    {
                        if (char.IsDigit(caractere))
                            serialCyan = serialCyan + caractere.ToString();
                    }
                    catch { }
                }
                qtdeCyan = Obterporcentagem(htmlFirmware);
            }
            catch { }

            try
            {
                if(Responding.Contains("Magenta Cartridge"))
                {
                    int posAmarelo = Responding.IndexOf("Yellow Cartridge");
                    // Magenta is bounded the same way by the yellow label, so a missing yellow
                    // label also skips magenta.
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Magenta Cartridge"), posAmarelo - Responding.IndexOf("Magenta Cartridge"));
                    nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Serial Number:"), 26);
                }
                else
                {
                    int posAmarelo = Responding.IndexOf("Cartucho Amarelo");
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Cartucho Magenta"), posAmarelo - Responding.IndexOf("Cartucho Magenta"));

                    if (htmlFirmware.Contains("NÃºmero de sÃ©rie:"))
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("NÃºmerodesÃ©rie:"), 26);
                    }
                    else
                    {
                        // This branch runs LimpaTexto a second time on the section before removing
                        // spaces. The percentage is still read from htmlFirmware, which keeps its
                        // spaces.
                        string limpo = LimpaTexto(htmlFirmware).Replace(" ", "");
                        nroSerieFirmware = limpo.Substring(limpo.IndexOf("Númerodesérie:"), 26);
                    }
                }
                char[] caracteresSerie = nroSerieFirmware.ToCharArray();
                foreach (char caractere in caracteresSerie)
                {
                    try
                    {
                        if (char.IsDigit(caractere))
                            serialMagenta = serialMagenta + caractere.ToString();
                    }
                    catch { }
                }
                qtdeMagenta = Obterporcentagem(htmlFirmware);
            }
            catch { }

            try
            {
                if (Responding.Contains("Yellow Cartridge"))
                {
                    // The English yellow section takes everything from its label to the end of the
                    // page, since no later cartridge bounds it.
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Yellow Cartridge"));
                    nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("Serial Number:"), 26);
                }
                else
                {
                    int posFim = Responding.IndexOf("Cartucho Amarelo");
                    // A fixed 1000-character window is used here, so a label closer than that to
                    // the end of the page throws and skips yellow.
                    htmlFirmware = Responding.Substring(Responding.IndexOf("Cartucho Amarelo"), 1000);
                    if (htmlFirmware.Contains("NÃºmero de sÃ©rie:"))
                    {
                        htmlFirmware = htmlFirmware.Replace(" ", "");
                        nroSerieFirmware = htmlFirmware.Substring(htmlFirmware.IndexOf("NÃºmerodesÃ©rie:"), 26);
                    }
                    else
                    {
                        string limpo = LimpaTexto(htmlFirmware).Replace(" ", "");
                        // The 23-character window leaves 9 characters after the 14-character plain
                        // label, fewer than the other colours allow.
                        nroSerieFirmware = limpo.Substring(limpo.IndexOf("Númerodesérie:"), 23);
                    }
                }
                char[] caracteresSerie = nroSerieFirmware.ToCharArray();
                foreach (char caractere in caracteresSerie)
                {
                    try
                    {
                        if (char.IsDigit(caractere))
                            serialYellow = serialYellow + caractere.ToString();
                    }
                    catch { }
                }
                qtdeYellow = Obterporcentagem(htmlFirmware);
            }
            catch { }
        }

        /// <summary>
        /// Returns the total counter and fills color, A3Total and A3Color from vendor OIDs. All
        /// three are zeroed first, and each read fails on its own, leaving only that output at 0.
        /// </summary>
        public int ObterContadorEpson(string ip, ref int color, ref int A3Total, ref int A3Color)
        {
            try
            {
                color = 0;
                A3Total = 0;
                A3Color = 0;

                SimpleSnmp snmp = new SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result = null;
                int counter = 0;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });
                    counter = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1248.1.2.2.6.1.1.5.1.2" });
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1248.1.2.2.6.1.1.4.1.1" });
                    A3Total = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new[] { ".1.3.6.1.4.1.1248.1.2.2.6.1.1.5.1.1" });
                    A3Color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                return counter;
            }
            catch
            {
                return 0;
            }
        }
    }
}
