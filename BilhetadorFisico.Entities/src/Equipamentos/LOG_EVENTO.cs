/*
 * Keeps a LOG text, an EVENTO text and the time it was checked. It is set through the
 * three-argument constructor or property by property.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class LOG_EVENTO
    {
        public LOG_EVENTO(String _LOG, String _EVENTO, DateTime _dtVerificado)
        {
            this.LOG = _LOG;
            this.EVENTO = _EVENTO;
            this.dtVerificado = _dtVerificado;
        }

        public LOG_EVENTO() { }
        public String LOG { get; set; }
        public String EVENTO { get; set; }
        public DateTime dtVerificado { get; set; }
    }
}
