/*
 * Stores one reading for a TONER: an integer quantity and the date it was read. TONER also holds a
 * CONTADOR_TONER list, so the two can reference each other.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class CONTADOR_TONER
    {
        public CONTADOR_TONER(int _CONTADOR_TONER_QTDE, TONER _TONER, DateTime _CONTADOR_TONER_DATA_LEITURA)
        {
            this.CONTADOR_TONER_QTDE = _CONTADOR_TONER_QTDE;
            this.TONER = _TONER;
            this.CONTADOR_TONER_DATA_LEITURA = _CONTADOR_TONER_DATA_LEITURA;
        }

        public CONTADOR_TONER() { }

        public int CONTADOR_TONER_QTDE { get; set; }
        public DateTime CONTADOR_TONER_DATA_LEITURA { get; set; }
        public TONER TONER { get; set; }
    }
}
