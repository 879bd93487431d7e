/*
 * Client-side calls to the agricultural planning web service. Each public method packs its
 * arguments, including the session id, into an anonymous object and posts it as JSON to the route
 * "PlanejamentoAgricola/" plus the method's own name, through the two private post helpers and
 * RestClient. Methods with a result deserialize the reply into the named DTO type, while the void
 * ones ignore the reply body. Because routes come from nameof, renaming a method changes the URL
 * it calls, and the anonymous objects' property names become the JSON field names sent to the
 * server. SalvaTalhao alone reads a wrapped reply holding a success flag, an error message and the
 * result.
 */
using DataTransfer.DTO;
using Newtonsoft.Json.Linq;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class PlanejamentoAgricola
    {
        /// <summary>
        /// Prefixes the route with the service name so each public method only supplies its own
        /// name; RestClient.Post deserializes the reply text into T.
        /// </summary>
        private static T post<T>(string metodo, object corpo) => RestClient.Post<T>("PlanejamentoAgricola/" + metodo, corpo);

        /// <summary>
        /// Same route rule for calls whose reply is not read; an HTTP error still reaches the
        /// caller as an exception thrown by RestClient.
        /// </summary>
        private static void post(string metodo, object corpo) => RestClient.Post("PlanejamentoAgricola/" + metodo, corpo);

        public static CulturasDTO ListaCulturasDTO(string sessionId)
            => post<CulturasDTO>(nameof(ListaCulturasDTO), new { sessionId });

        public static CulturaDTO ConsultaCultura(string sessionId, int idCultura)
            => post<CulturaDTO>(nameof(ConsultaCultura), new { sessionId, idCultura });

        public static int SalvaCultura(string sessionId, CulturaDTO cultura)
            => post<int>(nameof(SalvaCultura), new { sessionId, cultura });

        public static void ExcluiCultura(string sessionId, int idCultura)
            => post(nameof(ExcluiCultura), new { sessionId, idCultura });

        public static FazendasDTO ConsultaFazendasDTO(string sessionId)
            => post<FazendasDTO>(nameof(ConsultaFazendasDTO), new { sessionId });

        public static void ExcluiFazenda(string sessionId, int idFazenda)
            => post(nameof(ExcluiFazenda), new { sessionId, idFazenda });

        public static void AtivaFazenda(string sessionId, int idFazenda)
            => post(nameof(AtivaFazenda), new { sessionId, idFazenda });

        public static void DesativaFazenda(string sessionId, int idFazenda)
            => post(nameof(DesativaFazenda), new { sessionId, idFazenda });

        public static EditaFazendaDTO ConsultaEditaFazendaDTO(string sessionId, int idFazenda)
            => post<EditaFazendaDTO>(nameof(ConsultaEditaFazendaDTO), new { sessionId, idFazenda });

        /// <summary>
        /// Sends the edit form's farm shape and gets back the farm in the list's shape.
        /// </summary>
        public static FazendasDTO.FazendaDTO SalvaFazenda(string sessionId, EditaFazendaDTO.FazendaDTO fazenda)
            => post<FazendasDTO.FazendaDTO>(nameof(SalvaFazenda), new { sessionId, fazenda });

        public static EditaTalhaoDTO.TalhaoDTO[] ListaTalhoesDaFazenda(string sessionId, int idFazenda)
            => post<EditaTalhaoDTO.TalhaoDTO[]>(nameof(ListaTalhoesDaFazenda), new { sessionId, idFazenda });

        public static void ExcluiTalhao(string sessionId, int idTalhao)
            => post(nameof(ExcluiTalhao), new { sessionId, idTalhao });

        public static LavouraDTO[] ListaLavourasDTO(string sessionId, int idAnoAgricola, string safra)
            => post<LavouraDTO[]>(nameof(ListaLavourasDTO), new { sessionId, idAnoAgricola, safra });

        public static void ExcluiLavoura(string sessionId, int idLavoura)
            => post(nameof(ExcluiLavoura), new { sessionId, idLavoura });

        public static void AlteraSituacaoDeLavouras(string sessionId, int[] idsLavouras, bool ativa)
            => post(nameof(AlteraSituacaoDeLavouras), new { sessionId, idsLavouras, ativa });

        public static void AtualizaPercentagemColhida(string sessionId, int[] idsLavouras, decimal percentagemColhida)
            => post(nameof(AtualizaPercentagemColhida), new { sessionId, idsLavouras, percentagemColhida });

        /// <summary>
        /// Unlike the other methods, the reply is read as a raw JSON object with the success flag,
        /// the error message and the saved plot under "Resultado". The out parameters hand back the
        /// first two, so a failure reported inside the body reaches the caller without an
        /// exception.
        /// </summary>
        public static EditaTalhaoDTO.TalhaoDTO SalvaTalhao(out bool sucesso, out string mensagemErro, string sessionId, EditaTalhaoDTO.TalhaoDTO talhao)
        {
            var resposta = post<JObject>(nameof(SalvaTalhao), new { sessionId, talhao });
            // The key is the out parameter's name, "sucesso"; a missing or null field casts to a
            // null bool? and so gives false instead of throwing.
            sucesso = (bool?)resposta[nameof(sucesso)] == true;
            // Null when the reply has no such field.
            mensagemErro = (string)resposta[nameof(mensagemErro)];
            // A missing "Resultado" gives null through the null-conditional, and a JSON null also
            // deserializes to null.
            return resposta["Resultado"]?.ToObject<EditaTalhaoDTO.TalhaoDTO>();
        }
    }
}
