/*
 * Reads the collector id from the BilhetadorId app setting, prints the IP and serial of each
 * printer CarregarListas returns for it, then runs one capture for that id and prints the error
 * and log texts together.
 */
using System;
using System.Configuration;
using BilhetadorFisico.BusinessLogics.Rede;

namespace GerenciadorBilhetadorFisico
{
    /// <summary>
    /// Example host: lists the configured collector's printers and runs one collection for it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Convert.ToInt32 of a missing setting, which is null, gives 0 rather than throwing,
            // so an absent key runs everything for id 0.
            int id = Convert.ToInt32(ConfigurationManager.AppSettings["BilhetadorId"]);
            ScannerBL scanner = new ScannerBL(1);
            string erro, log;
            foreach (var impressora in scanner.CarregarListas(id, out erro))
                Console.WriteLine("Impressora " + impressora.impressora_IP + " serial " + impressora.impressora_serial);
            scanner.IniciarCapturasBilhetagem(id, out log, AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine(erro + log);
        }
    }
}
