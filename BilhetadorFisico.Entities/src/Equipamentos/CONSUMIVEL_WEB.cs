/*
 * Holds one consumable reading keyed by _idConsumivel and _ChaveDeBusca. _Qtde is kept as text,
 * and _Data and _genuino are nullable, so an unknown value stays null.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class CONSUMIVEL_WEB
    {
        public CONSUMIVEL_WEB(int idConsumivel, String ChaveDeBusca)
        {
            this._idConsumivel = idConsumivel;
            this._ChaveDeBusca = ChaveDeBusca;
        }
        public CONSUMIVEL_WEB()
        {

        }
        public int _idConsumivel { get; set; }
        public String _ChaveDeBusca { get; set; }
        public String _Qtde { get; set; }
        public DateTime? _Data { get; set; }
        public String _serial { get; set; }
        public Boolean? _genuino { get; set; }
    }
}
