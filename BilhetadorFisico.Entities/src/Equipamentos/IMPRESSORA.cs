/*
 * Gathers the data for one device: impressora_IP, impressora_serial, a color flag, and lists of
 * CONSUMIVEL_WEB, CONTADOR_FISICO and TONER entries. CONTADOR_FISICO and COPIA can point back to
 * this class, so the object graph becomes cyclic when both sides are set.
 */
using System;
using System.Collections.Generic;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class IMPRESSORA
    {
        public IMPRESSORA(String _IMPRESSORA_IP, String _IMPRESSORA_SERIAL, Boolean _IMPRESSORA_COLOR, List<CONSUMIVEL_WEB> _consumiveis, List<CONTADOR_FISICO> _CONTADOR_FISICO, List<TONER> _TONER)
        {
            this.impressora_IP = _IMPRESSORA_IP;
            this.impressora_serial = _IMPRESSORA_SERIAL;
            this.impressora_color = _IMPRESSORA_COLOR;
            this.CONTADOR_FISICO = _CONTADOR_FISICO;
            this.consumiveis = _consumiveis;
            this.TONER = _TONER;
        }

        /// <summary>
        /// With this constructor all three lists are null and impressora_color is false.
        /// </summary>
        public IMPRESSORA() { }

        public List<CONSUMIVEL_WEB> consumiveis { get; set; }
        public String impressora_IP { get; set; }
        public String impressora_serial { get; set; }
        public Boolean impressora_color { get; set; }
        public List<CONTADOR_FISICO> CONTADOR_FISICO { get; set; }
        public List<TONER> TONER { get; set; }
    }
}
