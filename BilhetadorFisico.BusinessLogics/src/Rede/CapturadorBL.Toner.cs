/*
 * Reads toner levels and other consumable wear from a networked printer and returns them as TONER
 * records, each holding one CONTADOR_TONER reading stamped with the current time. The manufacturer
 * text from FabricanteModelo picks one branch per brand. Most branches query SNMP through
 * ObterDadosSNMP, and several fall back to scraping the device's web pages: they cut fixed-length
 * text slices after a heading and hand them to the Buscar and Obter parsers. The caller's
 * consumiveis list is shared state. Branches write into matching CONSUMIVEL_WEB entries in place,
 * and the Samsung, OKI and Kyocera branches may append new entries. Failures are mostly swallowed
 * item by item, so a partial list comes back; null comes back when no brand test matches or an
 * exception escapes the outer try.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using System.Diagnostics;
using BilhetadorFisico.Entities.Equipamentos;
using System.Security.Cryptography;
using System.Management;
using SnmpSharpNet;
using BilhetadorFisico.Entities;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    public partial class CapturadorBL
    {
        /// <summary>
        /// Returns null rather than an empty list in two cases: the manufacturer text matches none
        /// of the brand checks, or an exception reaches the outer catch. Examples of the second
        /// case are a null model string, or a Samsung description shorter than eleven characters.
        /// The color flag is read only in the OKI branch. consumiveis is passed by ref but only
        /// changed, never reassigned: entries get their _Data, _Qtde, _serial and _genuino fields
        /// written in place, and some brands append entries to it.
        /// </summary>
        public List<TONER> ObterContadoresToner(string ip, bool color, ref List<CONSUMIVEL_WEB> consumiveis)
        {
            // Holds the Lexmark supplies page text from the section heading to the end of the
            // page. It is declared outside the try so that both the toner parsing and the
            // consumable key matching later in the Lexmark branch read the same tail. It stays
            // empty when the HTTP pass is skipped or fails before the heading is found, and regex
            // searches against it then match nothing.
            string temporario = string.Empty;
            try
            {
                // Becomes true as soon as the Lexmark SNMP loop recognises a colored cartridge,
                // and that alone decides whether the Lexmark web-page fallback runs. The Xerox
                // loop also sets it, but that branch tests ret.Count instead.
                var capturaRealizada = false;
                // The brand is decided by case-insensitive substring tests on this one string, in
                // the order of the if chain below. A string that contains two brand names
                // therefore takes the first matching branch. A null result throws at the first
                // ToUpper, and the method returns null.
                var modelo = new CapturadorBL().FabricanteModelo(ip);

                // Lexmark runs in three stages. It first walks supply rows 1 to 9 of a vendor SNMP
                // table. If no row is recognised as a colored cartridge, it scrapes the web pages
                // instead. Finally, whichever path produced the toners, every entry in consumiveis
                // is offered to an SNMP refresh. This branch returns the list even when it is
                // empty.
                if (modelo.ToUpper().Contains("LEXMARK"))
                {
                    //verifica novo tipo de coleta
                    List<TONER> ret = new List<TONER>();


                    try
                    {
                        // Probes rows 1 to 9 in turn. Each row costs at least two SNMP reads,
                        // serial and description, even when it turns out not to be a toner. An
                        // exception outside the per-field tries, for example ToUpper on a null
                        // description, ends the whole loop at that row. The catch below logs it,
                        // and the toners already added are kept.
                        for (int ctToner = 1; ctToner <= 9; ctToner++)
                        {
                            // Reset for each row. It becomes true only when the description names
                            // both a cartridge kind and one of the four recognised colors.
                            bool foiCapturado = false;
                            string OID2 = ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + ctToner.ToString();

                            // Column 6 of the row is read before the row is classified. The text
                            // is stored as the serial without changes, but only if the row turns
                            // out to be a recognised cartridge.
                            string Serial = ObterDadosSNMP(ip, OID2);

                            // A fresh TONER is built for every row but joins the list only when
                            // the row is recognised, so an unrecognised row adds nothing to ret.
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();

                            string cor = ObterDadosSNMP(ip, "1.3.6.1.4.1.641.6.4.4.1.1.5.1." + ctToner.ToString());
                            // A row counts only if its column 5 description names a cartridge or
                            // toner in English or Portuguese. Drums, fusers and kits fail this
                            // test and are left to the consumable stage further down.
                            if (cor.ToUpper().Contains("CARTRIDGE") || cor.ToUpper().Contains("CARTUCHO") || cor.ToUpper().Contains("TONER"))
                            {

                                // The first color word found wins, checked in the order black,
                                // cyan, magenta, yellow. A cartridge row with no color word leaves
                                // foiCapturado false and adds nothing. TIPO_TONER_ID and the
                                // nested TIPO_TONER carry the same id: 1 black, 2 cyan, 3 magenta,
                                // 4 yellow.
                                if (cor.ToUpper().Contains("BLACK") || cor.ToUpper().Contains("PRETO")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" }; entToner.TIPO_TONER_ID = 1; foiCapturado = true; }
                                else if (cor.ToUpper().Contains("CYAN") ||cor.ToUpper().Contains("CIANO")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" }; entToner.TIPO_TONER_ID = 2; foiCapturado = true; }
                                else if (cor.ToUpper().Contains("MAGENTA")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" }; entToner.TIPO_TONER_ID = 3; foiCapturado = true; }
                                else if (cor.ToUpper().Contains("YELLOW") || cor.ToUpper().Contains("AMARELO")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" }; entToner.TIPO_TONER_ID = 4; foiCapturado = true; }
                                else foiCapturado = false;

                                if (foiCapturado)
                                {
                                    // One recognised cartridge is enough to suppress the HTTP
                                    // fallback, even if every later read for that row fails.
                                    capturaRealizada = true;
                                    try
                                    {
                                        // Column 17 is parsed as the cartridge page count. A null
                                        // reply gives 0 through Convert. A non-numeric reply
                                        // throws FormatException, which is swallowed and leaves
                                        // TONER_PAGINAS at its default.
                                        entToner.TONER_PAGINAS = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.17.1." + ctToner.ToString()));
                                    }
                                    catch
                                    {
                                    }

                                    entToner.TONER_SERIAL = Serial;
                                    try
                                    {
                                        // Column 14 is read as the rated capacity. When it does
                                        // not parse, TONER_RENDIMENTO is set to null explicitly,
                                        // and the percentage below then comes out as 0 instead of
                                        // failing.
                                        int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + ctToner.ToString()));

                                        entToner.TONER_RENDIMENTO = tonerRendimento;
                                    }
                                    catch
                                    {
                                        entToner.TONER_RENDIMENTO = null;
                                    }
                                    // Toners read over SNMP are marked genuine without inspecting
                                    // the device. Only the HTTP mono path derives this flag from
                                    // page text.
                                    entToner.TONER_GENUINO = true;

                                    // The counter is created before the level read so that it is
                                    // attached even when that read fails. In that case it keeps
                                    // its default quantity and gets no read date.
                                    CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                    try
                                    {

                                        // Column 16 is the current level, in the same units as the
                                        // capacity from column 14.
                                        int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + ctToner.ToString()));

                                        int tonerporc = nivelstoner * 100;
                                        // Percentage is level * 100 / capacity, using integer
                                        // division on int?. Example: level 3000 and capacity 6000
                                        // give 300000 / 6000 = 50, and level 2999 gives 49 because
                                        // the fraction is dropped. A null capacity yields null,
                                        // which Convert.ToInt32 turns into 0. A zero capacity
                                        // throws DivideByZeroException; the empty catch absorbs it
                                        // and the counter keeps no quantity and no date.
                                        int rendto = Convert.ToInt32(entToner.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner.TONER_RENDIMENTO));
                                        int monoporcento = Convert.ToInt32(rendto);
                                        entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                    }
                                    catch { }
                                    entToner.CONTADOR_TONER.Add(entContadorToner);
                                    // Toners enter ret in row order 1 to 9, not in color order.
                                    ret.Add(entToner);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Only exceptions that escape the per-field catches land here, such as a
                        // failed description read. The loop stops at that row, and the partial
                        // list continues into the rest of the branch.
                        EventLog.WriteEntry("BilhetadorUp", "Erro ao bilhetar toner colorido: " + e.Message, EventLogEntryType.Error);
                    }

                    // HTTP fallback, run only when the SNMP loop recognised no cartridge. Every
                    // exception inside it is swallowed by the bare catch at its end. A failure
                    // midway therefore keeps the toners already added but skips the remaining
                    // colors and the first consumable pass, which sits inside this block.
                    if (!capturaRealizada)
                    {
                        // Every page fetched in this fallback is decoded as code page 1252 before
                        // the accented Portuguese headings below are searched for.
                        Encoding GB2312 = Encoding.GetEncoding(1252);

                        //Bilhetando via http
                        try
                        {
                            string pagina = string.Empty;
                            HttpWebRequest pageRequest = null;
                            HttpWebResponse pageResponse = null;
                            // Receives the device statistics page on models other than the E352.
                            // It stays empty for the E352, or when that page cannot be fetched, so
                            // later searches in tx match nothing and the install date and page
                            // count stay unset.
                            string tx = string.Empty;

                            int pgs = 0;
                          
                            try
                            {
                                // The E352 reads its settings from a single information page.
                                // Other models first fetch the device statistics page into tx,
                                // then the menus page that carries the cartridge section. tx
                                // supplies the X792 levels and the install dates and page counts
                                // below.
                                if (modelo.Contains("E352"))
                                {
                                    // A WebException from this request is handled by the catch
                                    // below, which retries with a shared menus page path.
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip.Trim() + "/cgi-bin/dynamic/information.html?path=/printer/menuspg");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                   
                                }
                                else
                                {
                                    HttpWebRequest pageRequestStatus = (HttpWebRequest)WebRequest.Create("http://" + ip.Trim() + "/cgi-bin/dynamic/printer/config/reports/devicestatistics.html");
                                    HttpWebResponse pageResponseStatus = (HttpWebResponse)(pageRequestStatus.GetResponse());
                                    // The statistics page is read fully into tx, and its response
                                    // is closed before the menus page is requested.
                                    StreamReader srStatus = new StreamReader(pageResponseStatus.GetResponseStream(), GB2312);
                                    tx = srStatus.ReadToEnd();
                                    pageResponseStatus.Close();
                                    // Turns &nbsp; entities into plain spaces so the text parsers
                                    // see ordinary separators. The menus page gets the same
                                    // treatment after it is read.
                                    tx = tx.Replace("&nbsp;", " ");
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip.Trim() + "/cgi-bin/dynamic/printer/config/reports/MenusPage.html");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }

                            }
                            catch (WebException)
                            {
                                // Reached only for WebException; other exception types go straight
                                // to the outer catch of this fallback. It retries with the
                                // alternate menus page path. If that request also fails,
                                // pageResponse is still null, and reading its stream below throws
                                // NullReferenceException, which ends the HTTP pass.
                                try
                                {
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip.Trim() + "/cgi-bin/dynamic/config/reports/MenusPage.html");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }
                                catch
                                {
                                }
                            }


                            // pageResponse is whichever menus or information page was fetched last
                            // above. tx is not touched from here on except by searches.
                            StreamReader sr2 = new StreamReader(pageResponse.GetResponseStream(), GB2312);
                            pagina = sr2.ReadToEnd();
                            pageResponse.Close();
                            pagina = pagina.Replace("&nbsp;", " ");

                            if (!string.IsNullOrEmpty(pagina))
                            {
                                // Looks for the cartridge section heading in one wording, then in
                                // a second wording. The match ignores case but needs the exact
                                // accented letters and the leading tag text.
                                Regex regex = new Regex("<B>Informações de cartucho", RegexOptions.IgnoreCase);
                                MatchCollection mc = regex.Matches(pagina);
                                if (mc.Count == 0)
                                {
                                    regex = new Regex("<B>Info de suprimentos", RegexOptions.IgnoreCase);
                                    mc = regex.Matches(pagina);
                                }
                                // Exactly one heading match is required. With zero or several
                                // matches, nothing below runs, including the first consumable
                                // pass, which sits inside this block.
                                if (mc.Count == 1)
                                {
                                    pgs = Contador(mc[0].Value);
                                    int ind = pagina.IndexOf(mc[0].Value);
                                    // temporario runs from the heading to the end of the page.
                                    // Every toner slice and every consumable search below works on
                                    // this tail, so text before the heading is never matched.
                                    temporario = pagina.Substring(ind);
                                    //Para interpretar corretamente o código 
                                    if (temporario.ToUpper().Contains("CIANO"))
                                    {
                                        // Color layout. Each of the four blocks below searches for
                                        // its own cartridge name, cuts 500 characters from the
                                        // first match, and parses serial, capacity and level from
                                        // that slice. A slice needs at least 500 characters after
                                        // the match. Otherwise Substring throws, and the remaining
                                        // colors and the consumable pass are skipped.
                                        Regex expre2 = new Regex("Cartucho ciano", RegexOptions.IgnoreCase);
                                        MatchCollection valo = expre2.Matches(temporario);
                                        if (valo.Count > 0)
                                        {
                                            // IndexOf searches for the exact text the
                                            // case-insensitive regex matched. The slice therefore
                                            // starts at that occurrence, or at an earlier one
                                            // spelled the same way.
                                            string aux = temporario.Substring(temporario.IndexOf(valo[0].Value), 500);
                                            // Strips equals signs and spaces from whatever
                                            // BuscarSerialTonner returns, leaving a compact serial
                                            // string.
                                            string tonnerSerial1 = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                            string monoStatus, tonerPorcentagem;
                                            // BuscarCapacidadeTonner returns an int?, and it is
                                            // stored unchanged as TONER_RENDIMENTO, null included.
                                            int? capacidade = BuscarCapacidadeTonner(aux);

                                            // On X792 models the level is taken from the
                                            // statistics page: the slice is re-cut from tx, and
                                            // the parser is called with its flag set to true.
                                            // Other models parse the level from the menus slice
                                            // with the flag false. If tx lacks the cartridge name,
                                            // valo[0] throws and the HTTP pass ends.
                                            if (modelo.ToUpper().Contains("X792"))
                                            {
                                                valo = expre2.Matches(tx);
                                                aux = tx.Substring(tx.IndexOf(valo[0].Value), 500);
                                                monoStatus = BuscarNivelTonner(aux, true).Replace(" ", "").Replace("%", "");
                                            }
                                            else
                                                monoStatus = BuscarNivelTonner(aux, false).Replace(" ", "").Replace("%", "");

                                            tonerPorcentagem = monoStatus;
                                            Int16 monoporcento = 0;
                                            // Maps the level text. OK becomes 100. Baixo, compared
                                            // with exact case, becomes 0. Anything else must parse
                                            // as a 16-bit integer after spaces and percent signs
                                            // were removed: " 45 %" becomes "45" and then 45. Any
                                            // other word throws FormatException and ends the HTTP
                                            // pass.
                                            if (tonerPorcentagem == "OK")
                                                monoporcento = 100;
                                            else if (tonerPorcentagem == "Baixo")
                                                monoporcento = 0;
                                            else
                                                monoporcento = Convert.ToInt16(monoStatus);

                                            // Toners built from page text leave TONER_GENUINO
                                            // unset and carry no page count unless tx supplies one
                                            // below.
                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 2;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                                            entToner.TONER_SERIAL = tonnerSerial1;
                                            entToner.TONER_RENDIMENTO = capacidade;

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            // Each HTTP counter points back to its toner and also
                                            // sits in that toner's CONTADOR_TONER list, so the two
                                            // are linked both ways.
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            // Install date and page count come from the statistics
                                            // page tx, but only when it contains the same
                                            // cartridge name. Otherwise both fields keep their
                                            // defaults.
                                            valo = expre2.Matches(tx);
                                            if (valo.Count > 0)
                                            {
                                                aux = tx.Substring(tx.IndexOf(valo[0].Value), 500);
                                                entToner.TONER_DATA_INSTALACAO = ObterDataInstalacaoToner(aux);
                                                entToner.TONER_PAGINAS = ObterPaginasToner(aux);
                                            }
                                            entToner.CONTADOR_TONER.Add(entContadorToner);
                                            ret.Add(entToner);
                                        }

                                        // Magenta repeats the cyan steps with its own name and id
                                        // 3. The block runs whether or not cyan was found.
                                        Regex expre3 = new Regex("Cartucho magenta", RegexOptions.IgnoreCase);
                                        MatchCollection valor2 = expre3.Matches(temporario);
                                        if (valor2.Count > 0)
                                        {
                                            // The magenta slice starts at the first match in
                                            // temporario regardless of where the cyan block
                                            // looked. Each color's result depends only on its own
                                            // name occurring with 500 characters after it.
                                            string aux = temporario.Substring(temporario.IndexOf(valor2[0].Value), 500);
                                            string tonnerSerial1 = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                            string monoStatus, tonerPorcentagem;
                                            int? capacidade = BuscarCapacidadeTonner(aux);

                                            // Same X792 rule as cyan. If the statistics page lacks
                                            // the magenta name, this line throws and ends the HTTP
                                            // pass before magenta, yellow and black are added.
                                            if (modelo.ToUpper().Contains("X792"))
                                            {
                                                valor2 = expre3.Matches(tx);
                                                aux = tx.Substring(tx.IndexOf(valor2[0].Value), 500);
                                                monoStatus = BuscarNivelTonner(aux, true).Replace(" ", "").Replace("%", "");
                                            }
                                            else
                                                monoStatus = BuscarNivelTonner(aux, false).Replace(" ", "").Replace("%", "");

                                            tonerPorcentagem = monoStatus;
                                            Int16 monoporcento = 0;
                                            if (tonerPorcentagem == "OK")
                                                monoporcento = 100;
                                            else if (tonerPorcentagem == "Baixo")
                                                monoporcento = 0;
                                            else
                                                monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 3;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                                            entToner.TONER_SERIAL = tonnerSerial1;
                                            entToner.TONER_RENDIMENTO = capacidade;

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            // The statistics-page lookup for install date and
                                            // pages runs for every model here, not only the X792,
                                            // whenever tx contains the magenta name.
                                            valor2 = expre3.Matches(tx);
                                            if (valor2.Count > 0)
                                            {
                                                aux = tx.Substring(tx.IndexOf(valor2[0].Value), 500);
                                                entToner.TONER_DATA_INSTALACAO = ObterDataInstalacaoToner(aux);
                                                entToner.TONER_PAGINAS = ObterPaginasToner(aux);
                                            }
                                            entToner.CONTADOR_TONER.Add(entContadorToner);
                                            ret.Add(entToner);
                                        }

                                        // Yellow repeats the same steps with id 4.
                                        Regex expre4 = new Regex("Cartucho amarelo", RegexOptions.IgnoreCase);
                                        MatchCollection valo3 = expre4.Matches(temporario);
                                        if (valo3.Count > 0)
                                        {
                                            // A yellow name found in temporario with fewer than
                                            // 500 characters after it throws here. Black is parsed
                                            // after yellow, so it is lost as well.
                                            string aux = temporario.Substring(temporario.IndexOf(valo3[0].Value), 500);
                                            string tonnerSerial1 = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                            string monoStatus, tonerPorcentagem;
                                            int? capacidade = BuscarCapacidadeTonner(aux);

                                            if (modelo.ToUpper().Contains("X792"))
                                            {
                                                valo3 = expre4.Matches(tx);
                                                aux = tx.Substring(tx.IndexOf(valo3[0].Value), 500);
                                                monoStatus = BuscarNivelTonner(aux, true).Replace(" ", "").Replace("%", "");
                                            }
                                            else
                                                monoStatus = BuscarNivelTonner(aux, false).Replace(" ", "").Replace("%", "");

                                            tonerPorcentagem = monoStatus;
                                            Int16 monoporcento = 0;
                                            // Uses the same level words as the other colors. Baixo
                                            // is compared case-sensitively in this layout, unlike
                                            // the mono path further down.
                                            if (tonerPorcentagem == "OK")
                                                monoporcento = 100;
                                            else if (tonerPorcentagem == "Baixo")
                                                monoporcento = 0;
                                            else
                                                monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 4;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                                            entToner.TONER_SERIAL = tonnerSerial1;
                                            entToner.TONER_RENDIMENTO = capacidade;

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            valo3 = expre4.Matches(tx);
                                            if (valo3.Count > 0)
                                            {
                                                aux = tx.Substring(tx.IndexOf(valo3[0].Value), 500);
                                                entToner.TONER_DATA_INSTALACAO = ObterDataInstalacaoToner(aux);
                                                entToner.TONER_PAGINAS = ObterPaginasToner(aux);
                                            }
                                            entToner.CONTADOR_TONER.Add(entContadorToner);
                                            ret.Add(entToner);
                                        }

                                        // Black is parsed last in the color layout and stored with
                                        // id 1, so ret lists cyan, magenta, yellow, black when all
                                        // four are found.
                                        Regex expre1 = new Regex("Cartucho preto", RegexOptions.IgnoreCase);
                                        MatchCollection valor1 = expre1.Matches(temporario);
                                        if (valor1.Count > 0)
                                        {
                                            // Any exception in the three color blocks above
                                            // prevents this block from running, because they share
                                            // one try.
                                            string aux = temporario.Substring(temporario.IndexOf(valor1[0].Value), 500);
                                            string tonnerSerial1 = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                            string monoStatus, tonerPorcentagem;
                                            int? capacidade = BuscarCapacidadeTonner(aux);

                                            if (modelo.ToUpper().Contains("X792"))
                                            {
                                                valor1 = expre1.Matches(tx);
                                                aux = tx.Substring(tx.IndexOf(valor1[0].Value), 500);
                                                monoStatus = BuscarNivelTonner(aux, true).Replace(" ", "").Replace("%", "");
                                            }
                                            else
                                                monoStatus = BuscarNivelTonner(aux, false).Replace(" ", "").Replace("%", "");

                                            tonerPorcentagem = monoStatus;
                                            Int16 monoporcento = 0;
                                            if (tonerPorcentagem == "OK")
                                                monoporcento = 100;
                                            else if (tonerPorcentagem == "Baixo")
                                                monoporcento = 0;
                                            else
                                                monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 1;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                            entToner.TONER_SERIAL = tonnerSerial1;
                                            entToner.TONER_RENDIMENTO = capacidade;

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            valor1 = expre1.Matches(tx);

                                            // Checking the match count first lets an absent name
                                            // leave install date and pages at their defaults
                                            // instead of throwing.
                                            if (valor1.Count > 0)
                                            {
                                                aux = tx.Substring(tx.IndexOf(valor1[0].Value), 500);
                                                entToner.TONER_DATA_INSTALACAO = ObterDataInstalacaoToner(aux);
                                                entToner.TONER_PAGINAS = ObterPaginasToner(aux);
                                            }
                                            entToner.CONTADOR_TONER.Add(entContadorToner);
                                            ret.Add(entToner);
                                        }
                                    }
                                    else if (modelo.Contains("CX725"))
                                    {
                                        // Reached for a CX725 whose section tail does not contain
                                        // the cyan word. The four toners are read over SNMP from
                                        // fixed rows of the vendor table: 2 black, 4 cyan, 7
                                        // magenta, 9 yellow. They use the same columns as the loop
                                        // at the top: 6 serial, 14 capacity, 16 level, 17 pages.
                                        string tonnerSerial1 = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.2");
                                        TONER entToner = new TONER();
                                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                        entToner.TIPO_TONER_ID = 1;
                                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                        try
                                        {
                                            // Each field read has its own try, so a missing page
                                            // count or capacity stops neither the level read nor
                                            // the other toners of this model.
                                            entToner.TONER_PAGINAS = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.17.1.2"));
                                        }
                                        catch
                                        {
                                        }

                                        entToner.TONER_SERIAL = tonnerSerial1;
                                        try
                                        {
                                            int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.2"));
                                            entToner.TONER_RENDIMENTO = tonerRendimento;
                                        }
                                        catch
                                        {
                                            entToner.TONER_RENDIMENTO = null;
                                        }
                                        entToner.TONER_GENUINO = true;

                                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                        try
                                        {

                                            int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.2"));

                                            int tonerporc = nivelstoner * 100;
                                            // Uses the same percentage formula as the SNMP loop.
                                            // Example: level 1200 and capacity 12000 give 120000 /
                                            // 12000 = 10. A null capacity gives 0.
                                            int rendto = Convert.ToInt32(entToner.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner.TONER_RENDIMENTO));
                                            int monoporcento = Convert.ToInt32(rendto);
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                        }
                                        catch { }
                                        // The four CX725 toners are added unconditionally, one per
                                        // fixed row, even if every read for a row failed and the
                                        // toner holds only its type.
                                        entToner.CONTADOR_TONER.Add(entContadorToner);
                                        ret.Add(entToner);

                                        //Segundo toner
                                        tonnerSerial1 = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.4");
                                        // The second toner reads row 4 for every column and is
                                        // stored as cyan.
                                        TONER entToner2 = new TONER();
                                        entToner2.CONTADOR_TONER = new List<CONTADOR_TONER>();

                                        entToner2.TIPO_TONER_ID = 2;
                                        try
                                        {
                                            entToner2.TONER_PAGINAS = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.17.1.4"));
                                        }
                                        catch
                                        {
                                        }
                                        entToner2.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                                        entToner2.TONER_SERIAL = tonnerSerial1;
                                        try
                                        {
                                            int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.4"));
                                            entToner2.TONER_RENDIMENTO = tonerRendimento;
                                        }
                                        catch
                                        {
                                            entToner2.TONER_RENDIMENTO = null;
                                        }
                                        entToner2.TONER_GENUINO = true;

                                        CONTADOR_TONER entContadorToner2 = new CONTADOR_TONER();
                                        try
                                        {

                                            int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.4"));

                                            int tonerporc = nivelstoner * 100;
                                            int rendto = Convert.ToInt32(entToner2.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner2.TONER_RENDIMENTO));
                                            int monoporcento = Convert.ToInt32(rendto);
                                            entContadorToner2.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner2.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                        }
                                        catch { }
                                        entToner2.CONTADOR_TONER.Add(entContadorToner2);
                                        ret.Add(entToner2);

                                        //Terceiro toner
                                        tonnerSerial1 = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.7");
                                        // The third toner reads row 7 for every column and is
                                        // stored as magenta.
                                        TONER entToner3 = new TONER();
                                        entToner3.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                        entToner3.TIPO_TONER_ID = 3;
                                        try
                                        {
                                            entToner3.TONER_PAGINAS = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.17.1.7"));
                                        }
                                        catch
                                        {
                                        }
                                        entToner3.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                                        entToner3.TONER_SERIAL = tonnerSerial1;
                                        try
                                        {
                                            int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.7"));
                                            entToner3.TONER_RENDIMENTO = tonerRendimento;
                                        }
                                        catch
                                        {
                                            entToner3.TONER_RENDIMENTO = null;
                                        }
                                        entToner3.TONER_GENUINO = true;

                                        CONTADOR_TONER entContadorToner3 = new CONTADOR_TONER();
                                        try
                                        {

                                            int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.7"));

                                            int tonerporc = nivelstoner * 100;
                                            int rendto = Convert.ToInt32(entToner3.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner3.TONER_RENDIMENTO));
                                            int monoporcento = Convert.ToInt32(rendto);
                                            entContadorToner3.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner3.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                        }
                                        catch { }
                                        entToner3.CONTADOR_TONER.Add(entContadorToner3);
                                        ret.Add(entToner3);

                                        //Quarto toner
                                        tonnerSerial1 = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.9");
                                        // The fourth toner reads row 9 for every column and is
                                        // stored as yellow.
                                        TONER entToner4 = new TONER();
                                        entToner4.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                        try
                                        {
                                            entToner4.TONER_PAGINAS = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.17.1.9"));
                                        }
                                        catch
                                        {
                                        }
                                        entToner4.TIPO_TONER_ID = 4;
                                        entToner4.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                                        entToner4.TONER_SERIAL = tonnerSerial1;
                                        try
                                        {
                                            int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.9"));
                                            entToner4.TONER_RENDIMENTO = tonerRendimento;
                                        }
                                        catch
                                        {
                                            entToner4.TONER_RENDIMENTO = null;
                                        }
                                        entToner4.TONER_GENUINO = true;

                                        CONTADOR_TONER entContadorToner4 = new CONTADOR_TONER();
                                        try
                                        {

                                            int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.9"));

                                            int tonerporc = nivelstoner * 100;
                                            int rendto = Convert.ToInt32(entToner4.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner4.TONER_RENDIMENTO));
                                            int monoporcento = Convert.ToInt32(rendto);
                                            entContadorToner4.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner4.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                        }
                                        catch { }
                                        entToner4.CONTADOR_TONER.Add(entContadorToner4);
                                        ret.Add(entToner4);

                                    }
                                    else
                                    {
                                        // Mono layout. Four headings are tried in turn, and the
                                        // first that occurs at least once is used. The
                                        // 500-character slice is cut from its first occurrence in
                                        // temporario.
                                        Regex expre = new Regex("Informações de Cartucho", RegexOptions.IgnoreCase);
                                        MatchCollection mce = expre.Matches(temporario);
                                        if (mce.Count == 0)
                                        {
                                            // Cartucho on its own is a broad fallback: it matches
                                            // the first occurrence of the word anywhere in the
                                            // tail, whatever follows it.
                                            expre = new Regex("Cartucho", RegexOptions.IgnoreCase);
                                            mce = expre.Matches(temporario);
                                        }
                                        if (mce.Count == 0)
                                        {
                                            expre = new Regex("Toner preto", RegexOptions.IgnoreCase);
                                            mce = expre.Matches(temporario);
                                        }
                                        if (mce.Count == 0)
                                        {
                                            expre = new Regex("Nível do toner", RegexOptions.IgnoreCase);
                                            mce = expre.Matches(temporario);
                                        }
                                        // When none of the four headings occurs, no mono toner is
                                        // added, but the consumable pass below still runs.
                                        if (mce.Count > 0)
                                        {
                                            // The 500-character slice must fit inside temporario.
                                            // Otherwise Substring throws and the HTTP pass ends
                                            // without a toner or consumable updates.
                                            string aux = temporario.Substring(temporario.IndexOf(mce[0].Value), 500);
                                            string tonnerSerial1 = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                            string monoStatus = string.Empty;
                                            // Captura_Toner is queried for every model except the
                                            // E352. Its reply is expected to be a comma-separated
                                            // string.
                                            if (!modelo.Contains("E352"))
                                                monoStatus = Captura_Toner(ip);

                                            int? tonerCapacidade = null;
                                            int monoporcento = 0;
                                            // When that reply is non-empty and the model is not an
                                            // X46, field 1 is taken as the capacity and field 2 as
                                            // the percentage. For example "x,9000,63" gives
                                            // capacity 9000 and 63 %. Fewer than three fields
                                            // throw IndexOutOfRangeException and end the HTTP
                                            // pass.
                                            if (!string.IsNullOrEmpty(monoStatus) && !modelo.Contains("X46"))
                                            {
                                                string[] vetCaptura = monoStatus.Split(',');
                                                monoporcento = Convert.ToInt32(vetCaptura[2].ToString());
                                                tonerCapacidade = Convert.ToInt32(vetCaptura[1].ToString());

                                            }
                                            else
                                            {
                                                // This page fallback runs for X46 models and for an
                                                // empty Captura_Toner reply. Baixo is compared in
                                                // uppercase here, so any casing maps to 0. Other
                                                // text must parse as Int16, or the HTTP pass ends.
                                                monoStatus = BuscarNivelTonnerMono(aux).Replace(" ", "").Replace("%", "");
                                                if (monoStatus == "OK")
                                                    monoporcento = 100;
                                                else if (monoStatus.ToUpper() == "BAIXO")
                                                    monoporcento = 0;
                                                else
                                                    monoporcento = Convert.ToInt16(monoStatus);
                                            }

                                            // The mono toner gets TONER_RENDIMENTO only from the
                                            // Captura_Toner reply. The page fallback leaves it
                                            // null.
                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 1;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                            entToner.TONER_SERIAL = tonnerSerial1;
                                            entToner.TONER_RENDIMENTO = tonerCapacidade;
                                            // Genuine only when the exact accented text Genuíno
                                            // appears inside the 500-character slice. A
                                            // differently cased or unaccented word gives false.
                                            entToner.TONER_GENUINO = aux.Contains("Genuíno");

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                            // Install date and pages are parsed from the whole
                                            // statistics page in their own try. A failure there
                                            // leaves both unset but still keeps the toner.
                                            try
                                            {
                                                entToner.TONER_DATA_INSTALACAO = ObterDataInstalacaoToner(tx);
                                                entToner.TONER_PAGINAS = ObterPaginasToner(tx);
                                            }
                                            catch { }
                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);

                                        }
                                    }
                                    // consT holds the E352 status page from a fixed marker onward.
                                    // It is filled only for that model and stays empty otherwise.
                                    string consT = string.Empty;


                                    // Only the E352 fetches its status page. The fetch has its own
                                    // try, so a failure leaves consT empty, and the E352
                                    // consumable branch then finds nothing.
                                    if (modelo.Contains("E352"))
                                    {
                                        try
                                        {
                                            pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip.Trim() + "/cgi-bin/dynamic/status_list.html?path=/printer/status");
                                            pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                            StreamReader sr = new StreamReader(pageResponse.GetResponseStream(), GB2312);
                                            string x = sr.ReadToEnd();
                                            pageResponse.Close();
                                            x = x.Replace("&nbsp;", " ");
                                            // If the marker is absent, IndexOf returns -1 and
                                            // Substring(-16) throws, leaving consT empty.
                                            // Otherwise the kept text starts 15 characters before
                                            // the marker.
                                            int kitIndex = x.IndexOf("kit de manutenÃ§Ã£o:");
                                            consT = x.Substring(kitIndex - 15);
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // First consumable pass, run only on the HTTP path and only
                                    // when the section heading was found once. Each CONSUMIVEL_WEB
                                    // entry is matched by its search key, and its fields are
                                    // written in place. Each entry has its own try, so one failing
                                    // entry does not stop the others.
                                    foreach (CONSUMIVEL_WEB entConso in consumiveis)
                                    {
                                        try
                                        {
                                            // CX725 consumables come from fixed SNMP rows of the
                                            // vendor table: fuser 5, imaging unit 1, imaging kit
                                            // 3, transfer module 6, waste bottle 8.
                                            if (modelo.Contains("CX725"))
                                            {
                                                // Keys are compared after ToUpper. The uppercase
                                                // phrases here therefore match any casing in the
                                                // key, but accents and spelling must match exactly.
                                                if (entConso._ChaveDeBusca.ToUpper().Contains("FUSOR"))
                                                {
                                                    int qtpaginas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.5"));
                                                    int pagasficha = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.5"));
                                                    // Percentage is column 16 * 100 / column 14, with
                                                    // integer division. Example: 30000 * 100 / 100000 =
                                                    // 30. A zero or non-numeric column 14 throws, and
                                                    // the entry keeps its previous values.
                                                    int fimpermitido = Convert.ToInt32((pagasficha * 100) / qtpaginas);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitido.ToString();
                                                    // Fuser, transfer module and waste bottle entries
                                                    // get an empty serial. The imaging unit and kit read
                                                    // their serial from column 6 of their own row.
                                                    entConso._serial = "";
                                                    entConso._genuino = true;

                                                }
                                                else if (entConso._ChaveDeBusca.ToUpper().Contains("UNIDADE DE IMAGEM"))
                                                {
                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.1"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.1"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.1");
                                                    entConso._genuino = true;

                                                }
                                                else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE IMAGEM"))
                                                {
                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.3"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.3"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);
                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.3");
                                                    entConso._genuino = true;

                                                }
                                                else if (entConso._ChaveDeBusca.ToUpper().Contains("MODULO DE TRANSFERENCIA"))
                                                {
                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.6"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.6"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = "";
                                                    entConso._genuino = true;

                                                }
                                                else if (entConso._ChaveDeBusca.ToUpper().Contains("WAST TONER BOTLE"))
                                                {
                                                    // The key must contain this phrase exactly as
                                                    // spelled here for the waste bottle branch to run.
                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.8"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.8"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = "";
                                                    entConso._genuino = true;

                                                }
                                            }
                                            // This is a separate if, not part of the CX725 chain
                                            // above. For a CX725, the else branches below
                                            // therefore also run, and the regex branch can
                                            // overwrite what was just set when the key appears in
                                            // the page text. MX511, MX611 and MX711 take the
                                            // imaging unit from row 2 and the imaging kit from row
                                            // 3.
                                            if (modelo.Contains("MX511") || modelo.Contains("MX611") || modelo.Contains("MX711"))
                                            {
                                                if (entConso._ChaveDeBusca.ToUpper().Contains("UNIDADE DE IMAGEM"))
                                                {

                                                    // MX models read the imaging unit capacity, level
                                                    // and serial all from row 2.
                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.2"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.2"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.2");
                                                    entConso._genuino = true;
                                                }
                                                else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE IMAGEM"))
                                                {

                                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.3"));
                                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.3"));
                                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                                    entConso._Data = DateTime.Now;
                                                    entConso._Qtde = fimpermitidol.ToString();
                                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.3");
                                                    entConso._genuino = true;
                                                }
                                            }
                                            else if (modelo.Contains("E352") && entConso._ChaveDeBusca.Contains("kit de manutenÃ§Ã£o"))
                                            {
                                                // E352 maintenance kit. The search key is compiled
                                                // as a regular expression and searched for in consT,
                                                // so regex metacharacters in a key change what it
                                                // matches. Serial and level are parsed from the
                                                // whole of consT, while genuineness is checked only
                                                // in the 410-character slice.
                                                Regex expre2 = new Regex(entConso._ChaveDeBusca.Trim(), RegexOptions.IgnoreCase);
                                                MatchCollection val = expre2.Matches(consT);
                                                if (val.Count > 0)
                                                {
                                                    // The slice needs 410 characters after the match. A
                                                    // shorter tail throws, and this entry keeps its old
                                                    // values.
                                                    string aux = consT.Substring(consT.IndexOf(val[0].Value), 410);
                                                    string consuSerial = BuscarSerialTonner(consT).Replace("=", "").Replace(" ", "");
                                                    string consPorcentagem = BuscarNivelConsumivel(consT).Replace(" ", "").Replace("%", "");
                                                    if (!string.IsNullOrEmpty(consPorcentagem))
                                                    {
                                                        entConso._Data = DateTime.Now;
                                                        entConso._Qtde = consPorcentagem;
                                                        entConso._serial = consuSerial;
                                                        entConso._genuino = aux.Contains("Genuíno");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Every other key is also compiled as a
                                                // case-insensitive regular expression and searched
                                                // for in temporario. An empty temporario, left by
                                                // the mono path with no heading, still holds the
                                                // section tail, so keys can match there.
                                                Regex expre2 = new Regex(entConso._ChaveDeBusca.Trim(), RegexOptions.IgnoreCase);
                                                MatchCollection val = expre2.Matches(temporario);
                                                if (val.Count > 0)
                                                {
                                                    string aux;
                                                    // Fuser keys take a 170-character slice and all
                                                    // other keys take 410. The slice must fit in the
                                                    // remaining text, or Substring throws and the entry
                                                    // is left unchanged.
                                                    if (entConso._ChaveDeBusca.ToUpper().Contains("FUSOR"))
                                                        aux = temporario.Substring(temporario.IndexOf(val[0].Value), 170);
                                                    else
                                                        aux = temporario.Substring(temporario.IndexOf(val[0].Value), 410);
                                                    string consuSerial = BuscarSerialTonner(aux).Replace("=", "").Replace(" ", "");
                                                    string consPorcentagem = BuscarNivelConsumivel(aux).Replace(" ", "").Replace("%", "");
                                                    // Fields are written only when a level was parsed.
                                                    // An entry whose key is found but has no readable
                                                    // level keeps its previous values.
                                                    if (!string.IsNullOrEmpty(consPorcentagem))
                                                    {
                                                        entConso._Data = DateTime.Now;
                                                        entConso._Qtde = consPorcentagem;
                                                        entConso._serial = consuSerial;
                                                        // Genuineness is looked up in the same slice as the
                                                        // serial and level, again by the exact accented
                                                        // word.
                                                        entConso._genuino = aux.Contains("Genuíno");
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }

                        }
                        catch { }
                    }

                    // Second consumable pass, run on every Lexmark call whatever path produced the
                    // toners. For the keys it handles, the values it sets replace those from the
                    // HTTP pass above. Keys it does not handle keep what the first pass wrote, or
                    // stay as the caller passed them.
                    foreach(CONSUMIVEL_WEB entConso in consumiveis)
                    {
                        try
                        {
                            // The CX725 uses the same fixed rows as in the HTTP pass, so for that
                            // model the two passes read identical SNMP values.
                            if (modelo.Contains("CX725"))
                            {
                                if (entConso._ChaveDeBusca.ToUpper().Contains("FUSOR"))
                                {
                                    int qtpaginas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.5"));
                                    int pagasficha = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.5"));
                                    // Example: column 16 = 50000 and column 14 = 200000 give
                                    // 5000000 / 200000 = 25. The result is stored as text in
                                    // _Qtde.
                                    int fimpermitido = Convert.ToInt32((pagasficha * 100) / qtpaginas);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitido.ToString();
                                    entConso._serial = "";
                                    entConso._genuino = true;

                                }
                                else if (entConso._ChaveDeBusca.ToUpper().Contains("UNIDADE DE IMAGEM"))
                                {
                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.1"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.1"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.1");
                                    entConso._genuino = true;

                                }
                                else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE IMAGEM"))
                                {
                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.3"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.3"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);
                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.3");
                                    entConso._genuino = true;

                                }
                                else if (entConso._ChaveDeBusca.ToUpper().Contains("MODULO DE TRANSFERENCIA"))
                                {
                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.6"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.6"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = "";
                                    entConso._genuino = true;

                                }
                                else if (entConso._ChaveDeBusca.ToUpper().Contains("WAST TONER BOTLE"))
                                {
                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.8"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.8"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = "";
                                    entConso._genuino = true;

                                }
                            }
                            else if (modelo.Contains("MX511") || modelo.Contains("MX611") || modelo.Contains("MX711") || modelo.Contains("MX811"))
                            {
                                if (entConso._ChaveDeBusca.ToUpper().Contains("UNIDADE DE IMAGEM"))
                                {

                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.2"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.2"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.2");
                                    entConso._genuino = true;
                                }
                                else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE IMAGEM"))
                                {

                                    int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1.3"));
                                    int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1.3"));
                                    int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                    entConso._Data = DateTime.Now;
                                    entConso._Qtde = fimpermitidol.ToString();
                                    entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1.3");
                                    entConso._genuino = true;
                                }
                            }
                            else
                            {
                                // Other Lexmark models scan rows 1 to 9 and pair the consumable's
                                // Portuguese key with the row's English description. A key that
                                // matches several rows keeps the values from the last matching
                                // row.
                                for (int i = 1; i <= 9; i++)
                                {
                                    string OID1 = ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString();
                                    string Serial1 = ObterDadosSNMP(ip, OID1);
                                    // The row's column 5 description drives both the skip test and
                                    // the keyword pairing below.
                                    string cor = ObterDadosSNMP(ip, "1.3.6.1.4.1.641.6.4.4.1.1.5.1." + i.ToString());

                                    // Cartridge rows are skipped because toners were handled
                                    // earlier. A row described only as toner is not skipped but
                                    // matches no branch unless it also contains one of the
                                    // keywords below.
                                    if (cor.ToUpper().Contains("CARTRIDGE") || cor.ToUpper().Contains("CARTUCHO"))
                                        continue;

                                    // UNIDADE DE IMAGEM and KIT DE IMAGEM both accept an IMAGING
                                    // KIT row, so either key reads the same row's values and
                                    // serial.
                                    if (entConso._ChaveDeBusca.ToUpper().Contains("UNIDADE DE IMAGEM") && cor.ToUpper().Contains("IMAGING KIT"))
                                    {
                                        int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + i.ToString()));
                                        int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + i.ToString()));
                                        // Example: column 16 = 45000 and column 14 = 60000 give
                                        // 4500000 / 60000 = 75. A zero or non-numeric value
                                        // throws. Because the try wraps the whole row loop for
                                        // this entry, the remaining rows are then skipped for it.
                                        int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                        entConso._Data = DateTime.Now;
                                        entConso._Qtde = fimpermitidol.ToString();
                                        entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString());
                                        entConso._genuino = true;
                                    }
                                    else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE IMAGEM") && cor.ToUpper().Contains("IMAGING KIT"))
                                    {

                                        int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + i.ToString()));
                                        int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + i.ToString()));
                                        int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                        entConso._Data = DateTime.Now;
                                        entConso._Qtde = fimpermitidol.ToString();
                                        entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString());
                                        entConso._genuino = true;
                                    }
                                    else if (entConso._ChaveDeBusca.ToUpper().Contains("FUSOR") && cor.ToUpper().Contains("FUSER"))
                                    {
                                        // A FUSOR key pairs with a row whose description contains
                                        // FUSER.
                                        int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + i.ToString()));
                                        int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + i.ToString()));
                                        int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                        entConso._Data = DateTime.Now;
                                        entConso._Qtde = fimpermitidol.ToString();
                                        entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString());
                                        entConso._genuino = true;
                                    }
                                    else if (entConso._ChaveDeBusca.ToUpper().Contains("ITU") && cor.ToUpper().Contains("ITU"))
                                    {

                                        // ITU is tested as a plain substring on both sides, so any
                                        // key and any description containing those three letters
                                        // take this branch.
                                        int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + i.ToString()));
                                        int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + i.ToString()));
                                        int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                        entConso._Data = DateTime.Now;
                                        entConso._Qtde = fimpermitidol.ToString();
                                        entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString());
                                        entConso._genuino = true;
                                    }
                                    else if (entConso._ChaveDeBusca.ToUpper().Contains("KIT DE MANUTENCAO") && cor.ToUpper().Contains("MAINTENANCE KIT"))
                                    {
                                        // The key must use the unaccented spelling KIT DE
                                        // MANUTENCAO, and the row must mention MAINTENANCE KIT.
                                        int qtpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.14.1." + i.ToString()));
                                        int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.16.1." + i.ToString()));
                                        int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtpaginasl);

                                        entConso._Data = DateTime.Now;
                                        entConso._Qtde = fimpermitidol.ToString();
                                        entConso._serial = ObterDadosSNMP(ip, ".1.3.6.1.4.1.641.6.4.4.1.1.6.1." + i.ToString());
                                        entConso._genuino = true;
                                    }                                   
                                }
                            }
                        }
                        catch { }
                    }

                    // The Lexmark branch returns the list even when it is empty, never null.
                    return ret;
                }
                else if (modelo.ToUpper().Contains("XEROX"))
                {
                    //Toners
                    EventLog.WriteEntry("BilhetadorUp", "Bilhetando Tonner! Fabricante " + modelo, EventLogEntryType.Information);
                    int contadorpg = 0;
                    List<TONER> ret = new List<TONER>();

                    try
                    {
                        // An exception from any read not wrapped in its own try ends the loop and
                        // is swallowed by the empty catch below, keeping the rows already added.
                        for (int ctToner = 1; ctToner <= 9; ctToner++)
                        {
                            bool foiCapturado = false;
                            string OID2 = ".1.3.6.1.2.1.43.11.1.1.6.1." + ctToner.ToString();
                            string Serial = ObterDadosSNMP(ip, OID2);
                            // Keeps the text from the first SN onward as the serial. When SN is
                            // absent, IndexOf gives -1, Substring throws, and the full reply is
                            // kept.
                            try
                            {
                                Serial = Serial.Substring(Serial.IndexOf("SN"));
                            }
                            catch
                            {
                            }
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            string cor = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1." + ctToner.ToString());
                            // Any row whose description mentions cartridge or toner is accepted. A
                            // row without a color word defaults to black, so inside this block
                            // foiCapturado is always set to true.
                            if (cor.ToUpper().Contains("CARTRIDGE") || cor.ToUpper().Contains("TONER"))
                            {
                                if (cor.ToUpper().Contains("CYAN") || cor.ToUpper().Contains("CIANO")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" }; entToner.TIPO_TONER_ID = 2; foiCapturado = true; }
                                else if (cor.ToUpper().Contains("MAGENTA")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" }; entToner.TIPO_TONER_ID = 3; foiCapturado = true; }
                                else if (cor.ToUpper().Contains("YELLOW") || cor.ToUpper().Contains("AMARELO")) { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" }; entToner.TIPO_TONER_ID = 4; foiCapturado = true; }
                                else { entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" }; entToner.TIPO_TONER_ID = 1; foiCapturado = true; }

                                
                                if (foiCapturado)
                                {
                                    // Sets the flag shared with the Lexmark branch; here the
                                    // fallback decision uses ret.Count instead.
                                    capturaRealizada = true;
                                    entToner.TONER_SERIAL = Serial;
                                    try
                                    {
                                        // Column 8 is read as capacity and column 9 as current
                                        // level. They feed the same integer percentage as the
                                        // Lexmark loop: level 4000 of capacity 8000 gives 400000 /
                                        // 8000 = 50, and a null capacity gives 0.
                                        int tonerRendimento = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1." + ctToner.ToString()));

                                        entToner.TONER_RENDIMENTO = tonerRendimento;
                                    }
                                    catch
                                    {
                                        entToner.TONER_RENDIMENTO = null;
                                    }
                                    entToner.TONER_GENUINO = true;

                                    CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                    try
                                    {

                                        int nivelstoner = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1." + ctToner.ToString()));

                                        int tonerporc = nivelstoner * 100;
                                        int rendto = Convert.ToInt32(entToner.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / entToner.TONER_RENDIMENTO));
                                        int monoporcento = Convert.ToInt32(rendto);
                                        entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                    }
                                    catch { }
                                    entToner.CONTADOR_TONER.Add(entContadorToner);
                                    ret.Add(entToner);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // The HTTP fallback runs only when the SNMP loop added nothing. An empty list
                    // from both paths is returned as it is.
                    if (ret.Count == 0)
                    {

                        Encoding GB2312 = Encoding.GetEncoding(1252);

                        try
                        {
                            HttpWebRequest pageRequest;
                            HttpWebResponse pageResponse;
                            // Model strings containing 5325 read a single status page. All others
                            // try /stat/consumables.php and then /status/consumables.php. A
                            // failure of the second request goes to the logging catch below.
                            if (modelo.ToUpper().Contains("5325"))
                            {
                                pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/stsply.htm");
                                pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                            }
                            else
                            {
                                try
                                {
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/stat/consumables.php");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }
                                catch
                                {
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/status/consumables.php");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }
                            }

                            Encoding GB2312Status = Encoding.GetEncoding(1252);
                            StreamReader sr = new StreamReader(pageResponse.GetResponseStream(), GB2312);

                            string pagina = sr.ReadToEnd();
                            pageResponse.Close();
                            pagina = pagina.Replace("&nbsp;", " ");

                            if (!string.IsNullOrEmpty(pagina))
                            {
                                // The section starts at Black Toner or, failing that, at Toner
                                // Cartridge, matched case-insensitively.
                                Regex regex = new Regex("Black Toner", RegexOptions.IgnoreCase);
                                MatchCollection mc = regex.Matches(pagina);
                                if (mc.Count == 0)
                                {
                                    regex = new Regex("Toner Cartridge", RegexOptions.IgnoreCase);
                                    mc = regex.Matches(pagina);
                                }
                                // Exactly one occurrence is required. With two or more, nothing is
                                // parsed and the empty list is returned.
                                if (mc.Count == 1)
                                {
                                    int ind = pagina.IndexOf(mc[0].Value);
                                    string temp = pagina.Substring(ind);
                                    // A tail that mentions CYAN is treated as a color device,
                                    // giving up to four toners from 500-character slices.
                                    // Otherwise only black is parsed, from the third
                                    // comma-separated field of its slice.
                                    if (temp.ToUpper().Contains("CYAN"))
                                    {

                                        Regex pretoregex1 = new Regex("Black Toner", RegexOptions.IgnoreCase);
                                        MatchCollection blacktonermc1 = pretoregex1.Matches(temp);
                                        if (blacktonermc1.Count > 0)
                                        {
                                            // Each color needs 500 characters after its name. A
                                            // short tail throws, and the logging catch keeps the
                                            // colors already added.
                                            string valort = temp.Substring(temp.IndexOf(blacktonermc1[0].Value), 500);
                                            string monoStatus;
                                            // Only OK maps to 100 here; there is no Baixo case.
                                            // Any other text must parse as a 16-bit integer, or
                                            // the exception ends the HTTP pass and is logged.
                                            monoStatus = BuscarNivelTonnerMonoXerox(valort).Replace(" ", "").Replace("%", "");

                                            short monoporcento = 0;
                                            if (monoStatus == "OK")
                                                monoporcento = 100;
                                            else
                                            monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 1;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                            // Toners read from the Xerox pages carry an empty
                                            // serial, no capacity and no genuine flag.
                                            entToner.TONER_SERIAL = "";

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);
                                        }
                                        // Cyan is parsed only when its name occurs in the tail,
                                        // independent of whether black was found.
                                        Regex ciano = new Regex("Cyan Toner", RegexOptions.IgnoreCase);
                                        MatchCollection cianomc = ciano.Matches(temp);
                                        if (cianomc.Count > 0)
                                        {


                                            string valor = temp.Substring(temp.IndexOf(cianomc[0].Value), 500);
                                            string monoStatus;
                                            monoStatus = BuscarNivelTonnerMonoXerox(valor).Replace(" ", "").Replace("%", "");

                                            short monoporcento = 0;
                                            if (monoStatus == "OK")
                                                monoporcento = 100;
                                            else
                                            monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 2;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                                            entToner.TONER_SERIAL = "";

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);
                                        }

                                        Regex magenta = new Regex("Magenta Toner", RegexOptions.IgnoreCase);
                                        MatchCollection magentamc = magenta.Matches(temp);
                                        if (magentamc.Count > 0)
                                        {
                                            string valord = temp.Substring(temp.IndexOf(magentamc[0].Value), 500);
                                            string monoStatus;
                                            monoStatus = BuscarNivelTonnerMonoXerox(valord).Replace(" ", "").Replace("%", "");

                                            short monoporcento = 0;
                                            if (monoStatus == "OK")
                                                monoporcento = 100;
                                            else
                                            monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 3;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                                            entToner.TONER_SERIAL = "";

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);
                                        }

                                        Regex amarelo = new Regex("Yellow Toner", RegexOptions.IgnoreCase);
                                        MatchCollection amarelomc = amarelo.Matches(temp);
                                        if (amarelomc.Count > 0)
                                        {

                                            string valora = temp.Substring(temp.IndexOf(amarelomc[0].Value), 500);
                                            string monoStatus;
                                            monoStatus = BuscarNivelTonnerMonoXerox(valora).Replace(" ", "").Replace("%", "");

                                            short monoporcento = 0;
                                            if (monoStatus == "OK")
                                                monoporcento = 100;
                                            else
                                            monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 4;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                                            entToner.TONER_SERIAL = "";

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);
                                        }
                                    }
                                    else
                                    {

                                        Regex pretoregex1 = new Regex("Black Toner", RegexOptions.IgnoreCase);
                                        MatchCollection blacktonermc1 = pretoregex1.Matches(temp);
                                        if (blacktonermc1.Count > 0)
                                        {
                                            string valort = temp.Substring(temp.IndexOf(blacktonermc1[0].Value), 500);
                                            // The slice is split on commas and field 2 is parsed,
                                            // so at least three fields are needed. Fewer fields
                                            // throw IndexOutOfRangeException, which the catch
                                            // below logs.
                                            string[] capTemp = valort.Split(',');
                                            string monoStatus;
                                            monoStatus = BuscarNivelTonnerMonoXerox(capTemp[2]).Replace(" ", "").Replace("%", "");

                                            short monoporcento = 0;
                                            if (monoStatus == "OK")
                                                monoporcento = 100;
                                            else
                                            monoporcento = Convert.ToInt16(monoStatus);

                                            TONER entToner = new TONER();
                                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                            entToner.TIPO_TONER_ID = 1;
                                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                            entToner.TONER_SERIAL = "";

                                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                            entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                            entContadorToner.TONER = entToner;
                                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                            entToner.CONTADOR_TONER.Add(entContadorToner);

                                            ret.Add(entToner);
                                        }
                                        Regex expre = new Regex("Black Toner", RegexOptions.IgnoreCase);
                                        MatchCollection mce = expre.Matches(pagina);
                                        if (mc.Count == 1)
                                        {
                                            contadorpg = Contador(mc[0].Value);
                                            int indice = pagina.IndexOf(mc[0].Value);
                                            temp = pagina.Substring(indice);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception eT)
                        {
                            // Logs the brand text and the message. The toners added before the
                            // failure are still returned.
                            EventLog.WriteEntry("BilhetadorUp", "Erro ao bilhetar toner do fabricante " + modelo + ": " + eT.Message, EventLogEntryType.Error);
                        }
                    }

                    return ret;
                }
                else if (modelo.ToUpper().Contains("SAMSUNG"))
                {

                    List<TONER> ret = new List<TONER>();

                    // Samsung model families are chosen by substring. The first list includes
                    // short tokens such as ML and SCX and is tested before the 6260 and M5360
                    // branches, so it wins whenever one of its tokens appears. Models matching
                    // none of the lists use the web-page fallback at the end.
                    if (modelo.ToUpper().Contains("4070") || modelo.ToUpper().Contains("4020") || modelo.ToUpper().Contains("5835") ||
                        modelo.ToUpper().Contains("5637") || modelo.ToUpper().Contains("3710") || modelo.ToUpper().Contains("SCX") || modelo.ToUpper().Contains("ML") || modelo.ToUpper().Contains("5370"))
                    {
                        // The serial is the last 11 characters of row 1's description. There is no
                        // local try here, so a reply shorter than 11 characters makes Substring
                        // throw to the method's outer catch, and the whole call returns null.
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.1");
                        string tonnerSerial1 = nivelstoner.Substring(nivelstoner.Length - 11);

                        TONER TonerPreto = new TONER();
                        TonerPreto.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerPreto.TIPO_TONER_ID = 1;
                        TonerPreto.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        TonerPreto.TONER_SERIAL = tonnerSerial1;
                        try
                        {
                            // Row 1 capacity and level feed the same integer percentage as
                            // elsewhere: 2500 of 5000 gives 50, and a null capacity gives 0.
                            int tonerRendimentoPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.1"));
                            TonerPreto.TONER_RENDIMENTO = tonerRendimentoPreto;
                        }
                        catch
                        {
                            TonerPreto.TONER_RENDIMENTO = null;
                        }
                        // As in the other SNMP paths, this toner is marked genuine without
                        // inspecting the device.
                        TonerPreto.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerPreto = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerPreto.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerPreto.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerPreto.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerPreto.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        // The black toner is already in ret before the consumable reads start, so
                        // a consumable failure does not remove it.
                        TonerPreto.CONTADOR_TONER.Add(contadorTonerPreto);
                        ret.Add(TonerPreto);
                        try
                        {

                            // Consumables are matched by their exact English key. When no entry
                            // exists, a new one is built with the device's own description as its
                            // key and a fixed consumable id, then appended to the caller's list;
                            // an entry already in the list is updated in place. Table rows 2 to 7
                            // are read in order inside one try, so the first failure stops the
                            // remaining items.
                            CONSUMIVEL_WEB entConsumivelFusor = consumiveis.Where(ct => ct._ChaveDeBusca == "Fuser").FirstOrDefault();
                            if (entConsumivelFusor == null)
                            {
                                entConsumivelFusor = new CONSUMIVEL_WEB();
                                entConsumivelFusor._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                                entConsumivelFusor._idConsumivel = 140;
                            }

                            entConsumivelFusor._Data = DateTime.Now;
                            // Percentage is column 9 * 100 / column 8: 20000 of 80000 gives 25. A
                            // zero capacity throws DivideByZeroException into the shared catch, so
                            // the following consumables are skipped.
                            int qtdpaginas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            int paginasimpressas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int percentagem = Convert.ToInt32((paginasimpressas * 100) / qtdpaginas);
                            entConsumivelFusor._Qtde = percentagem.ToString();
                            // An entry taken from the list is already present and is not appended
                            // again. Only newly built entries are added.
                            if (!consumiveis.Contains(entConsumivelFusor))
                                consumiveis.Add(entConsumivelFusor);

                            CONSUMIVEL_WEB entConsumivelUni = consumiveis.Where(ct => ct._ChaveDeBusca == "Transfer Roller").FirstOrDefault();
                            if (entConsumivelUni == null)
                            {
                                entConsumivelUni = new CONSUMIVEL_WEB();
                                entConsumivelUni._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.3");
                                entConsumivelUni._idConsumivel = 141;
                            }
                            entConsumivelUni._Data = DateTime.Now;
                            int qtdpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.3"));
                            int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3"));
                            int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtdpaginasl);
                            entConsumivelUni._Qtde = fimpermitidol.ToString();
                            if (!consumiveis.Contains(entConsumivelUni))
                                consumiveis.Add(entConsumivelUni);

                            CONSUMIVEL_WEB entConsumivelKit = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Roller").FirstOrDefault();
                            if (entConsumivelKit == null)
                            {
                                entConsumivelKit = new CONSUMIVEL_WEB();
                                entConsumivelKit._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.4");
                                entConsumivelKit._idConsumivel = 142;
                            }
                            entConsumivelKit._Data = DateTime.Now;
                            int qtdpaginase = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.4"));
                            int paginaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));
                            int fimpermitidolaser = Convert.ToInt32((paginaslaser * 100) / qtdpaginase);
                            entConsumivelKit._Qtde = fimpermitidolaser.ToString();
                            if (!consumiveis.Contains(entConsumivelKit))
                                consumiveis.Add(entConsumivelKit);

                            CONSUMIVEL_WEB entConsumivelKit2 = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Retard Roller").FirstOrDefault();
                            if (entConsumivelKit2 == null)
                            {
                                entConsumivelKit2 = new CONSUMIVEL_WEB();
                                entConsumivelKit2._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.5");
                                entConsumivelKit2._idConsumivel = 143;
                            }
                            entConsumivelKit2._Data = DateTime.Now;
                            int qtdpaginase0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.5"));
                            int paginaslaser0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.5"));
                            int fimpermitidolaser0 = Convert.ToInt32((paginaslaser0 * 100) / qtdpaginase0);
                            entConsumivelKit2._Qtde = fimpermitidolaser0.ToString();
                            if (!consumiveis.Contains(entConsumivelKit2))
                                consumiveis.Add(entConsumivelKit2);

                            CONSUMIVEL_WEB entConsumivelKit3 = consumiveis.Where(ct => ct._ChaveDeBusca == "Tray 1 Roller").FirstOrDefault();
                            if (entConsumivelKit3 == null)
                            {
                                entConsumivelKit3 = new CONSUMIVEL_WEB();
                                entConsumivelKit3._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.6");
                                entConsumivelKit3._idConsumivel = 144;
                            }
                            entConsumivelKit3._Data = DateTime.Now;
                            int qtdpaginase1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.6"));
                            int paginaslaser1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.6"));
                            int fimpermitidolaser1 = Convert.ToInt32((paginaslaser1 * 100) / qtdpaginase1);
                            entConsumivelKit3._Qtde = fimpermitidolaser1.ToString();
                            if (!consumiveis.Contains(entConsumivelKit3))
                                consumiveis.Add(entConsumivelKit3);

                            CONSUMIVEL_WEB entConsumivelKit4 = consumiveis.Where(ct => ct._ChaveDeBusca == "Tray 1 Retard Roller").FirstOrDefault();
                            if (entConsumivelKit4 == null)
                            {
                                entConsumivelKit4 = new CONSUMIVEL_WEB();
                                entConsumivelKit4._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.7");
                                entConsumivelKit4._idConsumivel = 145;
                            }
                            entConsumivelKit4._Data = DateTime.Now;
                            int qtdpaginase2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.7"));
                            int paginaslaser2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.7"));
                            int fimpermitidolaser2 = Convert.ToInt32((paginaslaser2 * 100) / qtdpaginase2);
                            entConsumivelKit4._Qtde = fimpermitidolaser2.ToString();
                            if (!consumiveis.Contains(entConsumivelKit4))
                                consumiveis.Add(entConsumivelKit4);
                        }
                        catch
                        {
                        }

                    }
                    else if (modelo.ToUpper().Contains("6260"))
                    {
                        // 6260: black is row 4, and cyan, magenta and yellow are rows 1, 2 and 3.
                        // Each serial is the last 11 characters of that row's description. A
                        // shorter description throws to the outer catch, and the call returns
                        // null, dropping toners already built.
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.4");
                        string tonnerSerial1 = nivelstoner.Substring(nivelstoner.Length - 11);

                        TONER TonerPreto = new TONER();
                        TonerPreto.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerPreto.TIPO_TONER_ID = 1;
                        TonerPreto.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        TonerPreto.TONER_SERIAL = tonnerSerial1;
                        try
                        {
                            int tonerRendimentoPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.4"));
                            TonerPreto.TONER_RENDIMENTO = tonerRendimentoPreto;
                        }
                        catch
                        {
                            TonerPreto.TONER_RENDIMENTO = null;
                        }
                        TonerPreto.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerPreto = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerPreto.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerPreto.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerPreto.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerPreto.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        TonerPreto.CONTADOR_TONER.Add(contadorTonerPreto);
                        ret.Add(TonerPreto);


                        // Cyan reads its description, capacity and level from row 1. As with
                        // black, the serial cut has no guard of its own.
                        string nivelstoner1 = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.1");
                        string tonnerSerial11 = nivelstoner1.Substring(nivelstoner1.Length - 11);

                        TONER TonerCiano = new TONER();
                        TonerCiano.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerCiano.TIPO_TONER_ID = 2;
                        TonerCiano.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Cyan" };
                        TonerCiano.TONER_SERIAL = tonnerSerial11;
                        try
                        {
                            int tonerRendimentoCiano = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.1"));
                            TonerCiano.TONER_RENDIMENTO = tonerRendimentoCiano;
                        }
                        catch
                        {
                            TonerCiano.TONER_RENDIMENTO = null;
                        }
                        TonerCiano.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerCiano = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerCiano.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerCiano.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerCiano.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerCiano.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        TonerCiano.CONTADOR_TONER.Add(contadorTonerCiano);
                        ret.Add(TonerCiano);

                        string nivelstoner2 = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                        string tonnerSerial12 = nivelstoner2.Substring(nivelstoner2.Length - 11);

                        TONER TonerMagenta = new TONER();
                        TonerMagenta.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerMagenta.TIPO_TONER_ID = 3;
                        TonerMagenta.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                        TonerMagenta.TONER_SERIAL = tonnerSerial12;
                        try
                        {
                            int tonerRendimentoMagenta = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            TonerMagenta.TONER_RENDIMENTO = tonerRendimentoMagenta;
                        }
                        catch
                        {
                            TonerMagenta.TONER_RENDIMENTO = null;
                        }
                        TonerMagenta.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerMagenta = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerMagenta.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerMagenta.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerMagenta.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerMagenta.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        TonerMagenta.CONTADOR_TONER.Add(contadorTonerMagenta);
                        ret.Add(TonerMagenta);

                        string nivelstoner3 = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.3");
                        string tonnerSerial13 = nivelstoner3.Substring(nivelstoner3.Length - 11);

                        TONER TonerAmarelo = new TONER();
                        TonerAmarelo.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerAmarelo.TIPO_TONER_ID = 4;
                        TonerAmarelo.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Yelow" };
                        TonerAmarelo.TONER_SERIAL = tonnerSerial13;
                        try
                        {
                            int tonerRendimentoAmarelo = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.3"));
                            TonerAmarelo.TONER_RENDIMENTO = tonerRendimentoAmarelo;
                        }
                        catch
                        {
                            TonerAmarelo.TONER_RENDIMENTO = null;
                        }
                        TonerAmarelo.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerAmarelo = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerAmarelo.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerAmarelo.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerAmarelo.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerAmarelo.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        TonerAmarelo.CONTADOR_TONER.Add(contadorTonerAmarelo);
                        ret.Add(TonerAmarelo);

                        try
                        {

                            // 6260 consumables follow the same look-up-or-create steps in a single
                            // try, each reading the row named in its own calls. The first failing
                            // row skips the rest.
                            CONSUMIVEL_WEB entConsumivelFusor = consumiveis.Where(ct => ct._ChaveDeBusca == "Fuser").FirstOrDefault();
                            if (entConsumivelFusor == null)
                            {
                                entConsumivelFusor = new CONSUMIVEL_WEB();
                                entConsumivelFusor._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.6");
                                entConsumivelFusor._idConsumivel = 140;
                            }
                            entConsumivelFusor._Data = DateTime.Now;
                            int qtdpaginas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.6"));
                            int paginasimpressas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.6"));
                            int percentagem = Convert.ToInt32((paginasimpressas * 100) / qtdpaginas);
                            entConsumivelFusor._Qtde = percentagem.ToString();
                            if (!consumiveis.Contains(entConsumivelFusor))
                                consumiveis.Add(entConsumivelFusor);

                            CONSUMIVEL_WEB entConsumivelUni = consumiveis.Where(ct => ct._ChaveDeBusca == "Transfer Roller").FirstOrDefault();
                            if (entConsumivelUni == null)
                            {
                                entConsumivelUni = new CONSUMIVEL_WEB();
                                entConsumivelUni._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.5");
                                entConsumivelUni._idConsumivel = 141;
                            }
                            entConsumivelUni._Data = DateTime.Now;
                            int qtdpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.5"));
                            int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.5"));
                            int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtdpaginasl);
                            entConsumivelUni._Qtde = fimpermitidol.ToString();
                            if (!consumiveis.Contains(entConsumivelUni))
                                consumiveis.Add(entConsumivelUni);

                            CONSUMIVEL_WEB entConsumivelKit = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Roller").FirstOrDefault();
                            if (entConsumivelKit == null)
                            {
                                entConsumivelKit = new CONSUMIVEL_WEB();
                                entConsumivelKit._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.4");
                                entConsumivelKit._idConsumivel = 142;
                            }
                            entConsumivelKit._Data = DateTime.Now;
                            int qtdpaginase = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.4"));
                            int paginaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));
                            int fimpermitidolaser = Convert.ToInt32((paginaslaser * 100) / qtdpaginase);
                            entConsumivelKit._Qtde = fimpermitidolaser.ToString();
                            if (!consumiveis.Contains(entConsumivelKit))
                                consumiveis.Add(entConsumivelKit);

                            CONSUMIVEL_WEB entConsumivelKit2 = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Retard Roller").FirstOrDefault();
                            if (entConsumivelKit2 == null)
                            {
                                entConsumivelKit2 = new CONSUMIVEL_WEB();
                                entConsumivelKit2._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.5");
                                entConsumivelKit2._idConsumivel = 143;
                            }
                            entConsumivelKit2._Data = DateTime.Now;
                            int qtdpaginase0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.5"));
                            int paginaslaser0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.5"));
                            int fimpermitidolaser0 = Convert.ToInt32((paginaslaser0 * 100) / qtdpaginase0);
                            entConsumivelKit2._Qtde = fimpermitidolaser0.ToString();
                            if (!consumiveis.Contains(entConsumivelKit2))
                                consumiveis.Add(entConsumivelKit2);

                            CONSUMIVEL_WEB entConsumivelKit3 = consumiveis.Where(ct => ct._ChaveDeBusca == "Tray 1 Roller").FirstOrDefault();
                            if (entConsumivelKit3 == null)
                            {
                                entConsumivelKit3 = new CONSUMIVEL_WEB();
                                entConsumivelKit3._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.6");
                                entConsumivelKit3._idConsumivel = 144;
                            }
                            entConsumivelKit3._Data = DateTime.Now;
                            int qtdpaginase1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.6"));
                            int paginaslaser1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.6"));
                            int fimpermitidolaser1 = Convert.ToInt32((paginaslaser1 * 100) / qtdpaginase1);
                            entConsumivelKit3._Qtde = fimpermitidolaser1.ToString();
                            if (!consumiveis.Contains(entConsumivelKit3))
                                consumiveis.Add(entConsumivelKit3);

                            CONSUMIVEL_WEB entConsumivelKit4 = consumiveis.Where(ct => ct._ChaveDeBusca == "Tray 1 Retard Roller").FirstOrDefault();
                            if (entConsumivelKit4 == null)
                            {
                                entConsumivelKit4 = new CONSUMIVEL_WEB();
                                entConsumivelKit4._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.7");
                                entConsumivelKit4._idConsumivel = 145;
                            }
                            entConsumivelKit4._Data = DateTime.Now;
                            int qtdpaginase2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.7"));
                            int paginaslaser2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.7"));
                            int fimpermitidolaser2 = Convert.ToInt32((paginaslaser2 * 100) / qtdpaginase2);
                            entConsumivelKit4._Qtde = fimpermitidolaser2.ToString();
                            if (!consumiveis.Contains(entConsumivelKit4))
                                consumiveis.Add(entConsumivelKit4);
                        }
                        catch
                        {
                        }
                    }
                    else if (modelo.ToUpper().Contains("M5360"))
                    {
                        // M5360: one black toner from row 1. Its consumables use rows 3, 4, 7, 9,
                        // 8 and 2 under their own keys, including MP Holder Pad and Black Image
                        // Unit.
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.1");
                        string tonnerSerial1 = nivelstoner.Substring(nivelstoner.Length - 11);

                        TONER TonerPreto = new TONER();
                        TonerPreto.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        TonerPreto.TIPO_TONER_ID = 1;
                        TonerPreto.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        TonerPreto.TONER_SERIAL = tonnerSerial1;
                        try
                        {
                            int tonerRendimentoPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.1"));
                            TonerPreto.TONER_RENDIMENTO = tonerRendimentoPreto;
                        }
                        catch
                        {
                            TonerPreto.TONER_RENDIMENTO = null;
                        }
                        TonerPreto.TONER_GENUINO = true;

                        CONTADOR_TONER contadorTonerPreto = new CONTADOR_TONER();
                        try
                        {

                            int nivelstonerPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1"));

                            int tonerporc = nivelstonerPreto * 100;

                            int rendto = Convert.ToInt32(TonerPreto.TONER_RENDIMENTO == null ? null : (int?)(tonerporc / TonerPreto.TONER_RENDIMENTO));
                            int monoporcento = Convert.ToInt32(rendto);
                            contadorTonerPreto.CONTADOR_TONER_QTDE = monoporcento;
                            contadorTonerPreto.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                        }
                        catch { }
                        TonerPreto.CONTADOR_TONER.Add(contadorTonerPreto);
                        ret.Add(TonerPreto);
                        try
                        {

                            CONSUMIVEL_WEB entConsumivelFusor = consumiveis.Where(ct => ct._ChaveDeBusca == "Fuser").FirstOrDefault();
                            if (entConsumivelFusor == null)
                            {
                                entConsumivelFusor = new CONSUMIVEL_WEB();
                                entConsumivelFusor._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.3");
                                entConsumivelFusor._idConsumivel = 140;
                            }

                            entConsumivelFusor._Data = DateTime.Now;
                            int qtdpaginas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.3"));
                            int paginasimpressas = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3"));
                            int percentagem = Convert.ToInt32((paginasimpressas * 100) / qtdpaginas);
                            entConsumivelFusor._Qtde = percentagem.ToString();
                            if (!consumiveis.Contains(entConsumivelFusor))
                                consumiveis.Add(entConsumivelFusor);

                            CONSUMIVEL_WEB entConsumivelUni = consumiveis.Where(ct => ct._ChaveDeBusca == "Transfer Roller").FirstOrDefault();
                            if (entConsumivelUni == null)
                            {
                                entConsumivelUni = new CONSUMIVEL_WEB();
                                entConsumivelUni._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.4");
                                entConsumivelUni._idConsumivel = 141;
                            }
                            entConsumivelUni._Data = DateTime.Now;
                            int qtdpaginasl = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.4"));
                            int pagaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));
                            int fimpermitidol = Convert.ToInt32((pagaslaser * 100) / qtdpaginasl);
                            entConsumivelUni._Qtde = fimpermitidol.ToString();
                            if (!consumiveis.Contains(entConsumivelUni))
                                consumiveis.Add(entConsumivelUni);

                            CONSUMIVEL_WEB entConsumivelKit = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Roller").FirstOrDefault();
                            if (entConsumivelKit == null)
                            {
                                entConsumivelKit = new CONSUMIVEL_WEB();
                                entConsumivelKit._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.7");
                                entConsumivelKit._idConsumivel = 142;
                            }
                            entConsumivelKit._Data = DateTime.Now;
                            int qtdpaginase = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.7"));
                            int paginaslaser = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.7"));
                            int fimpermitidolaser = Convert.ToInt32((paginaslaser * 100) / qtdpaginase);
                            entConsumivelKit._Qtde = fimpermitidolaser.ToString();
                            if (!consumiveis.Contains(entConsumivelKit))
                                consumiveis.Add(entConsumivelKit);

                            CONSUMIVEL_WEB entConsumivelKit2 = consumiveis.Where(ct => ct._ChaveDeBusca == "MP Holder Pad").FirstOrDefault();
                            if (entConsumivelKit2 == null)
                            {
                                entConsumivelKit2 = new CONSUMIVEL_WEB();
                                entConsumivelKit2._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.9");
                                entConsumivelKit2._idConsumivel = 143;
                            }
                            entConsumivelKit2._Data = DateTime.Now;
                            int qtdpaginase0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.9"));
                            int paginaslaser0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.9"));
                            int fimpermitidolaser0 = Convert.ToInt32((paginaslaser0 * 100) / qtdpaginase0);
                            entConsumivelKit2._Qtde = fimpermitidolaser0.ToString();
                            if (!consumiveis.Contains(entConsumivelKit2))
                                consumiveis.Add(entConsumivelKit2);

                            CONSUMIVEL_WEB entConsumivelKit3 = consumiveis.Where(ct => ct._ChaveDeBusca == "Tray 1 Roller").FirstOrDefault();
                            if (entConsumivelKit3 == null)
                            {
                                entConsumivelKit3 = new CONSUMIVEL_WEB();
                                entConsumivelKit3._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.8");
                                entConsumivelKit3._idConsumivel = 144;
                            }
                            entConsumivelKit3._Data = DateTime.Now;
                            int qtdpaginase1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.8"));
                            int paginaslaser1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.8"));
                            int fimpermitidolaser1 = Convert.ToInt32((paginaslaser1 * 100) / qtdpaginase1);
                            entConsumivelKit3._Qtde = fimpermitidolaser1.ToString();
                            if (!consumiveis.Contains(entConsumivelKit3))
                                consumiveis.Add(entConsumivelKit3);

                            CONSUMIVEL_WEB entConsumivelKit4 = consumiveis.Where(ct => ct._ChaveDeBusca == "Black Image Unit").FirstOrDefault();
                            if (entConsumivelKit4 == null)
                            {
                                entConsumivelKit4 = new CONSUMIVEL_WEB();
                                entConsumivelKit4._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                                entConsumivelKit4._idConsumivel = 145;
                            }
                            entConsumivelKit4._Data = DateTime.Now;
                            int qtdpaginase2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            int paginaslaser2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int fimpermitidolaser2 = Convert.ToInt32((paginaslaser2 * 100) / qtdpaginase2);
                            entConsumivelKit4._Qtde = fimpermitidolaser2.ToString();
                            if (!consumiveis.Contains(entConsumivelKit4))
                                consumiveis.Add(entConsumivelKit4);
                        }
                        catch
                        {
                        }
                    }
                    else
                    { 
                        int contadorpg = 0;
                        Encoding GB2312 = Encoding.GetEncoding(1252);

                        //Bilhetando via http
                        try
                        {
                            // Other Samsung models: one status page is fetched, and its text must
                            // contain Restante: exactly once. Zero or several matches add nothing.
                            HttpWebRequest pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/sws/index.html");
                            HttpWebResponse pageResponse = (HttpWebResponse)(pageRequest.GetResponse());

                            Encoding GB2312Status = Encoding.GetEncoding(1252);
                            StreamReader sr = new StreamReader(pageResponse.GetResponseStream(), GB2312);

                            string pagina = sr.ReadToEnd();
                            pageResponse.Close();
                            pagina = pagina.Replace("&nbsp;", " ");

                            if (!string.IsNullOrEmpty(pagina))
                            {
                                Regex regex = new Regex("Restante:", RegexOptions.IgnoreCase);
                                MatchCollection mc = regex.Matches(pagina);

                                if (mc.Count == 1)
                                {

                                    int ind = pagina.IndexOf(mc[0].Value);
                                    string temp = pagina.Substring(ind);

                                    // temp already starts at the match, so IndexOf returns 0 and
                                    // the slice is the first 500 characters. A shorter tail
                                    // throws, and the swallowed exception leaves ret empty.
                                    string valort = temp.Substring(temp.IndexOf(mc[0].Value), 500);

                                    string[] capTemp = valort.Split(',');
                                    string monoStatus;

                                    // Field 2 of the comma-split slice is parsed as the level. At
                                    // least three fields are needed.
                                    monoStatus = BuscarNivelTonnerMonoXerox(capTemp[2]).Replace(" ", "").Replace("%", "");
                                    string nivelstonerMonoSerial = BuscarSerialTonner(valort).Replace("=", "").Replace(" ", "");

                                    short monoporcento = 0;
                                    // OK maps to 100. Any other text must parse as Int16, or the
                                    // swallowed exception leaves the list empty.
                                    if (monoStatus == "OK")
                                        monoporcento = 100;
                                    else
                                        monoporcento = Convert.ToInt16(monoStatus);

                                    TONER entToner = new TONER();
                                    entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                    entToner.TIPO_TONER_ID = 1;
                                    entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                    entToner.TONER_SERIAL = "";

                                    CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                    entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                    entContadorToner.TONER = entToner;
                                    entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                    entToner.CONTADOR_TONER.Add(entContadorToner);

                                    ret.Add(entToner);
                                }
                            }

                        }
                        catch { }
                    }
                    // Samsung returns the list here. In the model-specific branches the toners
                    // were already added before any consumable failure.
                    return ret;
                }
                else if (modelo.ToUpper().Contains("HP "))
                {
                    int contadorpg = 0;
                    string Serial;

                    // The HP branch is chosen by the text "HP " with a trailing space, so a model
                    // string that ends right after HP does not reach it.
                    List<TONER> ret = new List<TONER>();
                    Encoding GB2312 = Encoding.GetEncoding(1252);

                    try
                    {
                        HttpWebRequest pageRequest;
                        HttpWebResponse pageResponse;

                        // Re-reads a model description over SNMP and picks the page layout from
                        // it, not from modelo. A null reply throws and leaves the list empty
                        // through the branch-wide catch.
                        string modeloParse = ObterDadosSNMP(ip, ".1.3.6.1.2.1.25.3.2.1.3.1");
                        if (modeloParse.ToUpper().Contains("3525"))
                        {
                            try
                            {
                                string capBlackSerial = string.Empty;
                                string capCianSerial = string.Empty;
                                string capMagentaSerial = string.Empty;
                                string capAmarelSerial = string.Empty;
                                int capBlackPorcentagem = 0;
                                int capCianPorcentagem = 0;
                                int capMagentaPorcentagem = 0;
                                int capAmarelPorcentagem = 0;
                                // ObterTonerHPHttp3525 fills the four serial and percentage pairs
                                // by reference. Any pair it does not set keeps its empty or zero
                                // initial value. The toners below are built from those values
                                // inside one try.
                                ObterTonerHPHttp3525(ip, ref capBlackSerial, ref capBlackPorcentagem, ref capCianSerial,
                                    ref capCianPorcentagem, ref capAmarelSerial, ref capAmarelPorcentagem, ref capMagentaSerial, ref capMagentaPorcentagem);

                                TONER entTonerPreto = new TONER();
                                entTonerPreto.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                entTonerPreto.TIPO_TONER_ID = 1;
                                entTonerPreto.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                entTonerPreto.TONER_SERIAL = capBlackSerial;

                                CONTADOR_TONER entContadorTonerPreto = new CONTADOR_TONER();
                                entContadorTonerPreto.CONTADOR_TONER_QTDE = capBlackPorcentagem;
                                entContadorTonerPreto.TONER = entTonerPreto;
                                entContadorTonerPreto.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                entTonerPreto.CONTADOR_TONER.Add(entContadorTonerPreto);

                                ret.Add(entTonerPreto);

                                TONER entTonerCiano = new TONER();
                                entTonerCiano.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                entTonerCiano.TIPO_TONER_ID = 2;
                                entTonerCiano.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                                entTonerCiano.TONER_SERIAL = capCianSerial;

                                CONTADOR_TONER entContadorTonerCiano = new CONTADOR_TONER();
                                entContadorTonerCiano.CONTADOR_TONER_QTDE = capCianPorcentagem;
                                entContadorTonerCiano.TONER = entTonerCiano;
                                entContadorTonerCiano.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                entTonerCiano.CONTADOR_TONER.Add(entContadorTonerCiano);

                                ret.Add(entTonerCiano);

                                TONER entTonerAmarelo = new TONER();
                                entTonerAmarelo.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                entTonerAmarelo.TIPO_TONER_ID = 4;
                                entTonerAmarelo.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                                entTonerAmarelo.TONER_SERIAL = capAmarelSerial;

                                CONTADOR_TONER entContadorTonerAmarel = new CONTADOR_TONER();
                                entContadorTonerAmarel.CONTADOR_TONER_QTDE = capAmarelPorcentagem;
                                entContadorTonerAmarel.TONER = entTonerAmarelo;
                                entContadorTonerAmarel.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;
                                entTonerAmarelo.CONTADOR_TONER.Add(entContadorTonerAmarel);

                                ret.Add(entTonerAmarelo);
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            try
                            {
                                // Three supply page URLs are tried in order. The third request has
                                // no guard of its own. If all three fail, the exception leaves
                                // this whole try, the catch at the end of the branch swallows it,
                                // none of the SNMP steps below run, and the list comes back empty.
                                pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/hp/device/this.LCDispatcher?nav=hp.Supplies");
                                pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                            }
                            catch
                            {
                                try
                                {
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/info_suppliesStatus.html?tab=Home&menu=SupplyStatus");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }
                                catch
                                {
                                    pageRequest = (HttpWebRequest)WebRequest.Create("http://" + ip + "/hp/device/supply_status.htm");
                                    pageResponse = (HttpWebResponse)(pageRequest.GetResponse());
                                }
                            }

                            Encoding GB2312Status = Encoding.GetEncoding(1252);
                            StreamReader sr = new StreamReader(pageResponse.GetResponseStream(), GB2312);

                            string pagina = sr.ReadToEnd();
                            pageResponse.Close();
                            pagina = pagina.Replace("&nbsp;", " ");

                            if (!string.IsNullOrEmpty(pagina))
                            {
                                Regex regex = new Regex("Cartucho Preto", RegexOptions.IgnoreCase);
                                MatchCollection mc = regex.Matches(pagina);

                                // Cartucho Preto must appear exactly once. The next 3500
                                // characters are parsed, and a shorter tail throws to the same
                                // branch-wide catch, which again skips the SNMP steps.
                                if (mc.Count == 1)
                                {
                                    int ind = pagina.IndexOf(mc[0].Value);
                                    string temp = pagina.Substring(ind);
                                    string temp2 = temp.Substring(0, 3500);

                                    string monoStatus = BuscarNivelTonnerPorcentagem(temp2).Replace(" ", "");
                                    Serial = BuscarSerialTonner(temp2).Replace("=", "").Replace(" ", "");
                                    // Serials shorter than five characters after trimming are
                                    // parsed again with BuscarSerialTonnerHPP2055.
                                    if (Serial.Trim().Length < 5)
                                        Serial = BuscarSerialTonnerHPP2055(temp2).Replace(" ", "");

                                    short monoporcento = 0;
                                    // OK maps to 100. Any other text must parse as Int16, or the
                                    // branch-wide catch ends the HP branch.
                                    if (monoStatus == "OK")
                                        monoporcento = 100;
                                    else
                                        monoporcento = Convert.ToInt16(monoStatus);

                                    TONER entToner = new TONER();
                                    entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                    entToner.TIPO_TONER_ID = 1;
                                    entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                    entToner.TONER_SERIAL = "";

                                    CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                    entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                                    entContadorToner.TONER = entToner;
                                    entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                    entToner.CONTADOR_TONER.Add(entContadorToner);

                                    ret.Add(entToner);
                                }
                            }
                        }

                        // SNMP fallback for black from row 1 of column 9, used only when the page
                        // steps produced nothing.
                        if (ret.Count == 0)
                        {
                            try
                            {
                                string nivelstonerMono = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1");

                                TONER entToner = new TONER();
                                entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                entToner.TIPO_TONER_ID = 1;
                                entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                entToner.TONER_SERIAL = "";

                                if (nivelstonerMono == "-100")
                                    nivelstonerMono = "10"; //Valor menor ou igual a 10 %

                                CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerMono);
                                entContadorToner.TONER = entToner;
                                entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                entToner.CONTADOR_TONER.Add(entContadorToner);

                                ret.Add(entToner);
                            }
                            catch
                            {
                            }
                        }

                        // Cyan, magenta and yellow are then read from rows 2, 3 and 4 for every HP
                        // device, each in its own try. A row whose reply does not parse as an
                        // integer is left out. These replies skip the -100 substitution that black
                        // gets.
                        try
                        {
                            string nivelstonerCiano = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 2;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                            entToner.TONER_SERIAL = "";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerCiano);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);

                        }
                        catch
                        {
                        }

                        try
                        {

                            string nivelstonerMagenta = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 3;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                            entToner.TONER_SERIAL = "";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerMagenta);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);

                        }
                        catch
                        {
                        }

                        try
                        {

                            string nivelstonerAmarelo = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 4;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                            entToner.TONER_SERIAL = "";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerAmarelo);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        // Last resort when nothing at all was added: ObterTonerHPHttp returns the
                        // black level and writes the serial into nivelstonerDeskJ through the ref
                        // argument.
                        if (ret.Count == 0)
                        {
                            try
                            {
                                string nivelstonerDeskJ = "";

                                //Tenta bilhetar o serial e o nivel do toner usando acesso HTTP
                                int nivelstonerMono = ObterTonerHPHttp(ip, ref nivelstonerDeskJ);

                                TONER entToner = new TONER();
                                entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                                entToner.TIPO_TONER_ID = 1;
                                entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                                entToner.TONER_SERIAL = nivelstonerDeskJ;

                                CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                                entContadorToner.CONTADOR_TONER_QTDE = nivelstonerMono;
                                entContadorToner.TONER = entToner;
                                entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                                entToner.CONTADOR_TONER.Add(entContadorToner);

                                ret.Add(entToner);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // The exception variable in the catch above is unused; the HP branch returns
                    // whatever was gathered, never null.
                    return ret;
                }
                else if (modelo.ToUpper().Contains("RICOH"))
                {
                    // Ricoh reads four levels from column 5 of a vendor table, rows 1 to 4, each
                    // in its own try. The values are stored as the device reports them, without
                    // scaling.
                    List<TONER> ret = new List<TONER>();

                    try
                    {

                        string nivelstonerMono = ObterDadosSNMP(ip, ".1.3.6.1.4.1.367.3.2.1.2.24.1.1.5.1");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 1;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        entToner.TONER_SERIAL = "";

                        if (nivelstonerMono == "-100")
                            nivelstonerMono = "10"; //Valor menor ou igual a 10 %

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerMono);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }

                    // Cyan, magenta and yellow use rows 2 to 4. A reply that does not parse as an
                    // integer drops that color, because only black gets the -100 substitution.
                    try
                    {
                        string nivelstonerCiano = ObterDadosSNMP(ip, "1.3.6.1.4.1.367.3.2.1.2.24.1.1.5.2");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 2;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                        entToner.TONER_SERIAL = "";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerCiano);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);

                    }
                    catch
                    {
                    }

                    try
                    {

                        string nivelstonerMagenta = ObterDadosSNMP(ip, "1.3.6.1.4.1.367.3.2.1.2.24.1.1.5.3");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 3;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                        entToner.TONER_SERIAL = "";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerMagenta);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);

                    }
                    catch
                    {
                    }

                    try
                    {

                        string nivelstonerAmarelo = ObterDadosSNMP(ip, "1.3.6.1.4.1.367.3.2.1.2.24.1.1.5.4");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 4;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                        entToner.TONER_SERIAL = "";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstonerAmarelo);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);

                    }
                    catch
                    {
                    }

                    return ret;
                }
                else if (modelo.ToUpper().Contains("BROTHER"))
                {
                    // Brother figures come only from the HTTP helpers; no SNMP read is made in
                    // this branch.
                    List<TONER> ret = new List<TONER>();
                    string tonnerSerial1;
                    int monoporcento = 0;
                    int tonercian = 0, tonermagenta = 0, toneramarelo = 0, tonernegro = 0;

                    // 6800H and 8890 models return one mono level. J6935 and NC-380H fill four
                    // color levels through out parameters. All other models use the generic helper
                    // with the uppercase model text.
                    if (modelo.ToUpper().Contains("6800H") || modelo.ToUpper().Contains("8890"))
                        monoporcento = ObterTonerBrotherHttp8890(ip);
                    else if (modelo.ToUpper().Contains("J6935") || modelo.ToUpper().Contains("NC-380H"))
                    {
                        ObterTonerBrotherHttpColor(ip, out tonernegro, out tonercian, out tonermagenta, out toneramarelo);
                    }
                    else
                        monoporcento = ObterTonerBrotherHttp(ip, modelo.ToUpper());

                   
                    tonnerSerial1 = "";

                    // A positive cyan value marks the device as color, and all four readings are
                    // then stored doubled. Example: 35 becomes 70. Otherwise a single black toner
                    // is stored with monoporcento, even when that is 0.
                    if (tonercian > 0)
                    {
                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 1;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        entToner.TONER_SERIAL = tonnerSerial1;

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = tonernegro * 2; //ALTERADO PARA * 2
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);

                        TONER entToner2 = new TONER();
                        entToner2.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner2.TIPO_TONER_ID = 2;
                        entToner2.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                        entToner2.TONER_SERIAL = tonnerSerial1;

                        CONTADOR_TONER entContadorToner2 = new CONTADOR_TONER();
                        entContadorToner2.CONTADOR_TONER_QTDE = tonercian * 2;//ALTERADO PARA * 2
                        entContadorToner2.TONER = entToner2;
                        entContadorToner2.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner2.CONTADOR_TONER.Add(entContadorToner2);

                        ret.Add(entToner2);

                        TONER entToner4 = new TONER();
                        entToner4.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner4.TIPO_TONER_ID = 3;
                        entToner4.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                        entToner4.TONER_SERIAL = tonnerSerial1;

                        CONTADOR_TONER entContadorToner4 = new CONTADOR_TONER();
                        entContadorToner4.CONTADOR_TONER_QTDE = tonermagenta * 2; //ALTERADO PARA * 2
                        entContadorToner4.TONER = entToner4;
                        entContadorToner4.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner4.CONTADOR_TONER.Add(entContadorToner4);

                        ret.Add(entToner4);

                        TONER entToner3 = new TONER();
                        entToner3.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner3.TIPO_TONER_ID = 4;
                        entToner3.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                        entToner3.TONER_SERIAL = tonnerSerial1;

                        CONTADOR_TONER entContadorToner3 = new CONTADOR_TONER();
                        entContadorToner3.CONTADOR_TONER_QTDE = toneramarelo * 2; //ALTERADO PARA * 2
                        entContadorToner3.TONER = entToner3;
                        entContadorToner3.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner3.CONTADOR_TONER.Add(entContadorToner3);

                        ret.Add(entToner3);
                    }
                    else {

                        // Mono path: one black toner whose quantity is the helper result, stored
                        // unscaled.
                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 1;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        entToner.TONER_SERIAL = tonnerSerial1;

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = monoporcento;
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }

                    // The five kit values default to 0 and are filled by reference from the device
                    // pages.
                    int kitDrumHL = 0; int kitFuserHL = 0; int kitLaserHL = 0; int kitRolosHL = 0; int kitRoloHL = 0;

                    ObterConsumiveisBrotherHttp(modelo, ip, ref kitDrumHL, ref kitFuserHL, ref kitLaserHL, ref kitRolosHL, ref kitRoloHL);

                    // Entries are matched by exact, case-sensitive key. A matched entry gets its
                    // kit value as text and an empty serial; other entries are left untouched. No
                    // entries are added here.
                    foreach (CONSUMIVEL_WEB entConsu in consumiveis)
                    {
                        try
                        {
                            if (entConsu._ChaveDeBusca == "DrumUnit")
                            {
                                entConsu._Data = DateTime.Now;
                                entConsu._Qtde = kitDrumHL.ToString();
                                entConsu._serial = "";
                            }
                            else if (entConsu._ChaveDeBusca == "FuserUnit")
                            {
                                entConsu._Data = DateTime.Now;
                                entConsu._Qtde = kitFuserHL.ToString();
                                entConsu._serial = "";
                            }
                            else if (entConsu._ChaveDeBusca == "LaserUnit")
                            {
                                entConsu._Data = DateTime.Now;
                                entConsu._Qtde = kitLaserHL.ToString();
                                entConsu._serial = "";
                            }
                            else if (entConsu._ChaveDeBusca == "PaperFeedingKitMP")
                            {
                                entConsu._Data = DateTime.Now;
                                entConsu._Qtde = kitRolosHL.ToString();
                                entConsu._serial = "";
                            }
                            else if (entConsu._ChaveDeBusca == "PaperFeedingKit1")
                            {
                                entConsu._Data = DateTime.Now;
                                entConsu._Qtde = kitRoloHL.ToString();
                                entConsu._serial = "";
                            }
                        }
                        catch
                        {
                        }
                    }

                    return ret;
                }
                else if (modelo.ToUpper().Contains("EPSON"))
                {
                    List<TONER> ret = new List<TONER>();
                    try
                    {
                        // Epson reads rows 1 to 4 of column 9 as black, cyan, magenta and yellow,
                        // each in its own try, so one failing color does not stop the others.
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 1;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        entToner.TONER_SERIAL = "";

                        // Every Epson row applies the same -100 substitution before parsing; other
                        // non-numeric replies drop that color.
                        if (nivelstoner == "-100")
                            nivelstoner = "10";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstoner);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }

                    try
                    {
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 2;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                        entToner.TONER_SERIAL = "";

                        if (nivelstoner == "-100")
                            nivelstoner = "10";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstoner);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }

                    try
                    {
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3");
                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 3;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                        entToner.TONER_SERIAL = "";

                        if (nivelstoner == "-100")
                            nivelstoner = "10";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstoner);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }

                    try
                    {
                        string nivelstoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4");
                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 4;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                        entToner.TONER_SERIAL = "";

                        if (nivelstoner == "-100")
                            nivelstoner = "10";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivelstoner);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }
                    return ret;
                }
                else if (modelo.ToUpper().Contains("OKI"))
                {
                    //Bilhetara os toners capturados por snmp

                    List<TONER> ret = new List<TONER>();
                    try
                    {
                        // OKI: black comes from row 1 of column 9 and is attempted for every OKI
                        // device.
                        string nivesltoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1");

                        TONER entToner = new TONER();
                        entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                        entToner.TIPO_TONER_ID = 1;
                        entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                        entToner.TONER_SERIAL = "";

                        if (nivesltoner == "-100")
                            nivesltoner = "10";

                        CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                        entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivesltoner);
                        entContadorToner.TONER = entToner;
                        entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                        entToner.CONTADOR_TONER.Add(entContadorToner);

                        ret.Add(entToner);
                    }
                    catch
                    {
                    }
                    // Color handling runs when the caller passes color or the model contains 6405
                    // or 8473. It adds rows 2 to 4 as cyan, magenta and yellow, and refreshes the
                    // drum, belt and fuser entries from rows 5 to 10.
                    if (color || modelo.ToUpper().Contains("6405") || modelo.ToUpper().Contains("8473"))
                    {
                        try
                        {
                            string nivesltoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 2;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                            entToner.TONER_SERIAL = "";

                            if (nivesltoner == "-100")
                                nivesltoner = "10";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivesltoner);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        try
                        {
                            string nivesltoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 3;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                            entToner.TONER_SERIAL = "";

                            if (nivesltoner == "-100")
                                nivesltoner = "10";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivesltoner);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        try
                        {
                            string nivesltoner = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4");

                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 4;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                            entToner.TONER_SERIAL = "";

                            if (nivesltoner == "-100")
                                nivesltoner = "10";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = Convert.ToInt32(nivesltoner);
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        try
                        { //Bilhetagem de percentagem e status do Drum

                            // Each drum, belt and fuser entry has its own try, so one failing row
                            // does not stop the others. A missing entry is created with the
                            // device's description as its key and a fixed id, then appended.
                            CONSUMIVEL_WEB entConsumivelPreto = consumiveis.Where(ct => ct._ChaveDeBusca == "Black Image Drum Unit").FirstOrDefault();
                            if (entConsumivelPreto == null)
                            {
                                entConsumivelPreto = new CONSUMIVEL_WEB();
                                entConsumivelPreto._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.5");
                                entConsumivelPreto._idConsumivel = 624;
                            }
                            entConsumivelPreto._Data = DateTime.Now;
                            int qtpag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.5")); //Qtd paginas que drum cilindro é alcançado
                            int qtppag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.5"));
                            // Drum percentage is column 9 * 100 / column 8. Example: 6000 of 20000
                            // gives 30. A zero capacity throws, and the entry is left as it was.
                            int fimpe = Convert.ToInt32((qtppag * 100) / qtpag);
                            entConsumivelPreto._Qtde = fimpe.ToString();
                            if (!consumiveis.Contains(entConsumivelPreto))
                                consumiveis.Add(entConsumivelPreto);
                        }
                        catch
                        {
                        }

                        try
                        { //Bilhetagem de percentagem e status do Drum

                            CONSUMIVEL_WEB entConsumivelCiano = consumiveis.Where(ct => ct._ChaveDeBusca == "Cyan Image Drum Unit").FirstOrDefault();
                            if (entConsumivelCiano == null)
                            {
                                entConsumivelCiano = new CONSUMIVEL_WEB();
                                entConsumivelCiano._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.6");
                                entConsumivelCiano._idConsumivel = 625;
                            }
                            entConsumivelCiano._Data = DateTime.Now;
                            int qtpag0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.6"));
                            int qtppag0 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.6"));
                            int fimpe0 = Convert.ToInt32((qtppag0 * 100) / qtpag0);
                            entConsumivelCiano._Qtde = fimpe0.ToString();
                            if (!consumiveis.Contains(entConsumivelCiano))
                                consumiveis.Add(entConsumivelCiano);
                        }
                        catch
                        {
                        }

                        try
                        {//Bilhetagem de percentagem e status do Drum


                            CONSUMIVEL_WEB entConsumivelMagenta = consumiveis.Where(ct => ct._ChaveDeBusca == "Magenta Image Drum Unit").FirstOrDefault();
                            if (entConsumivelMagenta == null)
                            {
                                entConsumivelMagenta = new CONSUMIVEL_WEB();
                                entConsumivelMagenta._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.7");
                                entConsumivelMagenta._idConsumivel = 626;
                            }
                            entConsumivelMagenta._Data = DateTime.Now;
                            int qtpag1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.7"));
                            int qtppag1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.7"));
                            int fimpe1 = Convert.ToInt32((qtppag1 * 100) / qtpag1);
                            entConsumivelMagenta._Qtde = fimpe1.ToString();
                            if (!consumiveis.Contains(entConsumivelMagenta))
                                consumiveis.Add(entConsumivelMagenta);
                        }
                        catch
                        {
                        }

                        try
                        {//Bilhetagem de percentagem e status do Drum

                            CONSUMIVEL_WEB entConsumivelAmarelo = consumiveis.Where(ct => ct._ChaveDeBusca == "Yellow Image Drum Unit").FirstOrDefault();
                            if (entConsumivelAmarelo == null)
                            {
                                entConsumivelAmarelo = new CONSUMIVEL_WEB();
                                entConsumivelAmarelo._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.8");
                                entConsumivelAmarelo._idConsumivel = 629;
                            }
                            entConsumivelAmarelo._Data = DateTime.Now;
                            int qtpag2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.8"));
                            int qtppag2 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.8"));
                            int fimpe2 = Convert.ToInt32((qtppag2 * 100) / qtpag2);
                            entConsumivelAmarelo._Qtde = fimpe2.ToString();
                            if (!consumiveis.Contains(entConsumivelAmarelo))
                                consumiveis.Add(entConsumivelAmarelo);
                        }
                        catch
                        {
                        }

                        try
                        {//Bilhetagem de percentagem e status Belt

                            CONSUMIVEL_WEB entConsumivelBelt = consumiveis.Where(ct => ct._ChaveDeBusca == "Belt Unit").FirstOrDefault();
                            if (entConsumivelBelt == null)
                            {
                                entConsumivelBelt = new CONSUMIVEL_WEB();
                                entConsumivelBelt._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.9");
                                entConsumivelBelt._idConsumivel = 627;
                            }
                            entConsumivelBelt._Data = DateTime.Now;
                            int bpag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.9"));
                            // Belt and fuser percentages use the consumed amount instead:
                            // (capacity - level) * 100 / capacity. Example: capacity 60000 and
                            // level 15000 give 45000 * 100 / 60000 = 75.
                            int pag1 = bpag - Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.9"));
                            int bel = Convert.ToInt32((pag1 * 100) / bpag);
                            entConsumivelBelt._Qtde = bel.ToString();
                            if (!consumiveis.Contains(entConsumivelBelt))
                                consumiveis.Add(entConsumivelBelt);
                        }
                        catch
                        {
                        }
                        try
                        {//Bilhetagem de percentagem e status do Fuser

                            CONSUMIVEL_WEB entConsumivelFuser = consumiveis.Where(ct => ct._ChaveDeBusca == "Fuser Unit").FirstOrDefault();
                            if (entConsumivelFuser == null)
                            {
                                entConsumivelFuser = new CONSUMIVEL_WEB();
                                entConsumivelFuser._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.10");
                                entConsumivelFuser._idConsumivel = 628;
                            }
                            entConsumivelFuser._Data = DateTime.Now;
                            int bpag1 = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.10"));
                            int spag1 = bpag1 - Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.10"));
                            int beli = Convert.ToInt32((spag1 * 100) / bpag1);
                            entConsumivelFuser._Qtde = beli.ToString();
                            if (!consumiveis.Contains(entConsumivelFuser))
                                consumiveis.Add(entConsumivelFuser);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Mono OKI devices refresh only the black drum entry, reading row 2 where
                        // color devices use row 5.
                        try
                        { //Bilhetagem de percentagem e status do Drum

                            CONSUMIVEL_WEB entConsumivelPreto = consumiveis.Where(ct => ct._ChaveDeBusca == "Black Image Drum Unit").FirstOrDefault();
                            if (entConsumivelPreto == null)
                            {
                                entConsumivelPreto = new CONSUMIVEL_WEB();
                                entConsumivelPreto._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                                entConsumivelPreto._idConsumivel = 624;
                            }
                            entConsumivelPreto._Data = DateTime.Now;
                            int qtpag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2")); //Qtd paginas que drum cilindro é alcançado
                            int qtppag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int fimpe = Convert.ToInt32((qtppag * 100) / qtpag);
                            entConsumivelPreto._Qtde = fimpe.ToString();
                            if (!consumiveis.Contains(entConsumivelPreto))
                                consumiveis.Add(entConsumivelPreto);
                        }
                        catch
                        {
                        }
                    }
                    return ret;
                }
                else if (modelo.ToUpper().Contains("KYOCERA"))
                {
                    List<TONER> ret = new List<TONER>();
                    // Kyocera: a positive level in row 4 marks the device as color. A failed or
                    // non-numeric read leaves it treated as mono.
                    bool mono = true;
                    try
                    {
                        int temp = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));
                        if (temp > 0)
                            mono = false;
                    }
                    catch { }

                    if (mono)
                    {
                        try
                        {
                            // Mono: black percentage is the row 1 level * 100 / the row 1
                            // capacity. Example: 3600 of 7200 gives 50. A zero capacity throws and
                            // no toner is added.
                            int nivelPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.1"));
                            int nivelPresente = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1"));
                            int porcem = Convert.ToInt32((nivelPresente * 100) / nivelPreto);
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 1;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                            entToner.TONER_SERIAL = "";

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = porcem;
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        try
                        {

                            // The Waste entry is refreshed from row 2. When absent it is created
                            // with a fixed id and appended.
                            CONSUMIVEL_WEB entConsumivelPreto = consumiveis.Where(ct => ct._ChaveDeBusca == "Waste").FirstOrDefault();
                            if (entConsumivelPreto == null)
                            {
                                entConsumivelPreto = new CONSUMIVEL_WEB();
                                entConsumivelPreto._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                                entConsumivelPreto._idConsumivel = 624;
                            }
                            entConsumivelPreto._Data = DateTime.Now;
                            int qtpag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            int qtppag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int fimpe = Convert.ToInt32((qtppag * 100) / qtpag);
                            entConsumivelPreto._Qtde = fimpe.ToString();
                            if (!consumiveis.Contains(entConsumivelPreto))
                                consumiveis.Add(entConsumivelPreto);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            // Color devices take black from row 4, and cyan, magenta and yellow
                            // from rows 1, 2 and 3, each in its own try. TONER_PAGINAS is set to
                            // the row's column 8 value.
                            int nivelPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.4"));
                            int nivelPresente = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.4"));
                            int porcem = Convert.ToInt32((nivelPresente * 100) / nivelPreto);
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 1;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 1, TIPO_TONER_DESCRICAO = "Preto" };
                            entToner.TONER_SERIAL = "";
                            entToner.TONER_PAGINAS = nivelPreto;

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = porcem;
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);
                        }
                        catch
                        {
                        }

                        try
                        {
                            int nivelPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.1"));
                            int nivelPresente = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.1"));
                            int porcem = Convert.ToInt32((nivelPresente * 100) / nivelPreto);
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 1;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 2, TIPO_TONER_DESCRICAO = "Ciano" };
                            entToner.TONER_SERIAL = "";
                            entToner.TONER_PAGINAS = nivelPreto;

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = porcem;
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);

                        }
                        catch
                        {
                        }

                        try
                        {
                            int nivelPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            int nivelPresente = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int porcem = Convert.ToInt32((nivelPresente * 100) / nivelPreto);
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 1;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 3, TIPO_TONER_DESCRICAO = "Magenta" };
                            entToner.TONER_SERIAL = "";
                            entToner.TONER_PAGINAS = nivelPreto;

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = porcem;
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);

                        }
                        catch
                        {
                        }

                        try
                        {
                            int nivelPreto = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.3"));
                            int nivelPresente = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.3"));
                            int porcem = Convert.ToInt32((nivelPresente * 100) / nivelPreto);
                            TONER entToner = new TONER();
                            entToner.CONTADOR_TONER = new List<CONTADOR_TONER>();
                            entToner.TIPO_TONER_ID = 1;
                            entToner.TIPO_TONER = new TIPO_TONER() { TIPO_TONER_ID = 4, TIPO_TONER_DESCRICAO = "Amarelo" };
                            entToner.TONER_SERIAL = "";
                            entToner.TONER_PAGINAS = nivelPreto;

                            CONTADOR_TONER entContadorToner = new CONTADOR_TONER();
                            entContadorToner.CONTADOR_TONER_QTDE = porcem;
                            entContadorToner.TONER = entToner;
                            entContadorToner.CONTADOR_TONER_DATA_LEITURA = DateTime.Now;

                            entToner.CONTADOR_TONER.Add(entContadorToner);

                            ret.Add(entToner);

                        }
                        catch
                        {
                        }

                        try
                        {

                            CONSUMIVEL_WEB entConsumivelPreto = consumiveis.Where(ct => ct._ChaveDeBusca == "Waste").FirstOrDefault();
                            if (entConsumivelPreto == null)
                            {
                                entConsumivelPreto = new CONSUMIVEL_WEB();
                                entConsumivelPreto._ChaveDeBusca = ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.6.1.2");
                                entConsumivelPreto._idConsumivel = 624;
                            }
                            entConsumivelPreto._Data = DateTime.Now;
                            int qtpag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.8.1.2"));
                            int qtppag = Convert.ToInt32(ObterDadosSNMP(ip, ".1.3.6.1.2.1.43.11.1.1.9.1.2"));
                            int fimpe = Convert.ToInt32((qtppag * 100) / qtpag);
                            entConsumivelPreto._Qtde = fimpe.ToString();
                            if (!consumiveis.Contains(entConsumivelPreto))
                                consumiveis.Add(entConsumivelPreto);
                        }
                        catch
                        {
                        }
                    }
                    // Kyocera returns the list even when every read failed.
                    return ret;
                }
            }
                
            catch
            {
            }
            // Reached when no brand test matched, or when an exception escaped one of the branches
            // into the outer catch.
            return null; 
        }
    }
}
