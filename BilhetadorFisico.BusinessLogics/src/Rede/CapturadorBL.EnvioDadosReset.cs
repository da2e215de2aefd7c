/*
 * Collects one printer's identity, page counter and supply data and writes it as a single
 * comma-separated line to a .pcf file under the capture directory's Files folder. EnviaDados
 * drives the work. It resolves the model, downloads the Lexmark menus page and status page, cuts
 * model-specific values out of them with Captura_String, reads counter and serial through retrying
 * helpers, and hands the finished line to GrvNPA. The shared fields s_nomeimpressora, s_imprserial
 * and s_tonerserial are overwritten on every call, so calls for different printers must not
 * overlap on one instance. The remaining members are standalone helpers: hex-string-to-byte
 * conversion, a raw socket send to TCP port 9100, SNMP v1 reads through SnmpSharpNet, and scraping
 * of the device statistics page.
 */
namespace BilhetadorFisico.BusinessLogics.Rede
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.IO;

    using BilhetadorFisico.Entities.Entidades;
    using SnmpSharpNet;
    using System.Diagnostics;

    /// <summary>
    /// Classe responsável pela Captura de pacote das impressoras
    /// </summary>
    public partial class CapturadorBL
    {
        /// <summary>
        /// Rotina para envio de contadores
        /// </summary>
        /// <param name="m_machinename"></param>
        /// <param name="m_IPAddress"></param>
        /// <param name="s_diretorio"></param>
        private void EnviaDados(string m_machinename, string m_IPAddress, string s_diretorio)
        {
            string m_Timenow;

            string myIP = @m_IPAddress;
            int m_total = 0;
            int m_total1 = 0;
            int m_total2 = 0;
            int m_total3 = 0;
            string m_totalpag = "";
            string m_modelo = "";
            string m_colormono = "";
            string m_TonerK = "";
            string m_TonerM= "";
            string m_TonerC = "";

            string m_UnidadeimagemB = "";
            string m_UnidadeimagemC = "";
            string m_UnidadeimagemM = "";
            string m_UnidadeimagemK = "";
            string m_UnidadeimagemNC = "";

            string m_nivelK = "";
            string m_nivelM = "";
            string m_nivelC = "";
            string m_nivelB = "";

            // A new WebClient is built on each call, so proxy settings from an earlier printer
            // never carry over; the proxy is attached only when s_proxy is not the empty string.
            WebClient objWebClient = new WebClient();
            string pagina = "";
            string msg = "";
            int conectou = 0;
            int contador_http = 0;

            try
            {
                // If building the proxy throws, the error is logged and the downloads below still
                // run, using the client's default proxy setting.
                if (s_proxy != "") // Se foi informado Proxy, empacotar full dados
                {
                    // Informa o usuário e senha para o Proxy
                    NetworkCredential proxychave = new NetworkCredential(s_proxyuid, s_proxypwd);

                    // Informa o Proxy que esta sendo usado
                    WebProxy proxy = new WebProxy(s_proxy)
                    {
                        Credentials = proxychave
                    };

                    // Define o Proxy a ser utilizado
                    objWebClient.Proxy = proxy;
                }

            }
            catch (Exception E)
            {
                SaveLog(E.Message + " Conexao IP: " + myIP, s_diretorio);

            }

            // The line starts with five fields: s_PRU_ID, machine name, the current time written
            // twice in dd/MM/yyyy HH:mm:ss format, and the IP. Each field ends with a comma, so
            // the printer name appended later becomes field six.
            String Pacote = s_PRU_ID + "," + m_machinename + "," + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "," + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "," + myIP + ",";

            SaveLog("========================", s_diretorio);

            SaveLog("Iniciando Processamento:" + m_IPAddress, s_diretorio);

            try
            {
                m_modelo = Captura_NomePrinter(myIP);
                contador_http = 0;
                // Keeps polling until the answer contains "Lexmark". It stops after the 31st retry
                // (contador_http goes past 30) or when the helper returns "NNOK", so a non-Lexmark
                // device costs up to 32 lookups before falling through.
                while ((m_modelo == "") || (!m_modelo.Contains("Lexmark")))
                {
                    m_modelo = Captura_NomePrinter(myIP);
                    contador_http++;
                    if ((contador_http > 30) || (m_modelo == "NNOK"))
                    {
                        break;
                    }
                }
                // Trimming matters because m_modelo is compared with exact equality against the
                // scraped page name further down.
                m_modelo = m_modelo.Trim();
            }
            catch (Exception E)
            {
                SaveLog(E.Message + " Conexao IP: " + myIP, s_diretorio);
            }

            SaveLog("Conexao IP: " + myIP + "/" + m_modelo, s_diretorio);


            // Only Lexmark devices are contacted over HTTP. For any other model, pagina and msg
            // stay empty and no .pcf line is written at the end.
            if (m_modelo.Contains("Lexmark"))
            {
                byte[] bytesrec;
                try // Conectando pelo HTTP
                {
                    bytesrec = objWebClient.DownloadData("http://" + m_IPAddress + "/port_0/printer/menuspg");
                    // Encoding.ASCII turns every byte above 127 into '?', so accented labels on
                    // the page appear as, for example, "N?mero de S?rie". That is why the search
                    // strings below are written with '?' in place of the accented letters.
                    pagina = System.Text.Encoding.ASCII.GetString(bytesrec);
                    // conectou records which menus page answered (1 = port_0 path, 2 = cgi-bin
                    // path, 0 = neither) and later selects how the printer name is cut out of it.
                    conectou = 1;

                }
                catch (Exception E)
                {
                    SaveLog(E.Message + " Conexao1 IP: " + myIP, s_diretorio);
                }
                try // Conectando pelo HTTP
                {
                    // The second menus URL is tried only when the first download threw; otherwise
                    // pagina from the first URL is kept.
                    if (conectou == 0)
                    {
                        bytesrec = objWebClient.DownloadData("http://" + m_IPAddress + "/cgi-bin/dynamic/config/reports/MenusPage.html");
                        pagina = System.Text.Encoding.ASCII.GetString(bytesrec);
                        conectou = 2;
                    }

                }
                catch (Exception E)
                {
                    SaveLog(E.Message + " Conexao2 IP: " + myIP, s_diretorio);
                }
                try // Conectando pelo HTTP
                {
                    // The status page is fetched regardless of which menus page worked. Only the
                    // C52x/C53x branches read it (msg), for the percentages inside its TBODY
                    // blocks.
                    bytesrec = objWebClient.DownloadData("http://" + m_IPAddress + "/cgi-bin/dynamic/PrinterStatus.html");
                    msg = System.Text.Encoding.ASCII.GetString(bytesrec);
                }
                catch (Exception E)
                {
                    SaveLog(E.Message + " Conexao3 IP: " + myIP, s_diretorio);
                }

            }


            // These fields persist on the instance between calls. Clearing them here keeps a
            // previous printer's name or serials out of this printer's line.
            s_nomeimpressora = "";
            s_imprserial = "";
            s_tonerserial = "";
            // All toner serials, image-unit values and capacity levels start as empty strings.
            // Models without a matching branch below therefore contribute empty fields to the line
            // rather than stale ones.
            string infotomk = "";
            m_UnidadeimagemB = infotomk;
            m_TonerK = infotomk;
            m_TonerM = infotomk;
            m_TonerC = infotomk;
            string infoumk = "";
            m_nivelB = infoumk;
            m_nivelK = infoumk;
            m_nivelM = infoumk;
            m_nivelC = infoumk;
            string m_nivelu = "";
            m_UnidadeimagemK = m_nivelu;
            m_UnidadeimagemM = m_nivelu;
            m_UnidadeimagemC = m_nivelu;
            m_UnidadeimagemNC = m_nivelu;

            try
            {
                if (m_modelo.Contains("Lexmark"))
                {

                    // A page from the port_0 path carries the name in its <title>; the cgi-bin
                    // page carries it in a styled FONT element.
                    if (conectou == 1)
                    {
                        s_nomeimpressora = Captura_String(pagina, "<title>", "</title>", 1);
                    }
                    else
                    {
                        s_nomeimpressora = Captura_String(pagina, "<FONT STYLE=\"font-family: sans-serif; font-size: 20pt; font-weight: bold; color: #0000EE\">", "</FONT>", 1);
                    }
                    // Whenever a non-empty model string was resolved, it replaces the scraped page
                    // name. For example, a page title of "Lexmark C524 Series" with m_modelo
                    // "Lexmark C524" leaves s_nomeimpressora = "Lexmark C524".
                    if ((s_nomeimpressora != m_modelo) && (m_modelo != ""))
                    {
                        s_nomeimpressora = m_modelo;
                    }
                    // T632, T644 and C762 are matched by exact equality, while the C52x, C53x and
                    // W840 checks below use Contains and so also accept names with extra text.
                    if (s_nomeimpressora == "Lexmark T632")
                    {

                        s_imprserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 1);
                        s_tonerserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 2);

                    }
                    if (s_nomeimpressora == "Lexmark T644")
                    {
                        s_imprserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p></td>", 1);
                        s_tonerserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p></td>", 2);

                    }
                    // On C762 pages the same label repeats. Its 1st to 3rd hits fill the toner
                    // serials (C, M, K), the 4th fills both the image unit and s_tonerserial, and
                    // the 5th gives the printer serial. '=' is blanked and trimmed from every
                    // value.
                    if (s_nomeimpressora == "Lexmark C762")
                    {

                        if (pagina.Contains("MFP"))
                        {
                            m_TonerC = Captura_String(pagina, "N?mero de S?rie", "\r\n", 1).Replace("=", " ").Trim();

                            m_TonerM = Captura_String(pagina, "N?mero de S?rie", "\r\n", 2).Replace("=", " ").Trim();
                            m_TonerK = Captura_String(pagina, "N?mero de S?rie", "\r\n", 3).Replace("=", " ").Trim();
                            m_UnidadeimagemB = Captura_String(pagina, "N?mero de S?rie", "\r\n", 4).Replace("=", " ").Trim();

                            s_imprserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 5).Replace("=", " ").Trim();

                            s_tonerserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 4).Replace("=", " ").Trim();

                            // The four image-unit values are cut from the text up to the next '%',
                            // and the four capacity values from the text up to the next 'K'. The
                            // four calls use the same ordinals in both the MFP and non-MFP
                            // branches.
                            m_UnidadeimagemNC = Captura_String(pagina, "Toner ciano", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemC = Captura_String(pagina, "Toner amarelo", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemM = Captura_String(pagina, "Toner magenta", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemK = Captura_String(pagina, "Toner preto", "%", 1).Replace("=", " ").Trim();

                            m_nivelC = Captura_String(pagina, "Capacidade", "K", 1).Replace("=", " ").Trim();
                            m_nivelM = Captura_String(pagina, "Capacidade", "K", 2).Replace("=", " ").Trim();
                            m_nivelK = Captura_String(pagina, "Capacidade", "K", 3).Replace("=", " ").Trim();
                            m_nivelB = Captura_String(pagina, "Capacidade", "K", 4).Replace("=", " ").Trim();

                        }
                        else
                        {
                            m_TonerC = Captura_String(pagina, "N?mero de S?rie", "\r\n", 1).Replace("=", " ").Trim();

                            m_TonerM = Captura_String(pagina, "N?mero de S?rie", "\r\n", 2).Replace("=", " ").Trim();
                            m_TonerK = Captura_String(pagina, "N?mero de S?rie", "\r\n", 3).Replace("=", " ").Trim();
                            m_UnidadeimagemB = Captura_String(pagina, "N?mero de S?rie", "\r\n", 4).Replace("=", " ").Trim();

                            s_imprserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 5).Replace("=", " ").Trim();

                            s_tonerserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 4).Replace("=", " ").Trim();

                            m_UnidadeimagemNC = Captura_String(pagina, "Toner ciano", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemC = Captura_String(pagina, "Toner amarelo", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemM = Captura_String(pagina, "Toner magenta", "%", 1).Replace("=", " ").Trim();
                            m_UnidadeimagemK = Captura_String(pagina, "Toner preto", "%", 1).Replace("=", " ").Trim();

                            m_nivelC = Captura_String(pagina, "Capacidade", "K", 1).Replace("=", " ").Trim();
                            m_nivelM = Captura_String(pagina, "Capacidade", "K", 2).Replace("=", " ").Trim();
                            m_nivelK = Captura_String(pagina, "Capacidade", "K", 3).Replace("=", " ").Trim();
                            m_nivelB = Captura_String(pagina, "Capacidade", "K", 4).Replace("=", " ").Trim();

                        }


                    }

                    // On C522 menus pages the 1st serial hit is the printer and hits 2 to 5 are C,
                    // M, K and the image unit. The capacity label gives four levels ending at "K
                    // </p>".
                    if (s_nomeimpressora.Contains("Lexmark C522"))
                    {

                        m_TonerC = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 2);
                        m_TonerM = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 3);
                        m_TonerK = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 4);
                        m_UnidadeimagemB = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 5);
                        s_imprserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 1);
                        s_tonerserial = Captura_String(pagina, "Número de série</p></td><td><p> =", "</p>", 5);
                        m_nivelC = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 1);
                        m_nivelM = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 2);
                        m_nivelK = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 3);
                        m_nivelB = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 4);

                        // The 1st to 4th TBODY blocks of the status page each hold one supply.
                        // When a block lacks a title attribute, the value is forced to "0" so its
                        // field in the line is never empty.
                        m_UnidadeimagemNC = Captura_String(msg, "<TBODY>", "</TBODY>", 1);
                        if (m_UnidadeimagemNC.Contains("title="))
                        {
                            m_UnidadeimagemNC = Captura_String(m_UnidadeimagemNC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemNC = "0";
                        }

                        m_UnidadeimagemC = Captura_String(msg, "<TBODY>", "</TBODY>", 2);
                        if (m_UnidadeimagemC.Contains("title="))
                        {
                            m_UnidadeimagemC = Captura_String(m_UnidadeimagemC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemC = "0";
                        }
                        m_UnidadeimagemM = Captura_String(msg, "<TBODY>", "</TBODY>", 3);
                        if (m_UnidadeimagemM.Contains("title="))
                        {
                            m_UnidadeimagemM = Captura_String(m_UnidadeimagemM, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemM = "0";
                        }
                        m_UnidadeimagemK = Captura_String(msg, "<TBODY>", "</TBODY>", 4);
                        if (m_UnidadeimagemK.Contains("title="))
                        {
                            m_UnidadeimagemK = Captura_String(m_UnidadeimagemK, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemK = "0";
                        }
                    }

                    if (s_nomeimpressora.Contains("Lexmark C524"))
                    {

                        m_TonerC = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 2);
                        m_TonerM = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 3);
                        m_TonerK = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 4);
                        m_UnidadeimagemB = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 5);
                        s_imprserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 1);
                        s_tonerserial = Captura_String(pagina, "Número de série</p></td><td><p> =", "</p>", 5);
                        m_nivelC = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 1);
                        m_nivelM = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 2);
                        m_nivelK = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 3);
                        m_nivelB = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 4);

                        m_UnidadeimagemNC = Captura_String(msg, "<TBODY>", "</TBODY>", 1);
                        if (m_UnidadeimagemNC.Contains("title="))
                        {
                            m_UnidadeimagemNC = Captura_String(m_UnidadeimagemNC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemNC = "0";
                        }

                        m_UnidadeimagemC = Captura_String(msg, "<TBODY>", "</TBODY>", 2);
                        if (m_UnidadeimagemC.Contains("title="))
                        {
                            m_UnidadeimagemC = Captura_String(m_UnidadeimagemC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemC = "0";
                        }
                        m_UnidadeimagemM = Captura_String(msg, "<TBODY>", "</TBODY>", 3);
                        if (m_UnidadeimagemM.Contains("title="))
                        {
                            m_UnidadeimagemM = Captura_String(m_UnidadeimagemM, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemM = "0";
                        }
                        m_UnidadeimagemK = Captura_String(msg, "<TBODY>", "</TBODY>", 4);
                        if (m_UnidadeimagemK.Contains("title="))
                        {
                            m_UnidadeimagemK = Captura_String(m_UnidadeimagemK, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemK = "0";
                        }
                    }


                    // Unlike the C522 and C524 branches, C532 and C534 do not set s_imprserial, so
                    // it stays empty from the reset above.
                    if (s_nomeimpressora.Contains("Lexmark C532"))
                    {

                        m_TonerC = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 2);
                        m_TonerM = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 3);
                        m_TonerK = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 4);
                        m_UnidadeimagemB = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 5);
                        s_tonerserial = Captura_String(pagina, "Número de série</p></td><td><p> =", "</p>", 5);
                        m_nivelC = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 1);
                        m_nivelM = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 2);
                        m_nivelK = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 3);
                        m_nivelB = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 4);

                        m_UnidadeimagemNC = Captura_String(msg, "<TBODY>", "</TBODY>", 1);
                        if (m_UnidadeimagemNC.Contains("title="))
                        {
                            m_UnidadeimagemNC = Captura_String(m_UnidadeimagemNC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemNC = "0";
                        }

                        m_UnidadeimagemC = Captura_String(msg, "<TBODY>", "</TBODY>", 2);
                        if (m_UnidadeimagemC.Contains("title="))
                        {
                            m_UnidadeimagemC = Captura_String(m_UnidadeimagemC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemC = "0";
                        }
                        m_UnidadeimagemM = Captura_String(msg, "<TBODY>", "</TBODY>", 3);
                        if (m_UnidadeimagemM.Contains("title="))
                        {
                            m_UnidadeimagemM = Captura_String(m_UnidadeimagemM, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemM = "0";
                        }
                        m_UnidadeimagemK = Captura_String(msg, "<TBODY>", "</TBODY>", 4);
                        if (m_UnidadeimagemK.Contains("title="))
                        {
                            m_UnidadeimagemK = Captura_String(m_UnidadeimagemK, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemK = "0";
                        }
                    }


                    if (s_nomeimpressora.Contains("Lexmark C534"))
                    {

                        m_TonerC = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 2);
                        m_TonerM = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 3);
                        m_TonerK = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 4);
                        m_UnidadeimagemB = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p>", 5);
                        s_tonerserial = Captura_String(pagina, "Número de série</p></td><td><p> =", "</p>", 5);
                        m_nivelC = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 1);
                        m_nivelM = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 2);
                        m_nivelK = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 3);
                        m_nivelB = Captura_String(pagina, "Capacidade</p></td><td><p> =", "K </p>", 4);

                        m_UnidadeimagemNC = Captura_String(msg, "<TBODY>", "</TBODY>", 1);
                        if (m_UnidadeimagemNC.Contains("title="))
                        {
                            m_UnidadeimagemNC = Captura_String(m_UnidadeimagemNC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemNC = "0";
                        }

                        m_UnidadeimagemC = Captura_String(msg, "<TBODY>", "</TBODY>", 2);
                        if (m_UnidadeimagemC.Contains("title="))
                        {
                            m_UnidadeimagemC = Captura_String(m_UnidadeimagemC, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemC = "0";
                        }
                        m_UnidadeimagemM = Captura_String(msg, "<TBODY>", "</TBODY>", 3);
                        if (m_UnidadeimagemM.Contains("title="))
                        {
                            m_UnidadeimagemM = Captura_String(m_UnidadeimagemM, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemM = "0";
                        }
                        m_UnidadeimagemK = Captura_String(msg, "<TBODY>", "</TBODY>", 4);
                        if (m_UnidadeimagemK.Contains("title="))
                        {
                            m_UnidadeimagemK = Captura_String(m_UnidadeimagemK, "title=", "%", 1);
                        }
                        else
                        {
                            m_UnidadeimagemK = "0";
                        }
                    }

                    // For W840 only the printer and toner serials are taken. Its supply fields
                    // keep their empty defaults.
                    if (s_nomeimpressora.Contains("Lexmark W840"))
                    {

                        s_imprserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p></td>", 1);
                        s_tonerserial = Captura_String(pagina, "N?mero de s?rie</p></td><td><p> =", "</p></td>", 2);
                    }

                }
            }
            catch (Exception E)
            {
                // A throw here stops the remaining model branches for this call, but the counter
                // and serial reads below still run.
                SaveLog(E.Message + "Envio de Pacote NPA IP: " + myIP, s_diretorio);
            }



            try // Conectando via NPA
            {
                // This branch applies only to a T632 whose menus page mentions MFP-Ethernet. It
                // takes counter, serial and toner data from the page itself rather than from the
                // network helpers. Every other Lexmark model goes to the else branch.
                if ((s_nomeimpressora.Contains("Lexmark T632")) && (pagina.Contains("MFP-Ethernet")))
                {
                    s_imprserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 1);
                    s_tonerserial = Captura_String(pagina, "N?mero de S?rie", "\r\n", 2);
                    m_totalpag = s_imprserial;
                    // int.Parse throws on a non-numeric capture. The catch then logs the error,
                    // and m_colormono and the remaining fields keep whatever was assigned before
                    // the throw.
                    m_total = int.Parse(Captura_String(pagina, "Contagem P?g.", "\r\n", 1));
                    m_TonerC = s_tonerserial;
                    m_nivelC = Captura_String(pagina, "Capacidade", "\r\n", 1).Replace("K", " ").Trim();
                    // Capacity is written in thousands. For example, "15K" becomes "15" after the
                    // K is blanked and trimmed, and then 15000.
                    m_nivelC = (int.Parse(m_nivelC) * 1000).ToString();
                    // The toner gauge is the bracketed text, trimmed, with its length scaled
                    // against 16. Eight characters give 8 * 100 / 16 = 50, and a full 16 give 100.
                    // The leading comma lets the value join s_tonerserial as extra fields.
                    m_colormono = "," + m_nivelC + "," + ((Captura_String(pagina, "N?vel do toner     [", "]", 1).Trim().Length) * 100 / 16).ToString();
                }
                else if (m_modelo.Contains("Lexmark"))
                {
                    // The seeds 1, 2 and 3 are all different, so the loop always runs at least
                    // once before any real reading can end it.
                    m_total1 = 1;
                    m_total2 = 2;
                    m_total3 = 3;
                    contador_http = 0;
                    // After each read, the last three values shift down. The loop ends as soon as
                    // either adjacent pair matches. Reads 500 then 500 stop on the second read.
                    // Reads 1 then 900 stop at once, because the first read happens to equal the
                    // seed 1 it displaced. Otherwise it stops after the 51st read.
                    while ((m_total1 != m_total2) && (m_total2 != m_total3))
                    {
                        m_total = Captura_Contador(myIP);
                        m_total3 = m_total2;
                        m_total2 = m_total1;
                        m_total1 = m_total;
                        contador_http++;
                        if (contador_http > 50)
                        {
                            break;
                        }
                    }

                    // The serial is re-read up to 51 times until it is non-empty and free of '?'.
                    // After exhausting the attempts, the last answer is kept even if it is bad.
                    m_totalpag = "";
                    contador_http = 0;
                    do
                    {
                        m_totalpag = Captura_PrintSerialNumber(myIP);
                        if ((m_totalpag != "") && (!m_totalpag.Contains("?")))
                        {
                            break;
                        }
                        contador_http++;
                    } while (contador_http <= 50);

                    // Captura_Toner supplies the toner portion in full. It is appended directly
                    // after s_tonerserial when the line is built.
                    m_colormono = Captura_Toner(myIP);
                }
            }
            catch (Exception E)
            {
                SaveLog(E.Message + "Envio de Pacote NPA IP: " + myIP, s_diretorio);
            }

           
            // For C52x and C53x names, the toner serial slot is emptied and the toner portion is
            // rebuilt from image-unit B, level B and image-unit K. This replaces whatever
            // Captura_Toner returned.
            if (s_nomeimpressora.Contains("Lexmark C52"))
            {
                s_tonerserial = "";
                m_colormono = m_UnidadeimagemB + "," + m_nivelB + "," + m_UnidadeimagemK;
            }
            if (s_nomeimpressora.Contains("Lexmark C53"))
            {
                s_tonerserial = "";
                m_colormono = m_UnidadeimagemB + "," + m_nivelB + "," + m_UnidadeimagemK;
            }

            // s_tonerserial and m_colormono are joined with no comma between them. Any separator
            // must already be part of m_colormono, as it is in the T632 branch.
            Pacote = Pacote + s_nomeimpressora + "," + m_total + "," + m_totalpag + "," + s_tonerserial + m_colormono;
            // Each model then adds four groups of three fields (serial, image value, level) and
            // finishes with m_modelo and s_versao. C522 orders the groups C, K, M, then the image
            // unit.
            if (s_nomeimpressora.Contains("Lexmark C522"))
            {
                m_Timenow = Pacote;
                string m_Timenow21 = m_Timenow + "," + m_TonerC + "," + m_UnidadeimagemNC + "," + m_nivelC;
                string m_Timenow31 = m_Timenow21 + "," + m_TonerK + "," + m_UnidadeimagemC + "," + m_nivelK;
                string m_Timenow41 = m_Timenow31 + "," + m_TonerM + "," + m_UnidadeimagemM + "," + m_nivelM;
                string m_Timenow51 = m_Timenow41 + "," + m_UnidadeimagemB + "," + m_UnidadeimagemK + "," + m_nivelB;

                Pacote = m_Timenow51 + "," + m_modelo + "," + s_versao;
            }
            else if (s_nomeimpressora.Contains("Lexmark C524"))
            {
                // C524 orders the groups C, M, K. It pairs M with m_UnidadeimagemM and K with
                // m_UnidadeimagemC.
                string m_Timenow21 = Pacote + "," + m_TonerC + "," + m_UnidadeimagemNC + "," + m_nivelC;
                m_Timenow = m_Timenow21 + "," + m_TonerM + "," + m_UnidadeimagemM + "," + m_nivelM;
                m_Timenow = m_Timenow + "," + m_TonerK + "," + m_UnidadeimagemC + "," + m_nivelK;
                m_Timenow = m_Timenow + "," + m_UnidadeimagemB + "," + m_UnidadeimagemK + "," + m_nivelB;

                Pacote = m_Timenow + "," + m_modelo + "," + s_versao;
            }
            else if ((s_nomeimpressora.Contains("Lexmark C534")) || (s_nomeimpressora.Contains("Lexmark C532")))
            {
                // C532 and C534 use the same group order and pairing as C522.
                m_Timenow = Pacote;
                m_Timenow = m_Timenow + "," + m_TonerC + "," + m_UnidadeimagemNC + "," + m_nivelC;
                m_Timenow = m_Timenow + "," + m_TonerK + "," + m_UnidadeimagemC + "," + m_nivelK;
                m_Timenow = m_Timenow + "," + m_TonerM + "," + m_UnidadeimagemM + "," + m_nivelM;
                m_Timenow = m_Timenow + "," + m_UnidadeimagemB + "," + m_UnidadeimagemK + "," + m_nivelB;
                Pacote = m_Timenow + "," + m_modelo + "," + s_versao;
            }
            else
            {
                // All other names order the groups C, M, K. M gets m_UnidadeimagemC and K gets
                // m_UnidadeimagemM.
                m_Timenow = Pacote;
                m_Timenow = m_Timenow + "," + m_TonerC + "," + m_UnidadeimagemNC + "," + m_nivelC;
                m_Timenow = m_Timenow + "," + m_TonerM + "," + m_UnidadeimagemC + "," + m_nivelM;
                m_Timenow = m_Timenow + "," + m_TonerK + "," + m_UnidadeimagemM + "," + m_nivelK;
                m_Timenow = m_Timenow + "," + m_UnidadeimagemB + "," + m_UnidadeimagemK + "," + m_nivelB;
                Pacote = m_Timenow + "," + m_modelo + "," + s_versao;
            }


            // A line is written only for Lexmark models and only when no field contains '?'. Any
            // label that survived ASCII decoding with a replaced accent, or a bad serial,
            // suppresses the whole line.
            if ((!Pacote.Contains("?")) && (m_modelo.Contains("Lexmark")))
                GrvNPA(s_diretorio, Pacote, m_IPAddress);

        }

        /// <summary>
        /// Rotina par gravar os arquivos em formato NPA
        /// </summary>
        /// <param name="diretorio"></param>
        /// <param name="pacote"></param>
        /// <param name="myIP"></param>
        private void GrvNPA(string diretorio, string pacote, string myIP)
        {
            String Arquivo;
            Arquivo = diretorio + "\\Files\\" + s_machinename + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + myIP.Replace('.', '_') + ".pcf";
            SaveLog("Gravando:" + Arquivo + "=>" + pacote.ToString(), s_diretorio);
            // The file is opened in append mode, so two writes for the same IP within the same
            // second land in one file as two lines.
            using (StreamWriter ar = new StreamWriter(Arquivo, true))
            {
                ar.WriteLine(pacote);
                ar.Close();
            }

        }

        /// <summary>
        /// Rotina para decodificar Hex em Bytes
        /// </summary>
        /// <param name="hexstr"></param>
        /// <returns></returns>
        public static byte HexToByte(string hexstr)
        {
            // Accumulates the value digit by digit, weighting each by a power of 16 counted from
            // the right end.
            int iBuf = 0;
            hexstr = hexstr.ToUpper();
            char[] hexbuf = hexstr.ToCharArray();

            // Upper-casing first means lower-case a to f are accepted, because only the '0'-'9'
            // and 'A'-'F' ranges are tested.
            for (int i = hexbuf.Length - 1; i >= 0; i--)
            {
                if (hexbuf[i] >= '0' && hexbuf[i] <= '9')
                {
                    // Subtracting 48 maps '0'-'9' to 0-9, and subtracting 55 maps 'A'-'F' to
                    // 10-15. For "1F", F gives 15 * 1 and 1 gives 1 * 16, so the result is 31.
                    iBuf = iBuf + (hexbuf[i] - 48) * ((int)Math.Pow(16, hexbuf.Length - 1 - i));
                    continue;
                }
                if (hexbuf[i] >= 'A' && hexbuf[i] <= 'F')
                {
                    iBuf = iBuf + (hexbuf[i] - 55) * ((int)Math.Pow(16, hexbuf.Length - 1 - i));
                    continue;
                }
                else
                {
                    // Any other character, including a space, makes the whole result 0 rather than
                    // a partial value.
                    iBuf = 0;
                    break;
                }
            }
            // Convert.ToByte throws OverflowException above 255, so inputs of three or more
            // significant digits such as "100" (256) fail here. An empty string returns 0.
            return Convert.ToByte(iBuf);

        }

        /// <summary>
        /// Rotina para converter HTC ; H-Hexa T-Tamanho C- Caracteres
        /// </summary>
        /// <param name="Envia"></param>
        /// <param name="EnviaPacote"></param>
        private void HtoC(string Envia, ref byte[] EnviaPacote)
        {
            // Each slash-separated token becomes one byte, in order, so an input of n tokens
            // leaves EnviaPacote with exactly n bytes.
            string[] settlementAmount = Envia.Split('/');
            for (int i = 0; i < settlementAmount.Length; i++)
            {
                // The array is regrown by one element per token. Bytes already converted are
                // copied forward, and the new last slot is filled on the next line.
                EnviaPacote = (byte[])(Redim(EnviaPacote, i + 1));
                EnviaPacote[i] = HexToByte(settlementAmount[i]);
            }
        }

        /// <summary>
        /// Rotina para redimensionar um array
        /// </summary>
        /// <param name="origArray"></param>
        /// <param name="Size"></param>
        /// <returns></returns>
        public static Array Redim(Array origArray, int Size)
        {
            //Create a new array of the same type and size
            Array newArray = Array.CreateInstance(origArray.GetType().GetElementType(), Size);

            //Copy as much of the original data as possible
            Array.Copy(origArray, 0, newArray, 0, Math.Min(origArray.Length, Size));

            // When growing, the extra slots keep the element type's default value (0 for bytes).
            // When shrinking, only the first Size elements survive.
            return newArray;
        }

        /// <summary>
        /// Rotina que resseta a impressora apos a captura do serial.
        /// </summary>
        /// <param name="m_IPAddress"></param>
        /// <returns></returns>
        public string ResetaPrinter(string m_IPAddress)
        {
            // Envia starts with length zero and gets its final size from HtoC.
            byte[] Envia = new byte[0];
            byte[] Recebe = new byte[1024];
            string myIP = @m_IPAddress;
            int ind = 0;
            int numeroBytes = 0;

            string retorno = "";

            Socket Socky = null;
            try
            {
                //Declaracao de Socket
                Socky = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Receives give up after 5000 milliseconds. The resulting SocketException is
                // handled by the catch below.
                Socky.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 5000);
                // Port 9100 on the printer, over TCP/IPv4. IPAddress.Parse throws for a malformed
                // address, which also ends in the catch.
                IPEndPoint Servidor = new IPEndPoint(IPAddress.Parse(myIP), 9100);

                // Pacote de bytes				 		01/00/40/31/01/42/00/00/A5/00/06/50/E0/EB/01/00/B1
                HtoC("01/00/40/31/01/42/00/00/A5/00/06/50/E0/EB/01/00/B1", ref Envia);

                // The socket is connected before sending, so SendTo goes over the established TCP
                // stream.
                Socky.Connect(Servidor);

                // Envio dos dados por Socket
                Socky.SendTo(Envia, Envia.Length, SocketFlags.None, Servidor);

                // ReceiveFrom needs an EndPoint reference to fill in. An Any/0 endpoint serves as
                // the initial value.
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                EndPoint senderRemote = (EndPoint)sender;
                // This waits up to five seconds for the printer's reply. Any socket error is
                // caught below and returns an empty string.
                numeroBytes = Socky.ReceiveFrom(Recebe, ref senderRemote);
                if (numeroBytes > 0)
                {
                    int t_K = numeroBytes;

                    for (ind = 0; ind < t_K; ind++)
                        if (Recebe[ind] == 165)
                            break;

                }
                // On success the socket is closed and retorno is returned.
                Socky.Close();
                return retorno;

            }
            catch (Exception E)
            {
                // Socky is null only if the Socket constructor itself threw. Otherwise the socket
                // is closed here too, and the caller gets an empty string.
                if (Socky != null) Socky.Close();
                SaveLog(E.Message + "Envio de Pacote NPA IP: " + myIP, s_diretorio);
                return "";
            }

        }

        public void SaveLog(string text, string m_diretorio)
        {
        }

        public int ContadorAlternatingGeneral(string ip)
        {
            SnmpBL snmp = new SnmpBL();
            int cnt1 = 0;
            byte[] b = new byte[1024];
            int l1, l2, l3, l4, ind;
            // The helper's byte array replaces the 1024-byte buffer allocated above. A first byte
            // of 255 is treated as a failed request and yields 0.
            b = snmp.get("get", ip, community, "1.3.6.1.2.1.43.10.2.1.4.1.1");
            if (b[0] == 255)
                return 0;
            else
            {
                // The offsets are chained. l1 is read at byte 6, and l2 sits at a position shifted
                // by l1. The count of value bytes, l4, sits at a position shifted by both. So the
                // value's start index depends on the lengths read before it.
                l1 = Convert.ToInt16(b[6]); l2 = Convert.ToInt16(b[23 + l1]); l3 = Convert.ToInt16(b[24 + l1 + l2]);
                l4 = Convert.ToInt16(b[25 + l1 + l2]);
                ind = 26 + l1 + l2;
                // The l4 value bytes are read most significant first. With l4 = 2 and bytes 0x01,
                // 0x2C, cnt1 becomes 1 and then (1 << 8) + 44 = 300.
                while (l4 > 0)
                {
                    cnt1 = (cnt1 << 8) + b[ind++]; l4--;
                }
                return cnt1;
            }
        }

        public int GeralAlternatingGeneral(string ip)
        {
            try
            {
                // SimpleSnmp queries the device with the instance's community string over SNMP
                // version 1.
                SnmpSharpNet.SimpleSnmp snmp = new SnmpSharpNet.SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result =
                    snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.2.1.43.10.2.1.4.1.1" });

                // Only the first returned binding is used. If the result has no entries or is
                // null, ElementAt throws and the catch returns 0.
                KeyValuePair<Oid, AsnType> v = result.ElementAt(0);

                // Convert.ToInt32 on the value's text throws for non-numeric or out-of-range
                // answers, which also ends as 0.
                return Convert.ToInt32(v.Value.ToString());
            }
            catch
            {
                return 0;
            }
        }

        public string SerialAlternatingGeneral(string ip)
        {
            try
            {
                SnmpSharpNet.SimpleSnmp snmp = new SnmpSharpNet.SimpleSnmp(ip, community);

                Dictionary<Oid, AsnType> result =
                    snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.2.1.43.5.1.1.17.1" });

                KeyValuePair<Oid, AsnType> v = result.ElementAt(0);

                // Returns the value's text as the device sent it. Any failure, including an empty
                // result, returns "".
                return v.Value.ToString();
            }
            catch
            {
                return "";
            }
        }

        public string FabricanteModelo(string ip)
        {
            try
            {
                SnmpSharpNet.SimpleSnmp snmp = new SnmpSharpNet.SimpleSnmp(ip, community);

                // .1.3.6.1.2.1.1.1.0 is the standard MIB-II system description object.
                Dictionary<Oid, AsnType> result =
                    snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.2.1.1.1.0" });
                // Every query writes an informational entry to the event log under the source
                // "BilhetadorUp", recording either the answer or its absence.
                if (result.Count == 0)
                    EventLog.WriteEntry("BilhetadorUp", "Sem retorno SNMP", EventLogEntryType.Information);
                else
                    EventLog.WriteEntry("BilhetadorUp", "Retorno SNMP: " + result.ElementAt(0).Value.ToString(), EventLogEntryType.Information);
                // When nothing came back, ElementAt(0) throws after the log entry is written, and
                // the catch returns "".
                return result.ElementAt(0).Value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string ObterSerialLexmarkHTTP(string ip)
        {
            string serial = string.Empty;

            try
            {
                HttpWebResponse wr;
                HttpWebRequest req;
                try
                {
                    // The device statistics page is tried under the printer path first. The config
                    // path is used only when the first request raises WebException. A failure of
                    // the second request propagates to the outer catch and yields an empty string.
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");

                    wr = (HttpWebResponse)req.GetResponse();
                }
                catch (WebException)
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/cgi-bin/dynamic/config/reports/devicestatistics.html");

                    wr = (HttpWebResponse)req.GetResponse();
                }

                // Code page 1252 keeps accented characters intact, which is why the labels
                // searched below are written with real accents, unlike the ASCII-decoded pages in
                // EnviaDados.
                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream
                  = new StreamReader(wr.GetResponseStream(), enc);
                string Response = loResponseStream.ReadToEnd();
                wr.Close();

                // Turning &nbsp; into plain spaces lets the label match with the two literal
                // spaces that follow it.
                Response = Response.Replace("&nbsp;", " ");

                if (!string.IsNullOrEmpty(Response))
                {
                    // A 700-character window is taken starting 400 characters before "Nome do
                    // modelo". If the label is missing or sits too near either end of the page,
                    // Substring throws and the method returns empty.
                    string part = Response.Substring(Response.IndexOf("Nome do modelo") - 400, 700);
                    // 33 is the length of the searched label, including its two trailing spaces,
                    // so the 20 characters taken start right after it.
                    string serialPart = part.Substring(part.IndexOf("Número de série</p></td><td><p>  ") + 33, 20);
                    // Characters are copied up to the first space, which trims the padding after
                    // the serial. A serial longer than 20 characters is cut at 20.
                    foreach (var caracter in serialPart)
                    {
                        if (caracter != Convert.ToChar(' '))
                        {
                            serial += caracter;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                return serial;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string ObterModeloLexmarkHTTP(string ip)
        {
            string modelo = string.Empty;

            try
            {
                HttpWebResponse wr;
                HttpWebRequest req;
                try
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");

                    wr = (HttpWebResponse)req.GetResponse();

                }
                catch (WebException)
                {
                    req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/cgi-bin/dynamic/config/reports/devicestatistics.html");

                    wr = (HttpWebResponse)req.GetResponse();

                }

                Encoding enc = Encoding.GetEncoding(1252);
                StreamReader loResponseStream
                  = new StreamReader(wr.GetResponseStream(), enc);
                string Response = loResponseStream.ReadToEnd();
                wr.Close();

                Response = Response.Replace("&nbsp;", " ");

                if (!string.IsNullOrEmpty(Response))
                {
                    if (Response.Contains("Nome do modelo"))
                    {
                        // The 50 characters returned start at the label itself, so the result
                        // begins with "Nome do modelo" followed by the page markup and value. If
                        // fewer than 50 characters remain, Substring throws and the result is
                        // empty.
                        modelo = Response.Substring(Response.IndexOf("Nome do modelo"), 50);
                    }

                }


                return modelo;
            }
            catch
            {
                return string.Empty;
            }
        }


        public int ColorAlternatingGeneral(string ip, int idFabricante)
        {
            try
            {
                SnmpSharpNet.SimpleSnmp snmp = new SnmpSharpNet.SimpleSnmp(ip, community);
                Dictionary<Oid, AsnType> result = null;

                // Each manufacturer has its own OID. For Lexmark, a second OID is queried only
                // when the first Get returns null.
                if (idFabricante == (int)HostRede.FABRICANTE.LEXMARK)
                {
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.641.6.4.2.2.1.5.1.1" });

                    if (result == null)
                        result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.641.2.1.5.3.0" });
                }
                else if (idFabricante == (int)HostRede.FABRICANTE.XEROX)
                    result = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.33" });

                // For any other manufacturer, result is still null here, so ElementAt throws and
                // the catch returns 0, just as it does for an empty or non-numeric answer.
                KeyValuePair<Oid, AsnType> v = result.ElementAt(0);

                return Convert.ToInt32(v.Value.ToString());
            }
            catch
            {
                return 0;
            }
        }
    }
}
