/*
 * Holds a copy counter reading: its quantity, its date, the IMPRESSORA it belongs to, and its own
 * SERIAL and IP strings. These strings repeat fields of IMPRESSORA but are set separately, so they
 * can differ.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class COPIA
    {
        public COPIA(int _CONTADOR_QUANTIDADE, DateTime _CONTADOR_DATA, IMPRESSORA _IMPRESSORA, String _SERIAL, String _IP)
        {
            this.CONTADOR_QUANTIDADE = _CONTADOR_QUANTIDADE;
            this.CONTADOR_DATA = _CONTADOR_DATA;
            this.IMPRESSORA = _IMPRESSORA;
            this.SERIAL = _SERIAL;
            this.IP = _IP;
        }

        public COPIA() { }

        public int CONTADOR_QUANTIDADE { get; set; }
        public DateTime CONTADOR_DATA { get; set; }
        public IMPRESSORA IMPRESSORA { get; set; }
        public String SERIAL { get; set; }
        public String IP { get; set; }

    }
}
