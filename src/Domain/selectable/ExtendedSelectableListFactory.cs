/*
 * Turns years, companies, crops or plain strings into selectable lists, all unselected, mapping
 * each source's id and display text. A null source gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;

namespace Domain.selectable
{
    public class ExtendedSelectableListFactory
    {
        public ExtendedSelectableList Create(IEnumerable<AnoAgricolaDTO> anos) => cria(anos, a => a.Id, a => a.AnoFormatado);

        public ExtendedSelectableList Create(IEnumerable<EmpresaDTO> empresas) => cria(empresas, e => e.Id, e => e.Nome);

        public ExtendedSelectableList Create(IEnumerable<CulturaDTO> culturas) => cria(culturas, c => c.Id, c => c.Nome);

        /// <summary>
        /// Strings get their position as id, so ["SAFRA","SAFRINHA"] yields ids 0 and 1, and
        /// reordering the input changes the ids.
        /// </summary>
        public ExtendedSelectableList Create(IEnumerable<string> nomes)
            => cria(nomes?.Select((nome, indice) => new SelectableItem(indice, nome)), i => i.Id, i => i.Caption);

        private static ExtendedSelectableList cria<T>(IEnumerable<T> itens, Func<T, int> id, Func<T, string> caption)
        {
            var lista = new ExtendedSelectableList();
            lista.AddRange((itens ?? Enumerable.Empty<T>()).Select(i => new SelectableItem(id(i), caption(i))));
            return lista;
        }
    }
}
