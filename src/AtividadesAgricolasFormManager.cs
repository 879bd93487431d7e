/*
 * Keeps a tree of ItemDTO rows, with lavoura items at the root and activities nested under them,
 * and flattens its visible, non-deleted nodes into a BindingList for display. Edits (add, update,
 * delete, move, indent, paste) change the tree in Dto.Itens and mark touched nodes Modified or
 * Deleted. They then recompute Ordem and Nivel, roll child dates up into parents, refresh the
 * per-date column flags and rebuild the flat list. Load must run first, because every operation
 * reads Dto and Save reuses the filter stored there. The Pode* methods check a selection and show
 * a message box when they reject it.
 */
using DataTransfer.DTO;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Facilities.classes;
using Infra;
using Infra.Type;
using Infra.TypeExtension;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static DataTransfer.DTO.AtividadesAgricolasDTO;

namespace RenvoLio
{
	public class AtividadesAgricolasFormManager
	{
		/// <summary>
		/// Flat display list; reloadItens clears and refills this same instance rather than
		/// replacing it.
		/// </summary>
		private readonly BindingList<ItemDTO> itens = new BindingList<ItemDTO>();
		/// <summary>
		/// Filter from Load, passed back unchanged to SalvaAtividadesAgricolas in Save.
		/// </summary>
		private FiltroDTO filtroDto;

		public AtividadesAgricolasDTO Dto { get; private set; }

		public BindingList<ItemDTO> Itens { get => this.itens; }

		public void Load(FiltroDTO filtroDto)
		{
			this.filtroDto = filtroDto;

			// Replaces the whole tree; reloadItens then rebuilds the flat list from it.
			Dto = BusinessDelegate.ConsultaAtividadesAgricolas(filtroDto);
			this.reloadItens();
		}

		public void Add(ItemDTO itemDto)
		{
			// One more than the highest Ordem among live siblings, e.g. siblings 1, 2, 5 give 6;
			// with no live siblings it is 1.
			itemDto.Ordem = this.proximaOrdem(itemDto.ItemMae);
			itemDto.IdLavoura = itemDto.ItemMae.IdLavoura;
			itemDto.IdAtividade = 0;
			itemDto.IdAtividadeMae = itemDto.ItemMae.IdAtividade;
			itemDto.Nivel = itemDto.ItemMae.Nivel + 1;
			itemDto.IsVisible = true;

			// One column per date in Dto.Datas, so the new row lines up with the others;
			// RefreshColunas fills HasAtividade afterwards.
			itemDto.Colunas = new System.Collections.Generic.List<ColunaDTO>();

			foreach (DateTime data in Dto.Datas)
			{
				itemDto.Colunas.Add(new ColunaDTO { Data = data });
			}

			itemDto.ItemMae.Itens.Add(itemDto);
			// CalculaDatas must run before RefreshColunas, because the column flags read the
			// rolled-up DataInicio/DataTermino.
			this.CalculaDatas(Dto.Itens);
			this.RefreshColunas(Dto.Itens);

			// Expand reloads the list itself, so only one of the two branches needs to reload.
			if (itemDto.ItemMae.IsCollapsed == true)
			{
				this.Expand(itemDto.ItemMae);
			}
			else
			{
				this.reloadItens();
			}
		}

		public void Update(ItemDTO itemDto)
		{
			// Only Unchanged is promoted; any other state is kept as it is.
			if (itemDto.State == State.Unchanged)
			{
				itemDto.State = State.Modified;
			}

			this.CalculaDatas(Dto.Itens);
			this.RefreshColunas(Dto.Itens);
			this.reloadItens();
		}

		public void Delete(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in itens)
			{
				// Marks the item Deleted and recurses into its children; rows stay in the tree and
				// are skipped by the display and date code.
				item.State = State.Deleted;
				this.Delete(item.Itens);
				// Renumbers every sibling, deleted ones included, 1..n in list order.
				this.rebuildOrdem(item.ItemMae.Itens);
				this.CalculaDatas(Dto.Itens);
				this.RefreshColunas(Dto.Itens);
			}

			this.reloadItens();
		}

		public void Expand(ItemDTO itemDto)
		{
			itemDto.IsCollapsed = false;

			// Only direct children become visible; deeper rows keep their own IsVisible, hidden
			// earlier by colapseChilds.
			foreach (ItemDTO item in itemDto.Itens)
			{
				item.IsVisible = true;
			}

			this.reloadItens();
		}

		public void Colapse(ItemDTO itemDto)
		{
			itemDto.IsCollapsed = true;
			// Hides every descendant and marks them collapsed too, so a later Expand reveals one
			// level only.
			this.colapseChilds(itemDto);
			this.reloadItens();
		}

		public void MoveParaCima(System.Collections.Generic.List<ItemDTO> itensDto)
		{
			foreach (ItemDTO itemDto in itensDto)
			{
				// Anterior skips deleted siblings; at the first item without one the method
				// returns before reloadItens, keeping swaps already made.
				ItemDTO itemAnterior = this.Anterior(itemDto);

				if (itemAnterior == null)
				{
					return;
				}

				// Indexes are taken in the full child list, deleted rows included, so the swap
				// jumps over deleted rows lying between the two.
				int indexItem = itemDto.ItemMae.Itens.IndexOf(itemDto);
				int indexAnterior = itemDto.ItemMae.Itens.IndexOf(itemAnterior);

				// With siblings [a,b,c] and selection [b,c], b swaps with a giving [b,a,c], then c
				// swaps with a giving [b,c,a].
				itemDto.ItemMae.Itens[indexAnterior] = itemDto;
				itemDto.ItemMae.Itens[indexItem] = itemAnterior;
				itemDto.Ordem--;
				itemAnterior.Ordem++;

				if (itemDto.State == State.Unchanged)
				{
					itemDto.State = State.Modified;
				}
			}

			this.reloadItens();
		}

		public void MoveParaBaixo(System.Collections.Generic.List<ItemDTO> itensDto)
		{
			foreach (ItemDTO itemDto in itensDto)
			{
				// Mirror of MoveParaCima using the next live sibling.
				ItemDTO itemProximo = this.Proximo(itemDto);

				if (itemProximo == null)
				{
					return;
				}

				int indexItem = itemDto.ItemMae.Itens.IndexOf(itemDto);
				int indexProximo = itemDto.ItemMae.Itens.IndexOf(itemProximo);

				itemDto.ItemMae.Itens[indexProximo] = itemDto;
				itemDto.ItemMae.Itens[indexItem] = itemProximo;
				itemDto.Ordem++;
				itemProximo.Ordem--;

				if (itemDto.State == State.Unchanged)
				{
					itemDto.State = State.Modified;
				}
			}

			this.reloadItens();
		}

		public void AumentaRecuo(System.Collections.Generic.List<ItemDTO> itensDto)
		{
			foreach (ItemDTO itemDto in itensDto)
			{
				// The previous live sibling becomes the new parent, and the item is appended after
				// its existing children.
				ItemDTO itemMae = this.Anterior(itemDto);

				if (itemMae == null)
				{
					return;
				}

				itemMae.Itens.Add(itemDto);
				itemDto.ItemMae.Itens.Remove(itemDto);
				itemDto.ItemMae = itemMae;
				itemDto.Nivel++;

				if (itemDto.State == State.Unchanged)
				{
					itemDto.State = State.Modified;
				}
			}

			// Ordem and Nivel are rebuilt over the whole tree, with roots at level 0, after all
			// moves.
			this.rebuildOrdem(Dto.Itens);
			this.rebuildNivel(0, Dto.Itens);

			this.reloadItens();
		}

		public void DiminuiRecuo(System.Collections.Generic.List<ItemDTO> itensDto)
		{
			foreach (ItemDTO itemDto in itensDto)
			{
				// Children of a lavoura are skipped, since they have no grandparent activity to
				// move under.
				if (itemDto.ItemMae.IsLavoura == true)
				{
					continue;
				}

				// The item goes to the end of its grandparent's children.
				itemDto.ItemMae.ItemMae.Itens.Add(itemDto);
				itemDto.ItemMae.Itens.Remove(itemDto);
				itemDto.ItemMae = itemDto.ItemMae.ItemMae;
				itemDto.Nivel--;

				if (itemDto.State == State.Unchanged)
				{
					itemDto.State = State.Modified;
				}
			}

			this.rebuildOrdem(Dto.Itens);
			this.rebuildNivel(0, Dto.Itens);

			this.reloadItens();
		}

		public void ExpandAll()
		{
			this.expandAllChild(Dto.Itens);
		}

		public void ColapseAll()
		{
			this.colapseAllChild(Dto.Itens);
		}

		public bool HasChilds(ItemDTO itemDto)
		{
			// Deleted children do not count.
			return itemDto.Itens.Any(c => c.State != State.Deleted);
		}

		public ItemDTO GetItemLavoura(ItemDTO itemDto)
		{
			// Walks up ItemMae until an item flagged IsLavoura; the walk needs every chain to end
			// at one.
			if (itemDto.IsLavoura == true)
			{
				return itemDto;
			}
			else
			{
				return this.GetItemLavoura(itemDto.ItemMae);
			}
		}

		public bool Save()
		{
			string mensagem;
			// Sends the full tree, Deleted items included; on failure shows the message returned
			// by the call.
			if (BusinessDelegate.SalvaAtividadesAgricolas(this.filtroDto, Dto.Itens, out mensagem))
			{
				return true;
			}

			MessageBox.Show(mensagem);
			return false;
		}

		public void Copia(System.Collections.Generic.List<ItemDTO> itens)
		{
			// The selection is stored as serialized text on the clipboard, and Cola and PodeColar
			// read it back.
			System.Windows.Forms.Clipboard.SetText(MySerializer.SerializeWithDCS(itens));
		}

		public void Cola(ItemDTO itemDeDestino)
		{
			System.Collections.Generic.List<ItemDTO> itens = MySerializer.DeserializeWithDCS<System.Collections.Generic.List<ItemDTO>>(System.Windows.Forms.Clipboard.GetText());

			foreach (var item in itens)
			{
				// Pasted items are reattached under the destination and take its lavoura, parent
				// id and level + 1.
				item.ItemMae = itemDeDestino;
				item.IdLavoura = item.ItemMae.IdLavoura;
				item.IdAtividade = 0;
				item.IdAtividadeMae = item.ItemMae.IdAtividade;
				item.Nivel = item.ItemMae.Nivel + 1;
				item.IsVisible = true;

				itemDeDestino.Itens.Add(item);

				// Applies the same field reset recursively to every pasted descendant.
				this.resetItensFilhos(item);

				if (item.State == State.Unchanged)
				{
					item.State = State.Modified;
				}
			}

			// Siblings under the destination are renumbered 1..n, and levels are rebuilt from the
			// destination level + 1 down.
			this.rebuildOrdem(itemDeDestino.Itens);
			this.rebuildNivel(itemDeDestino.Nivel + 1, itemDeDestino.Itens);

			this.CalculaDatas(Dto.Itens);
			this.RefreshColunas(Dto.Itens);

			this.reloadItens();
		}

		public ItemDTO Anterior(ItemDTO item)
		{
			// Only live siblings count; the result is null when there are fewer than two, or the
			// item is first or not found (IndexOf gives -1).
			System.Collections.Generic.List<ItemDTO> itensMae = this.ItensNaoExcluidos(item.ItemMae.Itens);

			if (itensMae.Count <= 1)
			{
				return null;
			}

			int index = itensMae.IndexOf(item);

			if (index <= 0)
			{
				return null;
			}

			return itensMae[index - 1];
		}

		public ItemDTO Proximo(ItemDTO item)
		{
			System.Collections.Generic.List<ItemDTO> itensMae = this.ItensNaoExcluidos(item.ItemMae.Itens);

			if (itensMae.Count <= 1)
			{
				return null;
			}

			int index = itensMae.IndexOf(item);

			if (index == itensMae.Count - 1)
			{
				return null;
			}

			return itensMae[index + 1];
		}

		public bool PodeExcluir(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (itens.Any(c => c.IsLavoura == true))
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades.");
				return false;
			}

			return true;
		}

		public bool PodeAumentarOuDiminuirRecuo(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (itens.Any(c => c.IsLavoura == true))
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades.");
				return false;
			}

			// Rows must share one Nivel, and each must directly follow the previous one among live
			// siblings, so the selection must be in tree order.
			if (itens.Select(c => c.Nivel).Distinct().Count() > 1)
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades do mesmo nível.");
				return false;
			}

			for (int i = 1; i < itens.Count; i++)
			{
				if (this.Anterior(itens[i]) != itens[i - 1])
				{
					MessageBox.Show("Esta operação só pode ser realizada com seleções contíguas.");
					return false;
				}
			}

			return true;
		}

		public bool PodeMover(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (itens.Any(c => c.IsLavoura == true))
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades.");
				return false;
			}

			if (itens.Select(c => c.Nivel).Distinct().Count() > 1)
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades do mesmo nível.");
				return false;
			}

			for (int i = 1; i < itens.Count; i++)
			{
				if (this.Anterior(itens[i]) != itens[i - 1])
				{
					MessageBox.Show("Esta operação só pode ser realizada com seleções contíguas.");
					return false;
				}
			}

			return true;
		}

		public bool PodeMoverParaCima(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (!this.PodeMover(itens))
			{
				return false;
			}

			// The first selected row needs a live sibling before it.
			if (this.Anterior(itens.First()) == null)
			{
				return false;
			}

			return true;
		}

		public bool PodeMoverParaBaixo(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (!this.PodeMover(itens))
			{
				return false;
			}

			if (this.Proximo(itens.Last()) == null)
			{
				return false;
			}

			return true;
		}

		public bool PodeCopiar(System.Collections.Generic.List<ItemDTO> itens)
		{
			if (itens.Any(c => c.IsLavoura == true))
			{
				MessageBox.Show("Esta operação só pode ser realizada com atividades.");
				return false;
			}

			for (int i = 1; i < itens.Count; i++)
			{
				if (this.Anterior(itens[i]) != itens[i - 1])
				{
					MessageBox.Show("Esta operação só pode ser realizada com seleções contíguas.");
					return false;
				}
			}

			return true;
		}

		public bool PodeColar(ItemDTO itemDeDestino)
		{
			System.Collections.Generic.List<ItemDTO> itens = null;

			// Any clipboard or deserialization error is swallowed and reported as nothing to
			// paste.
			try
			{
				itens = MySerializer.DeserializeWithDCS<System.Collections.Generic.List<ItemDTO>>(System.Windows.Forms.Clipboard.GetText());
			}
			catch
			{
			}

			if (itens == null || itens.Count == 0)
			{
				MessageBox.Show("Não há nada a colar.");
				return false;
			}

			return true;
		}

		public bool HasAlteracoes()
		{
			return this.hasAlteracoes(Dto.Itens);
		}

		public void CalculaDatas(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in itens.Where(c => c.State != State.Deleted))
			{
				// Children are computed first, so a parent uses its children's already rolled-up
				// dates.
				this.CalculaDatas(item.Itens);

				// Count includes deleted children; if all are deleted, Min/Max over the empty live
				// set return null and the dates become null.
				if (item.Itens.Count > 0)
				{
					// Start is the earliest child start or end date, and end is the latest;
					// children on days 1–10 and 5–20 give the parent 1–20. Null dates are ignored
					// by Min/Max, and comparisons with null are false.
					DateTime? minDataInicio = this.ItensNaoExcluidos(item.Itens).Min(c => c.DataInicio);
					DateTime? maxDataInicio = this.ItensNaoExcluidos(item.Itens).Max(c => c.DataInicio);

					DateTime? minDataTermino = this.ItensNaoExcluidos(item.Itens).Min(c => c.DataTermino);
					DateTime? maxDataTermino = this.ItensNaoExcluidos(item.Itens).Max(c => c.DataTermino);

					DateTime? dataInicio = minDataInicio;

					if (minDataTermino < minDataInicio)
					{
						dataInicio = minDataTermino;
					}

					DateTime? dataTermino = maxDataTermino;

					if (maxDataInicio > maxDataTermino)
					{
						dataTermino = maxDataInicio;
					}

					item.DataInicio = dataInicio;
					item.DataTermino = dataTermino;
				}
				else if (item.IsLavoura == true)
				{
					item.DataInicio = null;
					item.DataTermino = null;
				}
			}
		}

		public void RefreshColunas(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in itens.Where(c => c.State != State.Deleted))
			{
				foreach (ColunaDTO coluna in item.Colunas)
				{
					// Flags each date column that falls within the item's range.
					coluna.HasAtividade = MyDate.Between(coluna.Data, item.DataInicio, item.DataTermino);
				}

				this.RefreshColunas(item.Itens);
			}
		}

		public System.Collections.Generic.List<ItemDTO> ItensNaoExcluidos(System.Collections.Generic.List<ItemDTO> itens)
		{
			return itens.Where(c => c.State != State.Deleted).ToList();
		}

		private bool hasAlteracoes(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in itens)
			{
				if (this.hasAlteracoes(item.Itens))
				{
					return true;
				}

				// Any state other than Unchanged anywhere in the tree, Deleted included, counts as
				// a change.
				if (item.State != State.Unchanged)
				{
					return true;
				}
			}

			return false;
		}

		private void reloadItens()
		{
			this.itens.Clear();
			// Depth-first, parent before children, so list order matches the tree; hidden or
			// deleted rows drop out together with their subtrees.
			this.reloadItensChilds(Dto.Itens.Where(c => c.IsVisible == true).ToList());
		}

		private void reloadItensChilds(System.Collections.Generic.List<ItemDTO> itensChilds)
		{
			foreach (ItemDTO itemChild in itensChilds.Where(c => c.IsVisible == true && c.State != State.Deleted))
			{
				this.itens.Add(itemChild);
				this.reloadItensChilds(itemChild.Itens);
			}
		}

		private void colapseChilds(ItemDTO itemMae)
		{
			itemMae.IsCollapsed = true;

			foreach (ItemDTO item in itemMae.Itens)
			{
				item.IsVisible = false;
				this.colapseChilds(item);
			}
		}

		private int proximaOrdem(ItemDTO itemMae)
		{
			if (!itemMae.Itens.Any(c => c.State != State.Deleted))
			{
				return 1;
			}

			return itemMae.Itens.Where(c => c.State != State.Deleted).Max(c => c.Ordem) + 1;
		}

		private void rebuildNivel(int nivelInicial, System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in itens)
			{
				item.Nivel = nivelInicial;
				this.rebuildNivel(nivelInicial + 1, item.Itens);
			}
		}

		private void rebuildOrdem(System.Collections.Generic.List<ItemDTO> itens)
		{
			// Each sibling list is numbered from 1 on its own.
			int ordem = 0;

			foreach (ItemDTO item in itens)
			{
				item.Ordem = ++ordem;
				this.rebuildOrdem(item.Itens);
			}
		}

		private void expandAllChild(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in this.ItensNaoExcluidos(itens))
			{
				// A row with no live children is marked collapsed; reloadItens runs again at every
				// recursion level.
				item.IsCollapsed = !this.HasChilds(item);
				item.IsVisible = true;
				this.expandAllChild(item.Itens);
			}

			this.reloadItens();
		}

		private void colapseAllChild(System.Collections.Generic.List<ItemDTO> itens)
		{
			foreach (ItemDTO item in this.ItensNaoExcluidos(itens))
			{
				item.IsCollapsed = true;
				// Only lavoura rows stay visible after collapsing all.
				item.IsVisible = item.IsLavoura;

				this.colapseAllChild(item.Itens);
			}

			this.reloadItens();
		}

		private void resetItensFilhos(ItemDTO itemMae)
		{
			// Descendants get fresh ids and levels, but their State is left unchanged.
			foreach (ItemDTO item in itemMae.Itens)
			{
				item.IdLavoura = itemMae.IdLavoura;
				item.IdAtividade = 0;
				item.IdAtividadeMae = itemMae.IdAtividade;
				item.Nivel = itemMae.Nivel + 1;
				item.IsVisible = true;

				this.resetItensFilhos(item);
			}
		}
	}
}
