/*
 * Gets a printer's toner readings by passing its IP address, colour flag and consumables list to
 * CapturadorBL, and returns that call's TONER list unchanged.
 */
using BilhetadorFisico.BusinessLogics.Rede;
using BilhetadorFisico.Entities.Equipamentos;
using System.Collections.Generic;

namespace BilhetadorFisico.BusinessLogics.Bilhetagem
{
    public class BilhetagemTonerBL
    {
        internal List<TONER> ObterBilhetagemTonerImpressora(IMPRESSORA impressora)
        {
            CapturadorBL capturadorBL = new CapturadorBL();

            List<CONSUMIVEL_WEB> consumiveis = impressora.consumiveis;

            return capturadorBL.ObterContadoresToner(impressora.impressora_IP, impressora.impressora_color, ref consumiveis);
        }
    }
}
