/*
 * Posts input-demand queries to the "PlanejamentoAgricola2" routes. Each route is named after its
 * method, and the session, agricultural year, season, company filter and crop filter go in one
 * JSON body. The reply is deserialized into an array of either the detailed or the consolidated
 * demand DTO.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class PlanejamentoAgricola2
    {
        public static DemandaDeInsumoDTO[] ListaDemandaDeInsumos(string sessionId, int idAnoAgricola, string safra, int[] idsEmpresas, int[] idsCulturas)
            => RestClient.Post<DemandaDeInsumoDTO[]>("PlanejamentoAgricola2/" + nameof(ListaDemandaDeInsumos), new { sessionId, idAnoAgricola, safra, idsEmpresas, idsCulturas });

        public static DemandaConsolidadaDeInsumoDTO[] ListaDemandaConsolidadaDeInsumos(string sessionId, int idAnoAgricola, string safra, int[] idsEmpresas, int[] idsCulturas)
            => RestClient.Post<DemandaConsolidadaDeInsumoDTO[]>("PlanejamentoAgricola2/" + nameof(ListaDemandaConsolidadaDeInsumos), new { sessionId, idAnoAgricola, safra, idsEmpresas, idsCulturas });
    }
}
