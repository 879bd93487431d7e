/*
 * Supports the agricultural-activities screen. It builds the initial filter from the caches and
 * the user's preferences. It loads the activity rows and assembles them into a tree: plantings at
 * the top, activities and sub-activities below. It then builds one chart column per day between
 * the first and last date. Saving passes the items to the service and turns any exception into a
 * message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Constants.VO;
using DataTransfer.DTO;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Facilities.Caches;
using RenvoLio;
using WebserviceClients.Rest;
using static DataTransfer.DTO.AtividadesAgricolasDTO;

namespace Facilities.classes
{
    public static class BusinessDelegate
    {
        public const string PrimeiroDiaDoGrafico = "ATIVIDADES_PRIMEIRO_DIA";
        public const string UltimoDiaDoGrafico = "ATIVIDADES_ULTIMO_DIA";

        /// <summary>
        /// The stored company id is kept only if that company is in the cache; otherwise the first
        /// company is used. The year and season come from preferences, defaulting to the first
        /// cached year and the first season name.
        /// </summary>
        public static FiltroDTO InicializaFiltroAtividadesAgricolas(int idUsuario, int idEmpresa)
        {
            var empresas = Cache.EmpresaCache.Empresas;
            return new FiltroDTO
            {
                IdEmpresa = empresas.Any(e => e.Id == idEmpresa) ? idEmpresa : empresas.First().Id,
                IdAnoAgricola = Login.GetPreferenciaAsInt("ID_ANO_AGRICOLA", Cache.AnoAgricolaCache.AnosAgricolas.First().Id),
                Safra = Login.GetPreferencia("SAFRA", SafraVO.Nomes(Cache.ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS")).First())
            };
        }

        public static AtividadesAgricolasDTO ConsultaAtividadesAgricolas(FiltroDTO filtro)
        {
            var linhas = RestClient.Post<List<ItemDTO>>("PlanejamentoAgricola/ConsultaAtividadesAgricolas", new { filtro });
            // A missing maximum-duration parameter counts as 0.
            var dto = new AtividadesAgricolasDTO
            {
                DuracaoMaximaDeAtividade = int.Parse(Cache.ParametroDeSistemaCache.ValorDeParametro("DURACAO_MAXIMA_DE_ATIVIDADE") ?? "0"),
                Itens = filhos(linhas, null)
            };
            var manager = new AtividadesAgricolasFormManager();
            // The tree holds the same objects as linhas, so anything CalculaDatas sets on them is
            // seen when dates are gathered below.
            manager.CalculaDatas(dto.Itens);

            var datas = linhas.SelectMany(c => new[] { c.DataInicio, c.DataTermino }).ToList();
            // Preferences override the computed range. For example, with no preferences, rows
            // spanning days 10–12 and 11–15 give six daily columns, days 10 to 15.
            var inicio = GetPreferenciaAsDate(PrimeiroDiaDoGrafico) ?? datas.Min();
            var termino = GetPreferenciaAsDate(UltimoDiaDoGrafico) ?? datas.Max();
            // Both ends are inclusive. If inicio is after termino, no dates are added.
            for (var data = inicio; data <= termino; data = data.Value.AddDays(1))
                dto.Datas.Add(data.Value);

            // Each row gets its own ColunaDTO objects, one per date, before RefreshColunas fills
            // them.
            linhas.ForEach(c => c.Colunas = dto.Datas.Select(data => new ColunaDTO { Data = data }).ToList());
            manager.RefreshColunas(dto.Itens);
            return dto;
        }

        /// <summary>
        /// Returns the service's result. Any exception returns false and puts its text in mensagem.
        /// </summary>
        public static bool SalvaAtividadesAgricolas(FiltroDTO filtro, List<ItemDTO> itens, out string mensagem)
        {
            mensagem = null;
            try
            {
                return RestClient.Post<bool>("PlanejamentoAgricola/SalvaAtividadesAgricolas", new { itens });
            }
            catch (Exception ex)
            {
                mensagem = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Parsed with the invariant culture, matching how SetPreferencia stores values. A missing
        /// or unparsable value gives null.
        /// </summary>
        public static DateTime? GetPreferenciaAsDate(string chave)
            => DateTime.TryParse(Login.GetPreferencia(chave), CultureInfo.InvariantCulture, DateTimeStyles.None, out var data) ? data : (DateTime?)null;

        /// <summary>The plantings (mae null) or the activities under mae, in their order, linked to it.</summary>
        private static List<ItemDTO> filhos(List<ItemDTO> linhas, ItemDTO mae)
        {
            // A planting's children are activities of the same lavoura with no parent activity. An
            // activity's children are those whose IdAtividadeMae is its own id. Children are
            // sorted by Ordem.
            var itens = linhas.Where(c => mae == null ? c.IsLavoura
                    : !c.IsLavoura && c.IdLavoura == mae.IdLavoura && c.IdAtividadeMae == (mae.IsLavoura ? (int?)null : mae.IdAtividade))
                .OrderBy(c => c.Ordem).ToList();
            foreach (var item in itens)
            {
                item.ItemMae = mae;
                item.Nivel = mae == null ? 0 : mae.Nivel + 1;
                item.IsVisible = true;
                // Recursion stops when no row matches. Nivel is 0 for plantings, 1 for their top
                // activities, and so on down.
                item.Itens = filhos(linhas, item);
            }
            return itens;
        }
    }
}
