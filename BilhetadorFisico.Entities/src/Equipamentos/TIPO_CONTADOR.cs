/*
 * Pairs a numeric TIPO_CONTADOR_ID with its description text. CONTADOR_FISICO refers to this class
 * both as an object and by its id.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class TIPO_CONTADOR
    {
        public TIPO_CONTADOR(int _TIPO_CONTADOR_ID, String _TIPO_CONTADOR_DESCRICAO)
        {
            this.TIPO_CONTADOR_ID = _TIPO_CONTADOR_ID;
            this.TIPO_CONTADOR_DESCRICAO = _TIPO_CONTADOR_DESCRICAO;
        }


        public TIPO_CONTADOR() { }
        public int TIPO_CONTADOR_ID { get; set; }
        public String TIPO_CONTADOR_DESCRICAO { get; set; }
    }
}
