/*
 * Sets each item's Selected from a set of ids: listed ids become selected and all others are
 * cleared. Null ids clear every item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain.selectable
{
    [Serializable]
    public class ExtendedSelectableList : SelectableList
    {
        public void ApplySelectedIds(IEnumerable<int> ids)
        {
            var selecionados = new HashSet<int>(ids ?? Enumerable.Empty<int>());
            ForEach(i => i.Selected = selecionados.Contains(i.Id));
        }
    }
}
