/*
 * Reads page counters from network printers in two ways: an SNMP get whose reply is decoded by
 * fixed byte offsets, or a device web page whose HTML is searched for numbers. Each HTTP reader
 * fetches its own page on every call, decodes it as code page 1252 and turns "&nbsp;" into spaces.
 * It then finds a row by its label, using regular expressions or fixed text offsets. Every number
 * found goes to ObterContador, which keeps only the first run of digits in a fragment, so each
 * pattern or Substring is set up so that the count is the first number left. The methods that
 * reach the network catch every exception and return 0 instead of throwing.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using BilhetadorFisico.Entities.Entidades;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    public partial class CapturadorBL
    {
        /// <summary>
        ///  Metodo para captura o contador de impressoes coloridas atraves do protoclo SNMP
        /// </summary>
        /// <example>Exemplo de utilizacao:
        ///     ContadorColor("10.1.1.32")
        /// </example>
        /// <param name="ip">IP da impressora que deseja capturar o contador</param> 
        /// <param name="idFabricante">Identificador do fabricante, 1 ou 2</param>
        public int ContadorColor(string ip, int idFabricante)
        {
            // Sends one SNMP get for an OID chosen by idFabricante and decodes the reply by
            // position only. Byte 6 and a later byte shift where the value header sits. The byte
            // after them gives how many value bytes follow, and those bytes are combined
            // big-endian into the count. Any exception, including an offset past the end of the
            // returned array, ends in the catch and returns 0.
            try
            {
                int qtdeEscalar = 0, index = 0, qtdeBytesResposta = 0, contadorByteResposta = 0;
                int contador = 0;

                SnmpBL snmpBl = new SnmpBL();
                // The two manufacturer checks below are independent ifs. When idFabricante matches
                // neither, this zeroed buffer is never replaced: byte 0 is 0 rather than 255,
                // every offset read below is 0, the loop never runs and the method returns 0.
                byte[] valorRetornado = new byte[1024];

                if (idFabricante == (int)HostRede.FABRICANTE.LEXMARK)
                    valorRetornado = snmpBl.get("get", ip, community, "1.3.6.1.4.1.641.2.1.5.3.0");
                
                if (idFabricante == (int)HostRede.FABRICANTE.XEROX)
                    valorRetornado = snmpBl.get("get", ip, community, ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.33");

                // A first byte of 255 counts as a failed get, and 0 is returned before any offset
                // is read.
                if (valorRetornado[0] == 255)
                    return 0;

                // qtdeEscalar and index are both added into every later offset. A larger value at
                // byte 6, or at 23 + qtdeEscalar, moves the rest of the reply further right.
                qtdeEscalar = Convert.ToInt16(valorRetornado[6]);
                index = Convert.ToInt16(valorRetornado[23 + qtdeEscalar]);
                qtdeBytesResposta = Convert.ToInt16(valorRetornado[24 + qtdeEscalar + index]);
                contadorByteResposta = Convert.ToInt16(valorRetornado[25 + qtdeEscalar + index]);
                int posicaoRelativaByteResposta = 26 + qtdeEscalar + index;
                // The value is built one byte at a time, shifting the previous total left by eight
                // bits. Example: byte 6 = 6 and byte 29 = 0 put the length byte at 31. If byte 31
                // holds 2 and bytes 32 and 33 hold 0x01 and 0x2C, the result is (0x01 << 8) + 0x2C
                // = 300.
                while (contadorByteResposta > 0)
                {
                    contador = (contador << 8) + valorRetornado[posicaoRelativaByteResposta++];
                    contadorByteResposta--;
                }

                return contador;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        ///  Metodo para captura o contador de impressoes coloridas atraves do protoclo HTTP
        /// </summary>
        /// <example>Exemplo de utilizacao:
        ///     ContadorColorHTTP("10.1.1.32")
        /// </example>
        /// <param name="ip">IP da impressora que deseja capturar o contador</param>
        public int ContadorColorHttp(string ip)
        {
            // qtde stays 0 unless the whole fetch-and-match sequence succeeds. The empty catch at
            // the end swallows every failure, including the case where no pattern matched and
            // matches[0] is out of range.
            int qtde = 0;
            try
            {
                HttpWebRequest request;
                HttpWebResponse response;

                // The statistics page is requested at one path first. Only a WebException from
                // that attempt, such as an HTTP error status, sends the request to the second
                // path. A failure on the second path goes to the outer catch.
                try
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException)
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();

                }
                // The body is decoded as code page 1252 before matching. Non-breaking-space
                // entities then become plain spaces, so the patterns below see ordinary spaces
                // between words and numbers.
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream =
                  new StreamReader(response.GetResponseStream(), enc);

                string source = loResponseStream.ReadToEnd();
                response.Close();
                source = source.Replace("&nbsp;", " ");
                int contador = 0;
                int contador_pb = 0;
                // An empty body skips all matching and the method returns 0.
                if (!string.IsNullOrEmpty(source))
                {
                    // Without RegexOptions.Singleline, '.' does not match a newline, so each
                    // ".*\n" uses up exactly one line. This first pattern needs "lados color" and,
                    // exactly four lines below it, a line holding "Total" followed later by a
                    // digit, matched case-insensitively.
                    Regex r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                        RegexOptions.IgnoreCase);
                    MatchCollection matches = r1.Matches(source);

                    // Each fallback allows two more lines between the label and the Total line (6,
                    // 8, 10 and so on), and the first pattern that finds anything wins. The gap
                    // must be exact, so a Total line five lines below the label matches none of
                    // the patterns, and the catch returns 0.
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                        RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                          RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                          RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                            RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                            RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                           RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                           RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                          RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                         RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                        RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                        RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                        RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                       RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                       RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    if (matches.Count == 0)
                    {
                        r1 = new Regex("lados color.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*\n.*Total.*[0-9]",
                                                                      RegexOptions.IgnoreCase);
                        matches = r1.Matches(source);
                    }
                    // Inside the winning match, the greedy "Total.*[0-9]" runs from Total to the
                    // last digit on that line. ObterContador keeps only the first digit run, so
                    // "Total 4321" yields 4321.
                    Regex r = new Regex("Total.*[0-9]");
                    Match m = r.Match(matches[0].Value);
                    qtde = ObterContador(m.Value);
                }
            }
            catch
            {
            }
            return qtde;
        }

        /// <summary>
        ///  Metodo para captura o contador de impressoes coloridas atraves do protoclo HTTP, Xerox.
        /// </summary>
        /// <example>Exemplo de utilizacao:
        ///     ContadorColorHTTP("10.1.1.32")
        /// </example>
        /// <param name="ip">IP da impressora que deseja capturar o contador</param>
        public int ContadorColorHttpXerox(string ip)
        {
            // One request to a single page with no second path. Any failure of the request or the
            // read ends in the catch with 0.
            int qtde = 0;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                       "/counters/billing_info.php");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream =
                  new StreamReader(response.GetResponseStream(), enc);

                string source = loResponseStream.ReadToEnd();
                response.Close();
                // The entity replacement runs before the label search, so the 50- and 90-character
                // offsets below count each former "&nbsp;" as one character.
                source = source.Replace("&nbsp;", " ");
                // The count is taken from a fixed 90-character window that starts 50 characters
                // after the quoted-printable label "Impress=C3=B5es em Cores". If the label is
                // missing, or fewer than 90 characters remain from that start, the result is 0.
                int posicaoCores = source.IndexOf("Impress=C3=B5es em Cores");
                if (posicaoCores < 0)
                    return 0;
                string textA3Cor = source.Substring(posicaoCores + 50, 90);
                // ObterContador takes the first digit run in the window, so the count must be the
                // first number after the 50-character skip. A window with no digits gives -1, and
                // that -1 is returned as the count.
                int contadorA3Cor = ObterContador(textA3Cor);                               
                qtde = (contadorA3Cor );
                
            }
            catch
            {
                qtde = 0;
            }
            return qtde;
        }

        /// <summary>
        /// Reads the statistics page once and returns twice the difference between the "Lados
        /// selecionados" and "P.ginas usadas" figures. The out parameters carry scan and copy
        /// counts read from later sections. All outs are zeroed before any work, so after a failure
        /// each holds 0 or the last value set before it. Example: 1500 and 1000 give (1500 - 1000)
        /// * 2 = 1000; equal figures give 0.
        /// </summary>
        public int ObterContadorDuplex(string ip, out int qtdeDigitalizado, out int qtdeDigitalizadoUSB, out int qtdeDigitalizadoRede, out int Copia)
        {
            int lSomaContador = 0;
            qtdeDigitalizado = 0;
            qtdeDigitalizadoRede = 0;
            qtdeDigitalizadoUSB = 0;
            Copia = 0;
            try
            {
                HttpWebRequest request;
                HttpWebResponse response;

                #region Captura Web
                // Same two-path fetch as in ContadorColorHttp: a WebException on the first path
                // retries the second, and a failure there goes to the outer catch.
                try
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException)
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();

                }
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream =
                  new StreamReader(response.GetResponseStream(), enc);

                string source = loResponseStream.ReadToEnd();
                response.Close();
                source = source.Replace("&nbsp;", " ");
                int contadorMono = 0;
                int contadorColor = 0;
                #endregion

                #region Leitura do HTML
                // An empty body skips every lookup, so the method returns 0 and every out
                // parameter stays 0.
                if (!string.IsNullOrEmpty(source))
                {
                    #region Capturar valores do Contador de Lados selecionados
                    // A missing row leaves the match collection empty, so matches[0] throws. The
                    // outer catch then returns 0 with every out parameter still 0.
                    Regex r1 = new Regex("Lados selecionados</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                    MatchCollection matches = r1.Matches(source);

                    contadorMono = ObterContador(matches[0].Value);
                    #endregion

                    #region Capturar valores do Contador de Paginas usadas
                    // The '.' stands for any single character, so the accented letter in the label
                    // matches whatever character the 1252 decoding produced for it.
                    Regex r2 = new Regex("P.ginas usadas</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                    MatchCollection matches2 = r2.Matches(source);
                    contadorColor = ObterContador(matches2[0].Value);
                    #endregion

                    lSomaContador = (contadorMono - contadorColor)*2;

                    #region Capturar valores do Contador de Imagens Digitalizadas
                    // The scan section is parsed in its own try. A failure here sets
                    // qtdeDigitalizado back to 0 but keeps lSomaContador, and any Copia already
                    // read, as results.
                    try
                    {
                        // Takes 2000 characters from the first "digitalização". If the label is
                        // absent, IndexOf gives -1 and Substring throws. If fewer than 2000
                        // characters remain, Substring throws as well. Both cases end in the catch
                        // below.
                        string bloco_digitalizacao = source.Substring(source.IndexOf("digitalização"), 2000);
                        Regex r3 = new Regex("Total</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                        MatchCollection matches3 = r3.Matches(bloco_digitalizacao);

                        // A "Total" row in the scan window selects this layout, and that Total
                        // becomes the scan count. Copia is then read from a 400-character window
                        // that starts at "Folhas impressas". If that window cannot be cut, the
                        // catch below also resets the scan count that was just read to 0.
                        if (matches3.Count > 0)
                        {
                            qtdeDigitalizado = ObterContador(matches3[0].Value);
                            string eco_digitalizacao = source.Substring(source.IndexOf("Folhas impressas") , 400);
                            Regex r4 = new Regex(@"Cópia</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches4 = r4.Matches(eco_digitalizacao);

                            // In this layout Copia is reported next to qtdeDigitalizado and is not
                            // added to it.
                            if (matches4.Count > 0)
                                Copia = ObterContador(matches4[0].Value);
                        }
                        else
                        {
                            #region novo layout para capturar os contadores no Bloco Digitalizado
                            // Without a Total row, the scan count is built from its parts. Each of
                            // the Cópia, Rede and USB direta rows is read in its own try, so a
                            // missing row leaves its out parameter at 0 and adds nothing. Example:
                            // Cópia 10, Rede 25 and no USB row give qtdeDigitalizado 35, Copia 10,
                            // qtdeDigitalizadoRede 25 and qtdeDigitalizadoUSB 0.
                            try
                            {
                                Regex rDigitalizadoCopia = new Regex(@"Cópia</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                                MatchCollection matchesDigitalizadoCopia = rDigitalizadoCopia.Matches(bloco_digitalizacao);
                                Copia = ObterContador(matchesDigitalizadoCopia[0].Value);
                                qtdeDigitalizado = qtdeDigitalizado + Copia;
                            }
                            catch { }
                            try
                            {
                                Regex rDigitalizadoRede = new Regex(@"Rede</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                                MatchCollection matchesDigitalizadoRede = rDigitalizadoRede.Matches(bloco_digitalizacao);
                                qtdeDigitalizadoRede = ObterContador(matchesDigitalizadoRede[0].Value);
                                qtdeDigitalizado = qtdeDigitalizado + qtdeDigitalizadoRede;
                            }
                            catch { }
                            try
                            {
                                Regex rDigitalizadoUSB = new Regex(@"USB direta</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                                MatchCollection matchesDigitalizadoUSB = rDigitalizadoUSB.Matches(bloco_digitalizacao);
                                qtdeDigitalizadoUSB = ObterContador(matchesDigitalizadoUSB[0].Value);
                                qtdeDigitalizado = qtdeDigitalizado + qtdeDigitalizadoUSB;
                            }
                            catch { }
                            #endregion
                        }
                    }
                    catch
                    {
                        qtdeDigitalizado = 0;
                    }
                    #endregion
                }
                #endregion
                // The return value depends only on the two print rows. The scan and copy figures
                // come back only through the out parameters.
                return lSomaContador;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        ///  Metodo para captura o contador geral de impressoes atraves do protocolo HTTP
        /// </summary>
        /// <example>Exemplo de utilizacao:
        ///     ObterContadorGeralHttp("10.1.1.32")
        /// </example>
        /// <param name="ip">IP da impressora que deseja capturar o contador</param> 
        public int ObterContadorGeralHttp(string ip)
        {
            // Uses the same two-path fetch and decoding as the other HTTP readers. The result is
            // the first number after "Lados selecionados", or 0 for an empty body. The catch also
            // returns 0 when the page cannot be fetched or the row is missing.
            int total;
            try
            {
                HttpWebRequest request;
                HttpWebResponse response;

                #region Captura Web
                try
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException)
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();

                }
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream =
                  new StreamReader(response.GetResponseStream(), enc);

                string source = loResponseStream.ReadToEnd();
                response.Close();
                source = source.Replace("&nbsp;", " ");
                total = 0;
                #endregion

                #region Leitura do HTML
                if (!string.IsNullOrEmpty(source))
                {
                    #region Capturar valores do Contador de Lados selecionados
                    Regex r1 = new Regex("Lados selecionados</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                    MatchCollection matches = r1.Matches(source);

                    // The pattern ends on a digit, so the fragment always holds at least one digit
                    // and ObterContador does not fall back to -1 for lack of one.
                    total = ObterContador(matches[0].Value);
                    #endregion
                }
                #endregion
                return total;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        ///  Metodo para captura o valor numerico da string
        /// </summary>
        /// <param name="texto">string</param> 
        private int ObterContador(string texto)
        {
            // Scans left to right, collects digits from the first digit it meets, and stops at the
            // first non-digit after that. So "Total: 1.234 páginas" yields 1 and "abc 987 x 5"
            // yields 987. Callers must first trim away any digits that come before the count.
            try
            {
                char[] chars = texto.ToCharArray();
                string retorno = string.Empty;
                bool inicioNumero = false;
                foreach (char c in chars)
                {
                    try
                    {
                        if (char.IsDigit(c))
                        {
                            retorno += c.ToString();
                            inicioNumero = true;
                        }
                        else if (inicioNumero)
                        {
                            break;
                        }

                    }
                    catch
                    {
                    }
                }
                // A fragment with no digits leaves an empty string, which Convert.ToInt32 rejects.
                // A null fragment or a digit run beyond the int range also throws. All of these
                // return -1.
                return Convert.ToInt32(retorno);
            }
            catch { return -1; }
        }


        /// <summary>
        ///  Metodo para obter a porcentagem da tag % em uma string
        /// </summary>
        /// <param name="texto">string</param> 
        public int Obterporcentagem(string texto)
        {
            // Cuts a window from up to three characters before the first '%' through the character
            // after it, then keeps the first digit run, as ObterContador does. In "Toner 85%
            // restante" the '%' is at index 8, the window is indexes 5 to 9, " 85% ", and the
            // result is 85. Only three characters before '%' are kept, so "1234%" gives 234.
            try
            {
                int pos = texto.IndexOf("%");
                // Text without any '%' returns -1 at once. A window that holds no digit also ends
                // in -1 through the catch.
                if (pos < 0)
                    return -1;
                // The window is cut short where the text starts or ends near the '%'.
                int inicio = Math.Max(pos - 3, 0);
                string substring = texto.Substring(inicio, Math.Min(pos + 2, texto.Length) - inicio);

                char[] chars = substring.ToCharArray();
                string retorno = string.Empty;
                bool inicioNumero = false;
                foreach (char c in chars)
                {
                    try
                    {
                        if (char.IsDigit(c))
                        {
                            retorno += c.ToString();
                            inicioNumero = true;
                        }
                        else if (inicioNumero)
                        {
                            break;
                        }

                    }
                    catch
                    {
                    }
                }
                return Convert.ToInt32(retorno);
            }
            catch { return -1; }
        }

        /// <summary>
        ///  Metodo para obter total de contador A3 na Lexmark
        /// </summary>
        /// <param name="ip">IP da impressora que deseja capturar o contador</param>
        /// <param name="ContadorColor">Valor retorno contador colorido</param>
        /// <param name="ContadorColorA3">Valor retorno contador colorido A3</param>
        /// <return>Entrega retorno total contador A3</return>
        public int ObterContadorA3Lex(string ip, ref int ContadorColorA3, ref int ContadorColor  )
        {
            // Cuts the statistics page into a mono block and a color block by the positions of
            // section labels, then adds up every A3-type paper row it finds. Rows from both blocks
            // go into the returned total. Rows from the color block also go into ContadorColorA3,
            // and the color block's Total row becomes ContadorColor. Both ref values are reset to
            // 0 first, so a failure leaves them at 0 or at the sums reached so far.
            try
            {
                int ContadorTotalA3 = 0;
                
                ContadorColorA3 = 0;
                ContadorColor = 0;

                HttpWebRequest request;
                HttpWebResponse response;

                #region Captura Web
                try
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException)
                {
                    request = (HttpWebRequest)WebRequest.Create("http://" + ip +
                                                                "/cgi-bin/dynamic/config/reports/devicestatistics.html");
                    response = (HttpWebResponse)request.GetResponse();
                     // An event log entry is written only on this path, when the first URL failed
                     // and the second was used.
                     System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Iniciou a busca A3", System.Diagnostics.EventLogEntryType.Information);

                }
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream =
                  new StreamReader(response.GetResponseStream(), enc);

                string source = loResponseStream.ReadToEnd();
                response.Close();
                source = source.Replace("&nbsp;", " ");
                string pBlocoImpBP = "";
                string pBlocoImpAB = "";
                #endregion

                try
                {
                    // num1, num3 and num2 are the starts of the mono label, the color label and
                    // the scan label. The mono block runs from num1 up to the color label, and the
                    // color block from the color label up to the scan label.
                    int num1 = source.IndexOf("Lados monocromáticos impressos");

                    int num2 = source.IndexOf("Uso de digitalização");

                    // If the color label is missing, num3 - num1 becomes negative and Substring
                    // throws. The catch then makes one mono block from num1 to the scan label,
                    // with an empty color block. If the scan label is missing instead, the mono
                    // slice already assigned survives, the fallback Substring throws to the outer
                    // empty catch, and the color block stays empty. If the mono label is missing,
                    // both blocks stay empty.
                    try
                    {
                        int num3 = source.IndexOf("Lados coloridos impressos");
                        int num4 = num3;
                        num3 = num3 - num1;
                        int num5 = num2 - num4;
                        pBlocoImpBP = source.Substring(num1, num3);

                        pBlocoImpAB = source.Substring(num4, num5);

                    }
                    catch
                    {
                        pBlocoImpBP = source.Substring(num1, num2 - num1);
                        pBlocoImpAB = "";
                    }
                }
                catch
                {
                }
                // Both blocks, which may be empty, are logged as information entries before any
                // row is parsed.
                System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", pBlocoImpBP, System.Diagnostics.EventLogEntryType.Information);
                System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", pBlocoImpAB, System.Diagnostics.EventLogEntryType.Information);

                if (!string.IsNullOrEmpty(source))
                {
                    try
                    {
                        #region Capturar valores do Contador de Impressão A3 mono
                        // Each row is read in its own try: a missing row leaves the matches empty,
                        // matches[0] throws, and the row adds nothing. A match starts at the
                        // label, and ObterContador keeps the first digit run. So the Substring
                        // skip must pass every digit in the label, such as the 3 of A3, without
                        // reaching the count. For example, "A3-Papel Comum" (14) plus the
                        // 16-character cell markup puts the count 30 characters in, past the skip
                        // of 13.
                        try
                        {
                            // Rows from the mono block add only to ContadorTotalA3.
                            Regex r1 = new Regex("A3-Papel Comum</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches = r1.Matches(pBlocoImpBP);

                            int Contador1 = ObterContador(matches[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador1;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r2 = new Regex("A3-Cartões</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches2 = r2.Matches(pBlocoImpBP);

                            int Contador2 = ObterContador(matches2[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador2;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r3 = new Regex("A3-Papel colorido</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches3 = r3.Matches(pBlocoImpBP);
                            int Contador3 = ObterContador(matches3[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador3;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r4 = new Regex("(?<!SR)A3-Papel Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches4 = r4.Matches(pBlocoImpBP);
                            int Contador4 = ObterContador(matches4[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador4;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r5 = new Regex("(?<!SR)A3-Brilhoso</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches5 = r5.Matches(pBlocoImpBP);
                            int Contador5 = ObterContador(matches5[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador5;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r6 = new Regex("A3-Áspero/Algodão</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches6 = r6.Matches(pBlocoImpBP);
                            int Contador6 = ObterContador(matches6[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador6;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r7 = new Regex("A3-Papel Brilhoso Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches7 = r7.Matches(pBlocoImpBP);
                            int Contador7 = ObterContador(matches7[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador7;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            // The custom-type labels end in a digit at index 22, so they skip 26
                            // characters to get past it into the cell markup.
                            Regex r8 = new Regex("A3-Tipo personalizado 1</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches8 = r8.Matches(pBlocoImpBP);
                            int Contador8 = ObterContador(matches8[0].Value.Substring(26));
                            ContadorTotalA3 = ContadorTotalA3 + Contador8;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r9 = new Regex("A3-Tipo personalizado 2</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches9 = r9.Matches(pBlocoImpBP);
                            int Contador9 = ObterContador(matches9[0].Value.Substring(26));
                            ContadorTotalA3 = ContadorTotalA3 + Contador9;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            // "SRA3-…" rows are searched separately. The "A3-Brilhoso" and "A3-Papel
                            // Pesado" patterns skip an "SR" before the label, so they do not match
                            // inside these rows.
                            Regex r10 = new Regex("SRA3-Brilhoso</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches10 = r10.Matches(pBlocoImpBP);
                            // "SRA3-Brilhoso" is exactly 13 characters long, so this skip ends at
                            // the end of the label.
                            int Contador10 = ObterContador(matches10[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador10;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 mono
                        try
                        {
                            Regex r11 = new Regex("SRA3-Papel Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches11 = r11.Matches(pBlocoImpBP);
                            int Contador11 = ObterContador(matches11[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador11;
                        }
                        catch { }
                        #endregion
                        
                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            // From here, rows are read from the color block, and each adds to both
                            // ContadorTotalA3 and ContadorColorA3. Labels match
                            // case-insensitively, so "A3-Papel comum" also finds "A3-Papel Comum".
                            Regex r15 = new Regex("A3-Papel comum</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches15 = r15.Matches(pBlocoImpAB);
                            int Contador15 = ObterContador(matches15[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador15;
                            ContadorColorA3 = ContadorColorA3 + Contador15;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r16 = new Regex("A3-Cartões</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches16 = r16.Matches(pBlocoImpAB);
                            int Contador16 = ObterContador(matches16[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador16;
                            ContadorColorA3 = ContadorColorA3 + Contador16;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r17 = new Regex("A3-Papel colorido</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches17 = r17.Matches(pBlocoImpAB);
                            int Contador17 = ObterContador(matches17[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador17;
                            ContadorColorA3 = ContadorColorA3 + Contador17;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r18 = new Regex("(?<!SR)A3-Papel Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches18 = r18.Matches(pBlocoImpAB);
                            int Contador18 = ObterContador(matches18[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador18;
                            ContadorColorA3 = ContadorColorA3 + Contador18;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r19 = new Regex("A3-Áspero/Algodão</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches19 = r19.Matches(pBlocoImpAB);
                            int Contador19 = ObterContador(matches19[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador19;
                            ContadorColorA3 = ContadorColorA3 + Contador19;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r20 = new Regex("A3-Papel Brilhoso Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches20 = r20.Matches(pBlocoImpAB);
                            int Contador20 = ObterContador(matches20[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador20;
                            ContadorColorA3 = ContadorColorA3 + Contador20;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r21 = new Regex("A3-Tipo personalizado 1</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches21 = r21.Matches(pBlocoImpAB);
                            int Contador21 = ObterContador(matches21[0].Value.Substring(26));
                            ContadorTotalA3 = ContadorTotalA3 + Contador21;
                            ContadorColorA3 = ContadorColorA3 + Contador21;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r22 = new Regex("A3-Tipo personalizado 2</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches22 = r22.Matches(pBlocoImpAB);
                            int Contador22 = ObterContador(matches22[0].Value.Substring(26));
                            ContadorTotalA3 = ContadorTotalA3 + Contador22;
                            ContadorColorA3 = ContadorColorA3 + Contador22;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r23 = new Regex("(?<!SR)A3-Brilhoso</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches23 = r23.Matches(pBlocoImpAB);
                            // This row and the A3-Etiquetas row skip 20 characters rather than 13.
                            // Both labels are shorter than 20, so the skip ends inside the cell
                            // markup, which holds no digits.
                            int Contador23 = ObterContador(matches23[0].Value.Substring(20));
                            ContadorTotalA3 = ContadorTotalA3 + Contador23;
                            ContadorColorA3 = ContadorColorA3 + Contador23;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            // The A3-Etiquetas row is looked up only in the color block.
                            Regex r24 = new Regex("A3-Etiquetas</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches24 = r24.Matches(pBlocoImpAB);
                            int Contador24 = ObterContador(matches24[0].Value.Substring(20));
                            ContadorTotalA3 = ContadorTotalA3 + Contador24;
                            ContadorColorA3 = ContadorColorA3 + Contador24;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r25 = new Regex("SRA3-Brilhoso</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches25 = r25.Matches(pBlocoImpAB);
                            int Contador25 = ObterContador(matches25[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador25;
                            ContadorColorA3 = ContadorColorA3 + Contador25;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador de Impressão A3 colorido
                        try
                        {
                            Regex r26 = new Regex("SRA3-Papel Pesado</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches26 = r26.Matches(pBlocoImpAB);
                            int Contador26 = ObterContador(matches26[0].Value.Substring(13));
                            ContadorTotalA3 = ContadorTotalA3 + Contador26;
                            ContadorColorA3 = ContadorColorA3 + Contador26;
                        }
                        catch { }
                        #endregion

                        #region Capturar valores do Contador colorido
                        try
                        {
                            // The color block's Total row is not an A3 row: it sets ContadorColor
                            // and is not added to either A3 sum. Example: A3-Papel Comum 100 in
                            // the mono block, plus A3-Papel comum 40 and A3-Cartões 5 in the color
                            // block, give a return of 145 and ContadorColorA3 45.
                            Regex r27 = new Regex("Total</p></td><td><p>.*[0-9]", RegexOptions.IgnoreCase);
                            MatchCollection matches27 = r27.Matches(pBlocoImpAB);
                            int Contador27 = ObterContador(matches27[0].Value.Substring(13));
                            ContadorColor = Contador27;

                        }
                        catch { }
                        #endregion
                    }
                    catch (Exception ab)
                    {
                        // Each row already has its own catch, so this handler logs the message as
                        // an error and the sums reached so far are kept.
                        System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", ab.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }

                return ContadorTotalA3;
            }
            catch(Exception ex)
            {
                // A failure while fetching or reading the page is logged as an error and returns
                // 0, with both ref values still at the 0 set on entry.
                System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return 0;
            }
        }
    }
}
