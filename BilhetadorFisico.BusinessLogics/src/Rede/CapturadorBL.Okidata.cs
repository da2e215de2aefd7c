/*
 * Reads page counters from a network device over SNMP version 1, using the community string shared
 * by the partial class CapturadorBL, and also defines a plain record struct. The counter method
 * queries four OIDs one at a time, each in its own try block, so a failed query only leaves its
 * own value at zero. When the first query yields no total, a fifth OID is read as a fallback.
 */
using System;
using System.Linq;
using BilhetadorFisico.Entities.Equipamentos;
using SnmpSharpNet;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    public partial class CapturadorBL
    {
        /// <summary>
        /// The total comes back as the return value and the other three counts through the ref
        /// parameters. Every path returns a number, and it is 0 when all reads fail.
        /// </summary>
        public int ObterContadorOkidata(string ip, ref int color, ref int copia, ref int Digitalizacao)
        {
            try
            {
                int result = 0;
                // These are reset before any query, so a failed read reports 0 rather than the
                // caller's earlier value.
                copia = 0;
                color = 0;
                Digitalizacao = 0;
                SimpleSnmp snmp = new SimpleSnmp(ip, community);
                System.Collections.Generic.Dictionary<Oid, AsnType> res = null;
                int total = 0;

                try
                {
                    res = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.170.1.8.1" });
                    // Only the first returned variable is used. A missing or non-numeric value
                    // throws, the catch swallows it, and total stays 0.
                    total = Convert.ToInt32(res.ElementAt(0).Value.ToString());
                }
                catch
                {
                }

                try
                {
                    res = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.140.0" });
                    color = Convert.ToInt32(res.ElementAt(0).Value.ToString());
                }
                catch { }
                try
                {

                    res = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.170.1.17.1" });
                    copia = Convert.ToInt32(res.ElementAt(0).Value.ToString());
                }
                catch
                {
                }
                try
                {
                    res = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.170.1.24.1" });
                    Digitalizacao = Convert.ToInt32(res.ElementAt(0).Value.ToString());
                }
                catch
                {
                }


                // A failed read and a real zero both trigger the fallback. For example, color 200
                // and a fallback value of 1000 give a total of 1200; if the fallback fails, total
                // stays 0.
                if (total == 0)
                {
                    try
                    {
                        res = snmp.Get(SnmpVersion.Ver1, new string[] { ".1.3.6.1.4.1.2001.1.1.1.1.11.1.10.130.0" });
                        result = Convert.ToInt32(res.ElementAt(0).Value.ToString());
                        total = color + result;
                    }
                    catch { }
                }

                return total;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Holds one record as text fields only; nothing here parses or checks them.
        /// </summary>
        public struct Dados
        {
            public string Aplicacao;
            public string Bandeja;
            public string Data_Hora;
            public string Documento;
            public string Evento;
            public string Fax;
            public string Folhas;
            public string Identific;
            public string Impressora;
            public string Job_Id;
            public string Maquina;
            public string Paginas;
            public string Papel;
            public string Usuario;
        }

    }
}
