/*
 * Function codes, checked through Login.PodeAcessar by their integer values.
 */
namespace Facilities.main
{
    public enum FuncoesPlanejamentoAgricola
    {
        Inclusao_de_culturas = 340,
        Alteracao_de_culturas = 341,
        Exclusao_de_culturas = 342
    }
}
