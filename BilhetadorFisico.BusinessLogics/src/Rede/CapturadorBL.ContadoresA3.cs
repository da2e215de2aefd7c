/*
 * Reads page counters from network printers, either with one SNMP version 1 GET or by downloading
 * the device's counters web page and pulling numbers out of its text. The SNMP methods build a
 * SimpleSnmp client from the given IP and the class's shared community value, then read the first
 * entry of the reply as text or an integer. The OID comes either from the caller or from the
 * manufacturer id. The HTTP methods fetch /counters/usage.php, search it for a labelled line and
 * pass the matched text to ObterContador. Every method swallows its errors and returns 0 or an
 * empty string, so a zero reading and a failed read look the same to callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.IO;
using SnmpSharpNet;
using System.Text.RegularExpressions;
using BilhetadorFisico.Entities.Entidades;
using BilhetadorFisico.BusinessLogics.Rede;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    public partial class CapturadorBL
    {
        /// <summary>
        /// The OID is chosen from idFabricante, and Lexmark and Xerox each have their own. For any
        /// other id, result stays null, ElementAt throws, and the catch returns 0.
        /// </summary>
        public int ObterContadorA3(String ip, int idFabricante)
        {
            try
            {
                SimpleSnmp snmp = new SimpleSnmp(ip,
                                      community);

                Dictionary<Oid, AsnType> result = null;
                if (idFabricante == (int)HostRede.FABRICANTE.LEXMARK)
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.641.6.4.2.2.1.6.1.2" });
                }
                else if (idFabricante == (int)HostRede.FABRICANTE.XEROX)
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.47" });

                }
                // Only the first binding of the reply is read, since a single OID is requested.
                KeyValuePair<Oid, AsnType> retorno = result.ElementAt(0);

                // The value's text must be a whole number within Int32 range. Anything else throws
                // and the method returns 0.
                return Convert.ToInt32(retorno.Value.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the first reply value as text for any OID the caller gives, or string.Empty when
        /// the request or the reply fails.
        /// </summary>
        public string ObterDadosSNMP(String ip, string OID)
        {
            try
            {
                SimpleSnmp snmp = new SimpleSnmp(ip,
                                      community);

                Dictionary<Oid, AsnType> result = null;
                result = snmp.Get(SnmpVersion.Ver1, new string[] { OID });

                KeyValuePair<Oid, AsnType> retorno = result.ElementAt(0);

                return retorno.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Sends the same request as ObterDadosSNMP but converts the value to Int32, so a
        /// text-valued OID gives 0.
        /// </summary>
        public int ObterIntSNMP(String ip, string OID)
        {
            int retorno = 0;
            try
            {
                SimpleSnmp snmp = new SimpleSnmp(ip,
                                      community);

                Dictionary<Oid, AsnType> result = null;
                result = snmp.Get(SnmpVersion.Ver1, new string[] { OID });

                KeyValuePair<Oid, AsnType> dados = result.ElementAt(0);

                retorno = Convert.ToInt32(dados.Value.ToString());

                return retorno;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Follows the same flow as ObterContadorA3 but uses each manufacturer's colour OID. Other
        /// ids end at 0 through the null result.
        /// </summary>
        public int ObterContadorA3Color(String ip, int idFabricante)
        {


            try
            {
                SimpleSnmp snmp = new SimpleSnmp(ip,
                                      community);

                Dictionary<Oid, AsnType> result = null;
                if (idFabricante == (int)HostRede.FABRICANTE.LEXMARK)
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.641.6.4.2.2.1.5.1.2" });
                }
                else if (idFabricante == (int)HostRede.FABRICANTE.XEROX)
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.43" });

                }
                KeyValuePair<Oid, AsnType> retorno = result.ElementAt(0);

                return Convert.ToInt32(retorno.Value.ToString());
            }
            catch
            {
                return 0;
            }
        }

        public int ObterContadorA3ColorHttp(String ip)
        {
            int retorno = 0;
            try
            {
                HttpWebRequest http;
                HttpWebResponse resposta;
                try
                {
                    http = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/counters/usage.php");
                    resposta = (HttpWebResponse)http.GetResponse();
                }
                catch (WebException)
                {
                    // An unreachable host or an HTTP error status makes GetResponse throw
                    // WebException, and the method returns 0 here.
                    return 0;
                }

                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader sr = new StreamReader((resposta.GetResponseStream()), enc);

                string leitura = sr.ReadToEnd();
                resposta.Close();
                leitura = leitura.Replace("&nbsp;", " ");

                if (!string.IsNullOrEmpty(leitura))
                {
                    // Without RegexOptions.Singleline the dot stops at a line break, and the
                    // greedy .* runs to the last digit on that line. For example, "Color Large
                    // Impressions: 1234 pages" gives the match "Color Large Impressions: 1234".
                    Regex rx = new Regex(@"Color Large Impressions.*[0-9]", RegexOptions.IgnoreCase);
                    MatchCollection matches = rx.Matches(leitura);
                    Regex rx1 = new Regex(@".*[0-9]");
                    // matches[0] throws when the label is absent, so the outer catch leaves
                    // retorno at 0. The second pattern returns the same text again, because the
                    // first match already ends in a digit.
                    Match matche = rx1.Match(matches[0].Value);
                    retorno = ObterContador(matche.Value);
                }
            }
            catch
            {

            }
            return retorno;
        }

        /// <summary>
        /// Reads one fixed Lexmark colour OID. The inner catch turns an empty or non-numeric reply
        /// into 0, and the outer catch covers a failed request.
        /// </summary>
        public int ObterContadorColorLexmark(String ip)
        {
            try
            {
                SimpleSnmp snmp = new SimpleSnmp(ip,
                                      community);

                Dictionary<Oid, AsnType> result = null;
                result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.641.6.4.2.1.1.4.1.6" });

                int x = 0;
                try
                {
                    x = Convert.ToInt32(result.ElementAt(0).Value
                    .ToString());
                }
                catch
                {
                }
                return x;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Tries three ways in order: a "Color Impressions" line, then the sum of the English Level
        /// 2 and Level 3 entries, then the same pair under Portuguese labels. If all three fail,
        /// the method returns 0.
        /// </summary>
        public int ObterContadorColorHttpXerox(String ip)
        {
            int retorno = 0;
            try
            {
                HttpWebRequest http;
                HttpWebResponse resposta;
                try
                {
                    http = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/counters/usage.php");
                    resposta = (HttpWebResponse)http.GetResponse();
                }
                catch (WebException)
                {
                    return 0;
                }

                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader sr = new StreamReader((resposta.GetResponseStream()), enc);

                string leitura = sr.ReadToEnd();
                resposta.Close();
                // Non-breaking space entities become plain spaces, so the label patterns match
                // text that the page renders with &nbsp;.
                leitura = leitura.Replace("&nbsp;", " ");
                if (!string.IsNullOrEmpty(leitura))
                {
                    try
                    {
                        // Case is ignored, but the two words must be adjacent. A page that lists
                        // only "Color Level 2 Impressions" therefore fails here and falls through
                        // to the level sum.
                        Regex rx = new Regex(@"Color Impressions.*[0-9]", RegexOptions.IgnoreCase);
                        MatchCollection matches = rx.Matches(leitura);
                        Regex rx1 = new Regex(@".*[0-9]");
                        Match matche = rx1.Match(matches[0].Value);
                        retorno = ObterContador(matche.Value);
                    }
                    catch
                    {
                        try
                        {
                            int index = leitura.IndexOf("Color Level 2 Impressions");
                            // The label is assumed to sit 30 characters before the number and 45
                            // characters are taken after it. A missing label throws, which sends
                            // control to the Portuguese labels.
                            if (index < 0)
                                throw new InvalidOperationException("Color Level 2 Impressions");
                            // Substring also throws when the label sits too near the end of the
                            // page to leave 45 characters after the offset. That failure moves
                            // control to the Portuguese labels as well.
                            string testestring = leitura.Substring(index + 30, 45);
                            int cor2 = ObterContador(testestring);
                            index = leitura.IndexOf("Color Level 3 Impressions");
                            if (index < 0)
                                throw new InvalidOperationException("Color Level 3 Impressions");
                            testestring = leitura.Substring(index + 30, 45);
                            int cor3 = ObterContador(testestring);
                            // retorno is set only after both levels parse, so a page with Level 2
                            // but no Level 3 leaves no partial sum. For example, levels 1200 and
                            // 300 give 1500.
                            retorno = cor2 + cor3;
                        }
                        catch
                        {
                            // A missing label or too short a page throws out of this catch into
                            // the method's outer catch, and retorno keeps the 0 it started with.
                            int index = leitura.IndexOf("Impressões em cores do nível 2");
                            if (index < 0)
                                throw new InvalidOperationException("Impressões em cores do nível 2");
                            string testestring = leitura.Substring(index + 30, 45);
                            int cor2 = ObterContador(testestring);
                            index = leitura.IndexOf("Impressões em cores do nível 3");
                            if (index < 0)
                                throw new InvalidOperationException("Impressões em cores do nível 3");
                            testestring = leitura.Substring(index + 30, 45);
                            int cor3 = ObterContador(testestring);
                            retorno = cor2 + cor3;
                        }
                    }
                }
            }
            catch
            {
            }
            // Stays 0 when the page could not be fetched, came back empty, or matched none of the
            // three label forms.
            return retorno;
        }

    }
}
