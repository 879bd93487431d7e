/*
 * Filters a list by the text of chosen properties, in the manner of a spreadsheet filter.
 * GetOptions builds, on first request for a property, its sorted distinct values as options, all
 * selected at first. Callers untick options, and only ApplyFilters turns that into FilteredData.
 * Replacing, adding or removing data rebuilds every option list, keeps earlier ticks, and then
 * refilters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Domain.selectable;

namespace Domain.service
{
    public class FilterManager<T>
    {
        private List<T> dadosOriginais;
        private readonly Dictionary<string, SelectableList> opcoes = new Dictionary<string, SelectableList>();
        /// <summary>
        /// Per property, the last known tick of each caption. This is never cleared, so a value
        /// that leaves the data and later returns gets its old tick back.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, bool>> selecoesVistas = new Dictionary<string, Dictionary<string, bool>>();

        public List<T> FilteredData { get; private set; }

        public FilterManager() : this(null)
        {
        }

        public FilterManager(IEnumerable<T> dados)
        {
            dadosOriginais = dados?.ToList() ?? new List<T>();
            FilteredData = dadosOriginais.ToList();
        }

        public SelectableList GetOptions(string nomeDaPropriedade)
        {
            if (!opcoes.TryGetValue(nomeDaPropriedade, out var lista))
            {
                lista = new SelectableList();
                opcoes.Add(nomeDaPropriedade, lista);
                selecoesVistas.Add(nomeDaPropriedade, new Dictionary<string, bool>());
                preenche(nomeDaPropriedade, lista);
            }
            return lista;
        }

        public bool IsFiltered(string nomeDaPropriedade)
            => opcoes.TryGetValue(nomeDaPropriedade, out var lista) && lista.Any(o => !o.Selected);

        public void ApplyFilters()
        {
            IEnumerable<T> filtrados = dadosOriginais;
            foreach (var par in opcoes.Where(p => p.Value.Any(o => !o.Selected)))
            {
                var propriedade = propriedadeDe(par.Key);
                var selecionados = new HashSet<string>(par.Value.Where(o => o.Selected).Select(o => o.Caption));
                // Each pass narrows the previous result, so a row must match every filtered
                // property. Matching uses the same text form as the captions.
                filtrados = filtrados.Where(d => selecionados.Contains(texto(propriedade.GetValue(d))));
            }
            FilteredData = filtrados.ToList();
        }

        public void ReplaceOriginalData(IEnumerable<T> dados)
        {
            dadosOriginais = dados?.ToList() ?? new List<T>();
            foreach (var par in opcoes)
                preenche(par.Key, par.Value);
            ApplyFilters();
        }

        public void AddData(T item) => ReplaceOriginalData(dadosOriginais.Concat(new[] { item }));

        /// <summary>
        /// Drops every element equal to item, not only the first.
        /// </summary>
        public void RemoveData(T item) => ReplaceOriginalData(dadosOriginais.Where(d => !Equals(d, item)));

        private void preenche(string nomeDaPropriedade, SelectableList lista)
        {
            var vistas = selecoesVistas[nomeDaPropriedade];
            lista.ForEach(o => vistas[o.Caption] = o.Selected);
            var propriedade = propriedadeDe(nomeDaPropriedade);
            // Values are sorted by raw value before they become text, so 9 comes before 10. Values
            // that cannot be compared make the comparer throw.
            var captions = dadosOriginais.Select(d => propriedade.GetValue(d))
                .OrderBy(v => v, Comparer<object>.Default)
                .Select(texto)
                .Distinct()
                .ToList();
            lista.Clear();
            // Ids are positions in the new order and are renumbered on each rebuild.
            lista.AddRange(captions.Select((c, i) => new SelectableItem(i, c, !vistas.TryGetValue(c, out var selecionado) || selecionado)));
        }

        private static PropertyInfo propriedadeDe(string nome)
            => typeof(T).GetProperty(nome) ?? throw new ArgumentException($"Propriedade '{nome}' não encontrada em {typeof(T).Name}.");

        private static string texto(object valor)
            => valor is DateTime data && data.TimeOfDay == TimeSpan.Zero ? data.ToShortDateString() : Convert.ToString(valor) ?? string.Empty;
    }
}
