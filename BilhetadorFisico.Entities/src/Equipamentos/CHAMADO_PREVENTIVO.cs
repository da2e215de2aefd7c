/*
 * Holds one record that pairs impressora_IP and impressora_serial with an Erro text, an OID and a
 * check time. It is filled either by the five-argument constructor or property by property.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class CHAMADO_PREVENTIVO
    {
        public CHAMADO_PREVENTIVO(string _IMPRESSORA_IP, string _IMPRESSORA_SERIAL, string _erro, string _OID, DateTime _dtVerificado)
        {
            this.impressora_IP = _IMPRESSORA_IP;
            this.impressora_serial = _IMPRESSORA_SERIAL;
            this.Erro = _erro;
            this.OID = _OID;
            this.dtVerificado = _dtVerificado;
        }

        /// <summary>
        /// Leaves the strings null and dtVerificado at DateTime.MinValue until each property is
        /// set.
        /// </summary>
        public CHAMADO_PREVENTIVO() { }

        public String impressora_IP { get; set; }
        public String impressora_serial { get; set; }
        public String Erro { get; set; }
        public String OID { get; set; }
        public DateTime dtVerificado { get; set; }
    }
}
