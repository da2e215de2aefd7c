/*
 * Describes one TONER unit: its type, given as TIPO_TONER_ID and as a TIPO_TONER object, its
 * serial, its CONTADOR_TONER readings, and optional TONER_RENDIMENTO, TONER_DATA_INSTALACAO,
 * TONER_PAGINAS and TONER_GENUINO values. The nullable types let a value that was never reported
 * stay null instead of becoming zero or false.
 */
using System;
using System.Collections.Generic;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class TONER
    {
        public TONER(int _TIPO_TONER_ID, TIPO_TONER _TIPO_TONER, String _TONER_SERIAL, List<CONTADOR_TONER> _CONTADOR_TONER, int? _TONER_RENDIMENTO, DateTime? _TONER_DATA_INSTALACAO, int? _TONER_PAGINAS, Boolean? _TONER_GENUINO)
        {
            this.TIPO_TONER_ID = _TIPO_TONER_ID;
            this.TIPO_TONER = _TIPO_TONER;
            this.TONER_SERIAL = _TONER_SERIAL;
            this.CONTADOR_TONER = _CONTADOR_TONER;
            this.TONER_RENDIMENTO = _TONER_RENDIMENTO;
            this.TONER_DATA_INSTALACAO = _TONER_DATA_INSTALACAO;
            this.TONER_PAGINAS = _TONER_PAGINAS;
            this.TONER_GENUINO = _TONER_GENUINO;
        }

        public TONER() { }
        /// <summary>
        /// This field is not nullable, so it reads 0 when it was never set, even if TIPO_TONER is
        /// assigned.
        /// </summary>
        public int TIPO_TONER_ID { get; set; }
        public TIPO_TONER TIPO_TONER { get; set; }
        public List<CONTADOR_TONER> CONTADOR_TONER { get; set; }
        public String TONER_SERIAL { get; set; }
        public int? TONER_RENDIMENTO { get; set; }
        public DateTime? TONER_DATA_INSTALACAO { get; set; }
        public int? TONER_PAGINAS { get; set; }
        public Boolean? TONER_GENUINO { get; set; }
    }
}
