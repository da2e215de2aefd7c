namespace BilhetadorFisico.Entities.Entidades
{
    /// <summary>
    /// Printer makers by the type numbers that BilhetagemFisicaBL passes (Lexmark 1, Xerox 2).
    /// </summary>
    public class HostRede
    {
        public enum FABRICANTE
        {
            LEXMARK = 1,
            XEROX = 2
        }
    }
}
