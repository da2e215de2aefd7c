/*
 * Pairs a numeric TIPO_TONER_ID with a description text. TONER holds this class both as an object
 * and as a separate id field.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class TIPO_TONER
    {
        public TIPO_TONER(int _TIPO_TONER_ID, String _TIPO_TONER_DESCRICAO)
        {
            this.TIPO_TONER_ID = _TIPO_TONER_ID;
            this.TIPO_TONER_DESCRICAO = _TIPO_TONER_DESCRICAO;
        }

        public TIPO_TONER() { }
        public int TIPO_TONER_ID { get; set; }  
        public String TIPO_TONER_DESCRICAO { get; set; }
    }
}
