/*
 * Extracts printer counters and toner data for several device families in one of two ways: by
 * finding a label in the text of an HTML status page and reading characters at fixed offsets after
 * it, or by reading SNMP v1 values with SimpleSnmp. The text readers work on page text the caller
 * already holds. The Brother HTTP methods fetch their page themselves and pass a 90-character
 * window after a toner or colour label to ObterContador. The SNMP readers use the class field
 * community, return one total and report the other counters through ref parameters, and swallow
 * most failed reads so that counter stays 0. Most text readers catch their own exceptions and
 * return an empty string, null or -1, but BuscarNivelTonner and BuscarNivelTonnerMono let a
 * missing label or a short page throw to the caller.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using SnmpSharpNet;
using System.Linq;
using System.IO;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Management;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    public partial class CapturadorBL
    {
        /// <summary>
        /// Returns the first run of digits in the text as a number. It skips leading zeros and
        /// everything before them, and stops at the first non-digit after the run starts. For
        /// "abc0045 pages" the zeros are skipped, "45" is collected and the space ends it, giving
        /// 45; in "100" the inner zeros are kept because collection has already begun. Text with no
        /// nonzero digit leaves numero empty, so the conversion throws and -1 is returned, as it is
        /// for null text or a run too large for an int.
        /// </summary>
        private int Contador(string texto)
        {
            try
            {
                char[] chars = texto.ToCharArray();
                string numero = string.Empty;
                bool comecar = false;
                foreach (char testec in chars)
                {

                    try
                    {
                        if (char.IsDigit(testec))
                        {
                            if (comecar)
                            {
                                numero = numero + testec.ToString();
                            }
                            else
                            {
                                if (testec != '0')
                                {
                                    numero = numero + testec.ToString();
                                    comecar = true;
                                }
                            }
                        }
                        else
                        {
                            if (comecar)
                            {
                                break;
                            }
                        }
                    }
                    catch { }
                }
                return Convert.ToInt32(numero);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads a toner serial number that follows the "Número de série" label. When that label is
        /// absent it tries a second spelling of the label ending in a colon, and widens the window
        /// to 90 characters. If neither label is found, mc[0] throws; if the window runs past the
        /// end of the text, Substring throws; either way the result is an empty string.
        /// </summary>
        private string BuscarSerialTonner(string texto)
        {
            try
            {
                int iCount = 70;
                Regex r = new Regex("Número de série", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);
                if (mc.Count == 0)
                {
                    r = new Regex("NÃºmero de sÃ©rie:", RegexOptions.IgnoreCase);
                    mc = r.Matches(texto);
                    iCount = 90;
                }

                // The window starts at the first occurrence of the text the case-insensitive match
                // found, and both passes below read fixed character ranges counted from that
                // start.
                string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), iCount);

                string numero = string.Empty;
                bool comecar = false;
                // The first pass looks at characters 31 to 60 of the window and keeps what follows
                // the first '=' up to the next '<'. The '=' itself is never kept, because the flag
                // is set only after the append check for that character.
                foreach (char testec in strNumeros.ToCharArray(31, 30))
                {
                    if (comecar)
                    {
                        if (testec == '<')
                        {
                            break;
                        }
                        numero = numero + testec.ToString();
                    }
                    if (testec == '=')
                        comecar = true;
                }

                if (!string.IsNullOrEmpty(numero))
                    return numero;

                // The second pass starts afresh and takes the value after '>'.
                comecar = false;
                // Characters 29 to 58 are read here, so a window containing >ABC123< in that range
                // yields "ABC123".
                foreach (char testec in strNumeros.ToCharArray(29, 30))
                {
                    if (comecar)
                    {
                        if (testec == '<')
                        {
                            break;
                        }
                        numero = numero + testec.ToString();
                    }
                    if (testec == '>')
                        comecar = true;
                }


                return numero;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a toner level from page text: after "Cartucho" when bXColor is false, and after
        /// the supply-level label when it is true. Neither branch catches, so a missing label
        /// (mc[0]) or a window past the end of the text throws to the caller.
        /// </summary>
        private string BuscarNivelTonner(string texto, bool bXColor)
        {
            if (!bXColor)
            {
                Regex r = new Regex("Cartucho", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);

                string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), 70);

                string numero = string.Empty;
                bool comecar = false;
                // Characters 25 to 54 of the 70-character window; the value is whatever follows
                // the first '=' up to the next '<'.
                foreach (char testec in strNumeros.ToCharArray(25, 30))
                {
                    if (comecar)
                    {
                        if (testec == '<')
                        {
                            break;
                        }
                        numero = numero + testec.ToString();
                    }
                    if (testec == '=')
                        comecar = true;
                }


                return numero;
            }
            else
            {
                // The '.' in this pattern is a regex wildcard, so any single character matches at
                // that point.
                Regex r = new Regex("Nível de supr.</p></td><td><p>", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);


                string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), 70);

                string numero = string.Empty;
                bool comecar = false;
                // The label is exactly 30 characters long, so offset 30 starts right after it.
                // Leading spaces are skipped, and from the first non-space everything up to '<' is
                // kept, including inner spaces or a percent sign: "  80%</p>" gives "80%".
                foreach (char testec in strNumeros.ToCharArray(30, 30))
                {
                    if (comecar)
                    {
                        if (testec == '<')
                        {
                            break;
                        }
                        numero = numero + testec.ToString();
                    }
                    else
                    {
                        if (testec != ' ')
                        {
                            comecar = true;
                            numero = numero + testec.ToString();
                        }
                    }
                }

                return numero;
            }
        }


        /// <summary>
        /// Reads the capacity after "Capacidade". It takes characters 25 to 54 of a 70-character
        /// window, collects what follows the first '=' until a '.' or 'K', and multiplies that
        /// number by 1000. "=8K" gives 8 and returns 8000; "=12.5K" stops at '.' and returns 12000.
        /// A number outside 1 to 49, non-numeric text or a missing label all yield null.
        /// </summary>
        private int? BuscarCapacidadeTonner(string texto)
        {
            try
            {
                Regex r = new Regex("Capacidade", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);

                string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), 70);

                string numero = string.Empty;
                bool comecar = false;
                foreach (char testec in strNumeros.ToCharArray(25, 30))
                {
                    if (comecar)
                    {
                        if (testec == '.' || testec == 'K')
                        {
                            break;
                        }
                        numero = numero + testec.ToString();
                    }
                    if (testec == '=')
                        comecar = true;
                }


                int iCapac = Convert.ToInt32(numero);

                if (iCapac > 0 && iCapac < 50)
                    return iCapac * 1000;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a consumable level as digits or the word OK. After each '=' it collects digits,
        /// ignoring spaces, until a '%'. Any other non-digit drops what was collected and waits for
        /// the next '='. For "level= 75 %" the result is "75", but '="75"' yields nothing in this
        /// pass because the quote resets collection. An 'O' followed later by a 'K' returns "OK";
        /// bOK is never cleared, so the 'O' and the 'K' may follow different '=' signs.
        /// </summary>
        private string BuscarNivelConsumivel(string texto)
        {
            try
            {
                string numero = string.Empty;
                bool comecar = false;
                bool bOK = false;
                foreach (char testec in texto.ToCharArray())
                {
                    if (comecar)
                    {
                        if (testec != ' ')
                        {
                            if (testec == '%')
                            {
                                break;
                            }
                            if (testec == 'O')
                                bOK = true;
                            else
                            {
                                if (bOK && testec == 'K')
                                    return "OK";

                                if (!char.IsDigit(testec))
                                {
                                    numero = string.Empty;
                                    comecar = false;
                                }
                                else
                                    numero = numero + testec.ToString();
                            }

                        }
                    }
                    // The '=' test comes after the collection step, so collection starts on the
                    // next character. An '=' met while already collecting first resets numero, as
                    // a non-digit, and then restarts collection.
                    if (testec == '=')
                        comecar = true;
                }

                // Digits still held when the loop ends without a '%' are returned as well.
                if (!string.IsNullOrEmpty(numero))
                    return numero;

                // This pass covers characters 27 to 41 and starts collecting after a '>'. Unlike
                // the serial and mono readers, comecar and bOK keep whatever state the first scan
                // ended in. A text shorter than 42 characters throws here and gives an empty
                // string.
                foreach (char testec in texto.ToCharArray(27, 15))
                {
                    if (comecar)
                    {
                        if (testec != ' ')
                        {
                            if (testec == '%')
                            {
                                break;
                            }
                            if (testec == 'O')
                                bOK = true;
                            else
                            {
                                if (bOK && testec == 'K')
                                    return "OK";
                                if (!char.IsDigit(testec))
                                {
                                    numero = string.Empty;
                                    comecar = false;
                                }
                                else
                                    numero = numero + testec.ToString();
                            }
                        }
                    }
                    if (testec == '>')
                        comecar = true;
                }


                return numero;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the mono toner level after "Nível do toner". It first tries the text after '=' in
        /// characters 25 to 54 of a 70-character window, then the text after '&gt;' in characters
        /// 28 to 57. There is no catch, so a missing label or short text throws to the caller.
        /// </summary>
        private string BuscarNivelTonnerMono(string texto)
        {
            Regex r = new Regex("Nível do toner", RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(texto);

            string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), 70);

            string numero = string.Empty;
            bool comecar = false;
            foreach (char testec in strNumeros.ToCharArray(25, 30))
            {
                if (comecar)
                {
                    if (testec == '<')
                    {
                        break;
                    }
                    numero = numero + testec.ToString();
                }
                if (testec == '=')
                    comecar = true;
            }

            if (!string.IsNullOrEmpty(numero))
                return numero;

            // As in the serial reader, the second pass starts afresh.
            comecar = false;
            foreach (char testec in strNumeros.ToCharArray(28, 30))
            {
                if (comecar)
                {
                    if (testec == '<')
                    {
                        break;
                    }
                    numero = numero + testec.ToString();
                }
                if (testec == '>')
                    comecar = true;
            }

            return numero;
        }

        /// <summary>
        /// Returns the first number in the text as a string by way of Contador. When no number is
        /// found the result is "-1", not an empty string, because Contador reports failure as -1
        /// instead of throwing.
        /// </summary>
        private string BuscarNivelTonnerMonoXerox(string texto)
        {
            try
            {
                int nivel = Contador(texto);
                return nivel.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Takes five characters around the first '%', three before it and one after, and reads
        /// their number with Contador. In "Toner 85% left" the '%' is at index 8, so the slice is "
        /// 85% " and the result is "85"; a three-digit "100%" also fits. Substring throws, giving
        /// an empty string, when there is no '%', when the '%' is at index 0 to 2, or when it is
        /// the last character. A slice with no digits gives "-1".
        /// </summary>
        private string BuscarNivelTonnerPorcentagem(string texto)
        {
            try
            {
                int indice = texto.IndexOf('%');
                string strNumero = texto.Substring(indice - 3, 5);

                int numero = Contador(strNumero);
                return numero.ToString();

            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Reads the ten characters right after the install-date label, whose two trailing spaces
        /// are part of the match, as a date. A missing label, a page that ends too soon or an
        /// unparsable date gives null.
        /// </summary>
        private DateTime? ObterDataInstalacaoToner(string texto)
        {
            try
            {
                Regex r = new Regex("Data de inst.</p></td><td><p>  ", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);

                string strTexto = texto.Substring(texto.IndexOf(mc[0].Value) + mc[0].Value.Length, 10);
                // The page date is taken as year-month-day at fixed positions and rebuilt as
                // day-month-year; for "2020-03-15" this gives "15-03-2020", which is parsed in
                // that order whatever the culture of the current thread.
                return DateTime.ParseExact(strTexto.Substring(8, 2) + "-" + strTexto.Substring(5, 2) + "-" + strTexto.Substring(0, 4), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Reads the page count from the ten characters after the "Lados no Cart" label, or after
        /// the "Lados no carrinho" form when the first is absent. No label gives null through the
        /// catch, but a label followed by no digits returns -1, because Contador does not throw.
        /// </summary>
        private int? ObterPaginasToner(string texto)
        {
            try
            {
                Regex r = new Regex("Lados no Cart</p></td><td><p>  ", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);

                if (mc.Count == 0)
                {
                    r = new Regex("Lados no carrinho</p></td><td><p>  ", RegexOptions.IgnoreCase);
                    mc = r.Matches(texto);
                }

                string strTexto = texto.Substring(texto.IndexOf(mc[0].Value) + mc[0].Value.Length, 10);
                return Contador(strTexto);
            }
            catch
            {
                return null;
            }
        }


        #region Codigo Copiado da Main

        /// <summary>
        /// Single-pass serial reader over characters 31 to 85 of the window. '=' or '&gt;' starts
        /// collection, '"' pauses it until the next '=' or '&gt;', and '&lt;' ends it, so quoted
        /// attribute values are passed over and element content is kept. For '&lt;td
        /// class="x"&gt;ABC123&lt;/td&gt;' the quote after '=' pauses collection, '&gt;' restarts
        /// it, and "ABC123" is returned. Any exception gives an empty string.
        /// </summary>
        public string BuscarSerialTonnerHPP2055(string texto)
        {
            try
            {
                int iCount = 70;
                Regex r = new Regex("Número de série", RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(texto);
                if (mc.Count == 0)
                {
                    r = new Regex("NÃºmero de sÃ©rie:", RegexOptions.IgnoreCase);
                    mc = r.Matches(texto);
                    iCount = 90;
                }

                string strNumeros = texto.Substring(texto.IndexOf(mc[0].Value), iCount);

                string numero = string.Empty;
                bool comecar = false;
                foreach (char testec in strNumeros.ToCharArray(31, 55))
                {
                    if (comecar)
                    {
                        if (testec == '<')
                        {
                            break;
                        }
                        else if (testec == '"')
                            comecar = false;
                        else
                            numero = numero + testec.ToString();
                    }
                    if (testec == '=' || testec == '>')
                        comecar = true;
                }
                return numero;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Strips markup by dropping everything from a '&lt;' to the next '&gt;' and putting one
        /// space where each tag ends. "&lt;p&gt;12&lt;/p&gt;" becomes " 12 ", so numbers from
        /// adjacent cells stay apart. A '&lt;' met inside a tag is dropped along with the tag,
        /// while a '&gt;' outside any tag is kept as text.
        /// </summary>
        private string LimpaTexto(string html)
        {
            bool inTag = false;
            StringBuilder sb = new StringBuilder();
            foreach (char chr in html.ToCharArray())
            {
                if ((chr == '<') && !inTag) inTag = true;
                else if ((chr == '>') & inTag)
                {
                    inTag = false;
                    sb.Append(' ');
                }
                else if (!inTag) sb.Append(chr);
            }

            return sb.ToString();
        }


        /// <summary>
        /// Reads Xerox counters over SNMP v1 using the community field. The three ref outputs are
        /// zeroed first and each is filled from its own OID; a failed read leaves that value at 0.
        /// The return value is the standard Printer MIB marker life count. That Get sits outside
        /// the inner tries, so if it throws the method returns 0, while ref values already read
        /// keep them.
        /// </summary>
        public int ObterContadorXerox(string ip,ref int color,ref int A3Total,ref int A3Color)
        {
            try
            {
                color = 0;
                A3Total = 0;
                A3Color = 0;
                SimpleSnmp snmp = new SimpleSnmp(ip, community);
                Dictionary<Oid, AsnType> result = null;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { "1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.33" });
                    // ElementAt(0) takes the first variable of the returned dictionary. A null
                    // result, or a value that is not a whole number in Int32 range, throws and is
                    // swallowed.
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { "1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.47" });
                    A3Total = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { "1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.43" });
                    A3Color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }

                result = snmp.Get(SnmpVersion.Ver1, new string[] { "1.3.6.1.2.1.43.10.2.1.4.1.1" });
                int Contador = 0;
                try {
                    Contador = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch {}

                return Contador;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Reads Sharp MX counters. The return value is the marker life count. When that count is
        /// 0, including when its conversion fails, the return value is the black counter plus totBW
        /// instead. totBW sums the .63, .64 and .80 counters read as yellow, magenta and cyan, and
        /// that sum is what contColor receives.
        /// </summary>
        public int ObterContadorSharpMX2010(string ip,ref int contColor,ref int Copia,ref int duplex)
        {
            try
            {
                int totalColor = 0;
                int totBW = 0;
                Copia = 0;
                duplex = 0;
                SimpleSnmp snmp = new SimpleSnmp(ip, community);
                Dictionary<Oid, AsnType> result = null;
                
                // This read has no try of its own. If it throws, the method returns 0 before
                // anything else is read, and contColor keeps its incoming value because it is
                // assigned only near the end.
                result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });

                try
                {
                    totalColor = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch
                {
                    totalColor = 0;
                }
                // Like the other counters, black and yellow each stay 0 when their read fails.
                int totalB = 0;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.5.4.61" });

                    //Preto
                    totalB = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.5.4.63" });

                    int cAmarelo = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                    totBW += cAmarelo;
                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.5.4.64" });
                    int magenta = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                    totBW += magenta;
                }
                catch { }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.5.4.80" });//Cia
                    int ciano = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                    totBW += ciano;
                }catch{}

                try
                {
                 result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.1.4.75" });//Duplex
                        duplex = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }

                // The four copy counters are read in one try and summed only after all four
                // succeed. If any read fails, Copia stays 0 instead of holding a partial total.
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.4.4.61" });//Copiar Preto
                    int copiaPreto = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.4.4.63" });//Copiar Amarelo
                    int copiaAmarelo = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.4.4.64" });
                    int copiaMagenta = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2385.1.1.19.2.1.3.4.4.80" });//Copiar Ciano
                    int copiaCiano = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    Copia = copiaPreto + copiaAmarelo + copiaMagenta + copiaCiano;
                }
                catch { }
                // Example: marker count 0, black 100, yellow 10, magenta 20 and cyan 30 give totBW
                // 60, so 160 is returned and contColor is 60. A nonzero marker count is returned
                // as it is, and the black counter is not used.
                if(totalColor == 0)
                    totalColor = totalB + totBW;

                contColor = totBW;

                return  totalColor;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads Brother counters over SNMP v1. All ref outputs are zeroed first, and each counter
        /// has its own try so a failed read leaves it at 0. A3 and color are derived from the paper
        /// counters after they are read. The return value is the marker life count; its Get is
        /// unguarded, so a failure there returns 0 while the ref values keep what was already set.
        /// </summary>
        public int ObterContadorBrother(string ip, ref int color, ref int copy, ref int A3, ref int A3Color, ref int duplex)
        {
            try
            {
                color = 0;
                copy = 0;
                duplex = 0;
                A3 = 0;
                A3Color = 0;
                int sNormalPaper = 0;
                int sUsedPaper = 0;
                SimpleSnmp snmp = new SimpleSnmp(ip, community);
                Dictionary<Oid, AsnType> result = null;
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.21" });
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.1.1.3.1" });
                    sNormalPaper = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.1.1.3.2" });
                    A3Color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                // With sNormalPaper 500 and A3Color 20, A3 is 520; with sUsedPaper 300, the
                // assignment below then sets color to 320.
                A3 = sNormalPaper + A3Color;

                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.1.1.3.3" });
                    color = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.1.1.3.4" });
                    sUsedPaper = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                // This replaces whatever the earlier reads put into color, so the outgoing value
                // depends only on A3Color and sUsedPaper.
                color = A3Color +sUsedPaper;

                try
                {

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.21.1.3.2" });
                    copy = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }

                // The four duplex counters are added straight into the ref parameter. If a later
                // read fails, duplex keeps the sum of the reads that succeeded, unlike Copia in
                // the Sharp reader.
                try
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.21.1.3.5" });//Duplex
                    duplex = Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.21.1.3.6" });//Duplex
                    duplex+= Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.21.1.3.7" });//Duplex
                    duplex+= Convert.ToInt32(result.ElementAt(0).Value.ToString());

                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.52.21.1.3.8" });//Duplex
                    duplex+= Convert.ToInt32(result.ElementAt(0).Value.ToString());

                }

                catch { }

                result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });
                int count = 0;
                try
                {
                    count = Convert.ToInt32(result.ElementAt(0).Value.ToString());
                }
                catch { }
                return count;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Fetches a Brother page over HTTP and reads one toner value from it. Models containing
        /// "8900" or "L5652" use the information page, and all others the billing page. If creating
        /// the request or getting the response throws, status.html is used instead; this covers
        /// HTTP error statuses and a null model. Any later failure returns 0.
        /// </summary>
        public int ObterTonerBrotherHttp(string ip,string model)
        {
            int nNivelToner = 0;
            try
            {
                HttpWebRequest req;
                HttpWebResponse res;
                try
                {
                    if(model.Contains("8900") || model.Contains("L5652"))
                        req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/general/information.html?kind=item");
                    else
                        req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/counters/billing_info.php");
                    res = (HttpWebResponse)req.GetResponse();
                }
                catch
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/general/status.html");
                    res = (HttpWebResponse)req.GetResponse();
                }
                // Pages are decoded as Windows-1252 and "&nbsp;" is turned into a space, so labels
                // and numbers match the plain-text searches.
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream = new StreamReader(res.GetResponseStream(), enc);
                string Response = loResponseStream.ReadToEnd();
                res.Close();
                Response = Response.Replace("&nbsp;", " ");
                // The search for "Toner" is case-sensitive. If it is missing, IndexOf gives -1 and
                // Substring throws; fewer than 90 characters after it also throw. The window is
                // then passed to ObterContador, whose result is returned.
                string pontos = Response.Substring(Response.IndexOf("Toner"), 90);
                return ObterContador(pontos);
            }
            catch
            {
                return nNivelToner;
            }
        }

        /// <summary>
        /// Reads four colour toner levels, trying status.html first and the information page
        /// second. The outputs are zeroed first, so any colour not reached stays 0. Colours are
        /// read in the order black, cyan, yellow, magenta, and each 90-character window is written
        /// to the Windows event log under "BilhetadorUp" before it is passed to ObterContador.
        /// </summary>
        public void ObterTonerBrotherHttpColor(string ip,out int preto, out int ciano, out int magenta, out int amarelo)
        {
            preto = 0;
            ciano =0;
            magenta=0;
            amarelo=0;
            try
            {
                HttpWebRequest req;
                HttpWebResponse res;
                try
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/general/status.html");
                    res = (HttpWebResponse)req.GetResponse();
                }
                catch
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/general/information.html?kind=item");
                    res = (HttpWebResponse)req.GetResponse();
                }
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream = new StreamReader(res.GetResponseStream(), enc);
                string Response = loResponseStream.ReadToEnd();
                res.Close();
                Response = Response.Replace("&nbsp;", " ");
                try
                {
                    string pontos;
                    try
                    {
                        // When the Portuguese label is absent, IndexOf gives -1 and Substring
                        // throws, which switches to the English label. If that also fails, control
                        // jumps to the catch below, leaving this colour and every later one at 0
                        // while earlier colours keep their values.
                        pontos = Response.Substring(Response.IndexOf("Preto"), 90);

                    }
                    catch
                    {
                        pontos = Response.Substring(Response.IndexOf("Black"), 90);
                    }
                    System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Texto Preto: " + pontos, System.Diagnostics.EventLogEntryType.Information);
                    int nPortionCount = ObterContador(pontos);
                    preto = nPortionCount;
                    try
                    {
                        pontos = Response.Substring(Response.IndexOf("Ciano"), 90);
                    }
                    catch
                    {
                        pontos = Response.Substring(Response.IndexOf("Cyan"), 90);
                    }
                    System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Texto Ciano: " + pontos, System.Diagnostics.EventLogEntryType.Information);
                    nPortionCount = ObterContador(pontos);
                    ciano = nPortionCount;
                    try
                    {
                        pontos = Response.Substring(Response.IndexOf("Amarelo"), 90);
                    }
                    catch
                    {
                        pontos = Response.Substring(Response.IndexOf("Yellow"), 90);
                    }
                    System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Texto Amarelo: " + pontos, System.Diagnostics.EventLogEntryType.Information);
                    nPortionCount = ObterContador(pontos);
                    amarelo = nPortionCount;
                    try
                    {
                        // The fallback searches for the same "Magenta" text, so it finds nothing
                        // the first attempt missed, and a failure there reaches the catch below.
                        pontos = Response.Substring(Response.IndexOf("Magenta"), 90);
                    }
                    catch
                    {
                        pontos = Response.Substring(Response.IndexOf("Magenta"), 90);
                    }
                    System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Texto Magenta: " + pontos, System.Diagnostics.EventLogEntryType.Information);
                    nPortionCount = ObterContador(pontos);
                    magenta = nPortionCount;
                }
                catch(Exception e)
                {
                    // Label-lookup failures are logged here as "Erro toner". Failures fetching
                    // both pages go to the outer catch, which logs them separately.
                    System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Erro toner: " + e.Message, System.Diagnostics.EventLogEntryType.Error);

                }
            }
            catch(Exception ee)
            {
                System.Diagnostics.EventLog.WriteEntry("BilhetadorUp", "Erro ao pegar toner: " + ee.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }
       
        #endregion

    }
}
