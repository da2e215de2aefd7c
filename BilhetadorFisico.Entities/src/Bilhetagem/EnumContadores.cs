/*
 * Names counter kinds by fixed integers 1 to 9, so the order they are listed in does not set their
 * values.
 */
namespace BilhetadorFisico.Entities.Bilhetagem
{
    public enum EnumContadores
    {
        Geral = 1,
        Color = 3,
        Duplex = 2,
        A3 = 4,
        A3Color = 5,
        Digitalizacao = 6,
        copia = 7,
        digitalizacao_rede = 8,
        digitalizacao_USB = 9
    }
}
