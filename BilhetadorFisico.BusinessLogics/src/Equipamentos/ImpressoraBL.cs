/*
 * Fetches printer lists and quota verdicts from a remote SOAP connector service and turns the
 * replies into local IMPRESSORA entities. Every method creates its own client in a using block,
 * may redirect its endpoint to an address read from the "Endereco" app setting, makes one remote
 * call and disposes the client, so no state is shared between calls. The list methods copy each
 * returned item field by field into a new entity and, on any exception, still return the list with
 * whatever entries were added before the failure. The quota methods return the service's boolean,
 * or false after sending the exception details through LogBL.
 */
using BilhetadorFisico.BusinessLogics.LORNEVIKConector;
using BilhetadorFisico.Entities.Equipamentos;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;

namespace BilhetadorFisico.BusinessLogics.Equipamentos
{
    /// <summary>
    /// Classe de negocio para impressora
    /// </summary>
    public class ImpressoraBL
    {
        #region LeituraBD

        /// <summary>
        /// Obtém a lista de impressoras a partir do serviço
        /// </summary>
        public List<IMPRESSORA> ObterListaDeImpressorasDoArquivo(string xmlPath, int bilhetadorId, out string erro)
        {
            // Starts empty so callers can treat an empty string as success; it is only filled in
            // the catch block.
            erro = string.Empty;
            List<IMPRESSORA> listaDeImpressoras = new List<IMPRESSORA>();

            try
            {
                // The client lives only for this call and is disposed when the using block ends,
                // including when an exception escapes it.
                using (var lorneVikConector = new LORNEVIKConectorSoapClient())
                {
                    // When the setting is missing or empty, the endpoint is left as the client's
                    // own configuration defines it.
                    var url = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (url.ToUpper().Contains("HTTP"))
                            url = url + "/moabconector/moabconector.asmx";
                        else
                            url = "http://" + url + "/moabconector/moabconector.asmx";

                        // Must run before the remote call, since the call goes to whatever address
                        // the endpoint holds at that moment.
                        lorneVikConector.Endpoint.Address = new EndpointAddress(url);
                    }

                    // A null reply leaves the list empty rather than raising an error.
                    var result = lorneVikConector.ListarImpressoras(bilhetadorId);
                    if (result != null)
                    {
                        var impressorasResult = result;

                        foreach (var item in impressorasResult)
                        {
                            var tempImpressora = new IMPRESSORA();
                            tempImpressora.impressora_IP = item._impressora_IP;
                            tempImpressora.impressora_color = item._impressora_color;
                            tempImpressora.impressora_serial = item._impressora_serial;
                            // Consumables are copied only when the service sent them; otherwise
                            // consumiveis keeps whatever value a new IMPRESSORA starts with.
                            if (item._consumiveis != null)
                            {
                                var tempConsumiveis = new List<BilhetadorFisico.Entities.Equipamentos.CONSUMIVEL_WEB>();
                                // Each consumable keeps only its id and search key; the result is
                                // a new list of local entities, not the service's objects.
                                foreach (var web in item._consumiveis)
                                {
                                    tempConsumiveis.Add(new BilhetadorFisico.Entities.Equipamentos.CONSUMIVEL_WEB()
                                                    {
                                                        _idConsumivel = web._idConsumivel,
                                                        _ChaveDeBusca = web._ChaveDeBusca
                                                    });
                                }
                                tempImpressora.consumiveis = tempConsumiveis;
                            }
                            listaDeImpressoras.Add(tempImpressora);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The same text goes to the event log under the "BilhetadorUP" source and to the
                // out parameter, so the caller sees the cause without reading the log.
                EventLog.WriteEntry("BilhetadorUP", "Erro ao buscar informações das impressoras: " + ex.Message);
                erro = "Erro ao buscar informações das impressoras: " + ex.Message;
            }

            // After a failure partway through the loop, this list holds the printers mapped before
            // the exception.
            return listaDeImpressoras;
        }

        /// <summary>
        /// Same flow and mapping as the method above, except that it calls ListarTodasImpressoras
        /// and takes no file path.
        /// </summary>
        public List<IMPRESSORA> ObterListaDeImpressoras(int bilhetadorId, out string erro)
        {
            erro = string.Empty;
            List<IMPRESSORA> listaDeImpressoras = new List<IMPRESSORA>();

            try
            {
                using (var lorneVikConector = new LORNEVIKConectorSoapClient())
                {
                    var url = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (url.ToUpper().Contains("HTTP"))
                            url = url + "/moabconector/moabconector.asmx";
                        else
                            url = "http://" + url + "/moabconector/moabconector.asmx";

                        lorneVikConector.Endpoint.Address = new EndpointAddress(url);
                    }

                    // Only the remote operation differs from the previous method; the endpoint
                    // setup and the conversion that follows are the same.
                    var result = lorneVikConector.ListarTodasImpressoras(bilhetadorId);
                    if (result != null)
                    {
                        var impressorasResult = result;

                        foreach (var item in impressorasResult)
                        {
                            var tempImpressora = new IMPRESSORA();
                            tempImpressora.impressora_IP = item._impressora_IP;
                            tempImpressora.impressora_color = item._impressora_color;
                            tempImpressora.impressora_serial = item._impressora_serial;
                            if (item._consumiveis != null)
                            {
                                var tempConsumiveis = new List<BilhetadorFisico.Entities.Equipamentos.CONSUMIVEL_WEB>();
                                foreach (var web in item._consumiveis)
                                {
                                    tempConsumiveis.Add(new BilhetadorFisico.Entities.Equipamentos.CONSUMIVEL_WEB()
                                    {
                                        _idConsumivel = web._idConsumivel,
                                        _ChaveDeBusca = web._ChaveDeBusca
                                    });
                                }
                                tempImpressora.consumiveis = tempConsumiveis;
                            }
                            listaDeImpressoras.Add(tempImpressora);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("BilhetadorUP", "Erro ao buscar informações das impressoras: " + ex.Message);
                erro = "Erro ao buscar informações das impressoras: " + ex.Message;
            }

            return listaDeImpressoras;
        }

        /// <summary>
        /// Calls ListarImpressorasTonner and maps only IP, serial and color; consumables are not
        /// copied and no error text is returned to the caller.
        /// </summary>
        public List<IMPRESSORA> ObterListaDeImpressorasDoArquivoTonner(string xmlPath, int bilhetadorId)
        {
            List<IMPRESSORA> listaDeImpressoras = new List<IMPRESSORA>();

            try
            {
                using (var lorneVikConector = new LORNEVIKConectorSoapClient())
                {
                    var url = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (url.ToUpper().Contains("HTTP"))
                            url = url + "/moabconector/moabconector.asmx";
                        else
                            url = "http://" + url + "/moabconector/moabconector.asmx";

                        lorneVikConector.Endpoint.Address = new EndpointAddress(url);
                    }

                    // A null reply gives an empty list, exactly as in the other list methods.
                    var result = lorneVikConector.ListarImpressorasTonner(bilhetadorId);
                    if (result != null)
                    {
                        var impressorasResult = result;

                        foreach (var item in impressorasResult)
                        {
                            var tempImpressora = new IMPRESSORA();
                            tempImpressora.impressora_IP = item._impressora_IP;
                            tempImpressora.impressora_serial = item._impressora_serial;
                            tempImpressora.impressora_color = item._impressora_color;
                            listaDeImpressoras.Add(tempImpressora);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is written to the event log as an Error entry and is otherwise
                // invisible to the caller, who just gets the list as it stood.
                EventLog.WriteEntry("BilhetadorUp", "Erro ao buscar informações das impressoras: " + ex.Message, EventLogEntryType.Error);
            }

            return listaDeImpressoras;
        }

        /// <summary>
        /// Asks the service whether the given port of this bilhetador has passed its quota.
        /// </summary>
        public bool UltrapassouCota(int idBilhetador, string porta)
        {
            try
            {
                using (var lorneVikConector = new LORNEVIKConectorSoapClient())
                {
                    var url = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (url.ToUpper().Contains("HTTP"))
                            url = url + "/moabconector/moabconector.asmx";
                        else
                            url = "http://" + url + "/moabconector/moabconector.asmx";

                        lorneVikConector.Endpoint.Address = new EndpointAddress(url);
                    }

                    // Returning inside the using block still disposes the client after the
                    // service's answer is read.
                    return lorneVikConector.UltrapassouCota(idBilhetador, porta);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through LogBL with the message, inner exception and stack
                // trace, tagged "UltrapassouCota" and the application's base directory.
                var _log = new BilhetadorFisico.BusinessLogics.Server.LogBL();
                _log.EnviarLog(idBilhetador, "Evento UltrapassouCotaBL: \nMessage: " + ex.Message + "\nInnerException: " + ex.InnerException + "\nStackTrace: " + ex.StackTrace, "UltrapassouCota", AppDomain.CurrentDomain.BaseDirectory);
                // On any failure the answer is false, so a caller cannot tell a service error
                // apart from a quota that was not exceeded.
                return false;
            }
        }

        /// <summary>
        /// Same flow as UltrapassouCota, but the quota is checked for a user name instead of a
        /// port.
        /// </summary>
        public bool UltrapassouCotaUser(int idBilhetador,string user)
        {
            try
            {
                using (var lorneVikConector = new LORNEVIKConectorSoapClient())
                {
                    var url = ConfigurationManager.AppSettings["Endereco"];
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (url.ToUpper().Contains("HTTP"))
                            url = url + "/moabconector/moabconector.asmx";
                        else
                            url = "http://" + url + "/moabconector/moabconector.asmx";

                        lorneVikConector.Endpoint.Address = new EndpointAddress(url);
                    }

                    // The user string is passed to the service unchanged; no trimming or null
                    // check happens here.
                    return lorneVikConector.UltrapassouCotaUsuario(idBilhetador, user);
                }
            }
            catch (Exception ex)
            {
                // Logged under the "UltrapassouCotaUser" tag so these failures can be told apart
                // from the port-based check.
                var _log = new BilhetadorFisico.BusinessLogics.Server.LogBL();
                _log.EnviarLog(idBilhetador, "Evento UltrapassouCotaUserBL: \nMessage: " + ex.Message + "\nInnerException: " + ex.InnerException + "\nStackTrace: " + ex.StackTrace, "UltrapassouCotaUser", AppDomain.CurrentDomain.BaseDirectory);
                // As in the port version, any exception produces false.
                return false;
            }
        }

        #endregion LeituraBD
    }
}
