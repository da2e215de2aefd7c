/*
 * Describes a software entry by its SOFTWARE_NAME, SOFTWARE_VERSION and SOFTWARE_OWNER strings,
 * and these entries are the items of CONFIGURACAO_PC.LST_SOFTWARE. None of them is checked, so any
 * can be null or empty.
 */
using System;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class SOFTWARE
    {
        public SOFTWARE(String _SOFTWARE_NAME, String _SOFTWARE_VERSION, String _SOFTWARE_OWNER)
        {
            this.SOFTWARE_NAME = _SOFTWARE_NAME;
            this.SOFTWARE_VERSION = _SOFTWARE_VERSION;
            this.SOFTWARE_OWNER = _SOFTWARE_OWNER;
        }

        public SOFTWARE() { }

        public String SOFTWARE_NAME { get; set; }
        public String SOFTWARE_VERSION { get; set; }
        public String SOFTWARE_OWNER { get; set; }
    }
}
