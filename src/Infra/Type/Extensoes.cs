/*
 * Helpers for grid selection indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Type
{
    public static class Extensoes
    {
        /// <summary>
        /// A null sequence counts as empty. Empty throws only when obrigatorio is true. Each index
        /// must lie in 0..maximo inclusive, so pass Count - 1.
        /// </summary>
        public static void Valida(this IEnumerable<int> indices, int maximo, bool obrigatorio = false)
        {
            var lista = indices?.ToList() ?? new List<int>();
            if (obrigatorio && lista.Count == 0)
                throw new ArgumentOutOfRangeException(nameof(indices), "Nenhum item selecionado.");
            foreach (var indice in lista)
                if (indice < 0 || indice > maximo)
                    throw new ArgumentOutOfRangeException(nameof(indices), indice, "Índice fora da faixa.");
        }

        /// <summary>
        /// Uses the first selected row, then the current row, and returns -1 when there is neither.
        /// </summary>
        public static int SelectedIndex(this DataGridView grid)
            => grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index : grid.CurrentRow?.Index ?? -1;
    }
}
