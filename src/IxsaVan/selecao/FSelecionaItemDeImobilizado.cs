/*
 * Single-choice dialog over ItemDeImobilizadoDTO entries, each shown as CodigoDeFrota, a dash and
 * Caption; ItemSelecionado maps the chosen Id back to its entry, or gives null when nothing was
 * chosen.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Domain.selectable;

namespace IxsaVan.selecao
{
    public class FSelecionaItemDeImobilizado : FSelecao
    {
        private readonly List<ItemDeImobilizadoDTO> itens;

        public FSelecionaItemDeImobilizado(List<ItemDeImobilizadoDTO> itens)
            : base("Item de imobilizado", itens.Select(i => new SelectableItem(i.Id, i.CodigoDeFrota + " - " + i.Caption)), false)
        {
            this.itens = itens;
        }

        public ItemDeImobilizadoDTO ItemSelecionado => itens.FirstOrDefault(i => i.Id == Selecionados.FirstOrDefault()?.Id);
    }
}
