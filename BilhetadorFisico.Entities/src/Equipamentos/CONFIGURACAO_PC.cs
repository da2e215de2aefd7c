/*
 * Holds one configuration record as plain strings plus lists of HARDWARE and SOFTWARE items. The
 * full constructor sets ten of the properties. MODELO, MAC and the LST_SO, LST_BIOS,
 * LST_PROCESSADOR, LST_VIDEO and LST_HD lists stay null until they are assigned directly.
 */
using System;
using System.Collections.Generic;

namespace BilhetadorFisico.Entities.Equipamentos
{
    public class CONFIGURACAO_PC
    {
        public CONFIGURACAO_PC(string _SERIAL, string _NOME, string _PROCESSADOR, string _MEMORIA, string _FABRICANTE, string _PLACA_MAE, string _CHIP, string _HD, List<HARDWARE> _LST_HARDWARE, List<SOFTWARE> _LST_SOFTWARE)
        {
            this.SERIAL = _SERIAL;
            this.NOME = _NOME;
            this.PROCESSADOR = _PROCESSADOR;
            this.MEMORIA = _MEMORIA;
            this.FABRICANTE = _FABRICANTE;
            this.PLACA_MAE = _PLACA_MAE;
            this.CHIP = _CHIP;
            this.HD = _HD;
            // The lists are stored by reference, so later changes to the caller's lists show up
            // here too.
            this.LST_HARDWARE = _LST_HARDWARE;
            this.LST_SOFTWARE = _LST_SOFTWARE;
        }

        /// <summary>
        /// Every list property starts null with this constructor, so readers must check for null
        /// before enumerating.
        /// </summary>
        public CONFIGURACAO_PC() { }

        public String CHIP { get; set; }
        public String PLACA_MAE { get; set; }
        public String PROCESSADOR { get; set; }
        public String SERIAL { get; set; }
        public String MEMORIA { get; set; }
        public String HD { get; set; }
        public String MODELO { get; set; }
        public String NOME { get; set; }
        public String FABRICANTE { get; set; }
        public String MAC { get; set; }
        public List<HARDWARE> LST_HARDWARE { get; set; }
        public List<SOFTWARE> LST_SOFTWARE { get; set; }
        /// <summary>
        /// These five lists reuse HARDWARE as their item type and are set only through their
        /// properties.
        /// </summary>
        public List<HARDWARE> LST_SO { get; set; }
        public List<HARDWARE> LST_BIOS { get; set; }
        public List<HARDWARE> LST_PROCESSADOR { get; set; }
        public List<HARDWARE> LST_VIDEO { get; set; }
        public List<HARDWARE> LST_HD { get; set; }
    }
}
