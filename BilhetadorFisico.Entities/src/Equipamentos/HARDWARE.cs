/*
 * Describes one hardware item with six string fields, and SIZE is kept as text rather than as a
 * number. CONFIGURACAO_PC uses this class as the item type for LST_HARDWARE and for its other
 * component lists.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class HARDWARE
    {
        public HARDWARE(String _FAMILIA, String _NOME, String _FABRICANTE, String _DEVICE_ID, String _SERIAL_NUMBER, String _SIZE)
        {
            this.FAMILIA = _FAMILIA;
            this.NOME = _NOME;
            this.FABRICANTE = _FABRICANTE;
            this.DEVICE_ID = _DEVICE_ID;
            this.SERIAL_NUMBER = _SERIAL_NUMBER;
            this.SIZE = _SIZE;
        }

        public HARDWARE() { }

        public String FAMILIA { get; set; }
        public String NOME { get; set; }
        public String FABRICANTE { get; set; }
        public String DEVICE_ID { get; set; }
        public String SERIAL_NUMBER { get; set; }
        public String SIZE { get; set; }
    }
}
