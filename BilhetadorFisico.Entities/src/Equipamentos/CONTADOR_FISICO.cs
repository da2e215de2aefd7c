/*
 * Records one counter reading: a quantity and a date tied to an IMPRESSORA and a TIPO_CONTADOR.
 * The type is held both as an object and as TIPO_CONTADOR_ID, and nothing here keeps the two in
 * agreement.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class CONTADOR_FISICO
    {
        public CONTADOR_FISICO(int _CONTADOR_FISICO_QUANTIDADE, DateTime _CONTADOR_FISICO_DATA, IMPRESSORA _IMPRESSORA, TIPO_CONTADOR _TIPO_CONTADOR, int _TIPO_CONTADOR_ID)
        {
            this.CONTADOR_FISICO_QUANTIDADE = _CONTADOR_FISICO_QUANTIDADE;
            this.CONTADOR_FISICO_DATA = _CONTADOR_FISICO_DATA;
            this.IMPRESSORA = _IMPRESSORA;
            this.TIPO_CONTADOR = _TIPO_CONTADOR;
            this.TIPO_CONTADOR_ID = _TIPO_CONTADOR_ID;
        }

        public CONTADOR_FISICO() { }

        /// <summary>
        /// This is a plain int, so it cannot hold readings above int.MaxValue.
        /// </summary>
        public int CONTADOR_FISICO_QUANTIDADE { get; set; }
        public DateTime CONTADOR_FISICO_DATA { get; set; }
        public IMPRESSORA IMPRESSORA { get; set; }
        public TIPO_CONTADOR TIPO_CONTADOR { get; set; }
        public int TIPO_CONTADOR_ID { get; set; }
    }
}
