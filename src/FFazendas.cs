/*
 * Shows farms in a grid that the user can search, sort, add to, edit, delete, activate,
 * deactivate, export, and open the plots of. The inicializa method runs when the form is shown and
 * again on refresh. It reloads the company and business-unit caches, fetches the farm list from
 * the web service into dto, binds it, reapplies the search text and picks the row to select. Add,
 * edit and delete keep two lists in step: dto.Fazendas, the full list, and the possibly filtered
 * source the grid shows, reached through CurrentSource. After each of them, CacheLocal.Fazendas is
 * cleared.
 */
using ExcelUtility;
using Facilities.Caches;
using Facilities.classes;
using IxsaVan.generico;
using Presentation.Infra.Context;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Services = WebserviceClients.Services;

namespace RenvoLio
{
	public partial class FFazendas : GenericFormChild
	{
		/// <summary>
		/// Full farm list as last loaded; the search filter always starts from this list, not from
		/// what the grid shows.
		/// </summary>
		private DataTransfer.DTO.FazendasDTO dto;
		/// <summary>
		/// Id of the farm to select after a reload; btIncluir_Click sets it to the new farm, and 0
		/// means select the first row.
		/// </summary>
		private int idFazendaASelecionar;
		/// <summary>
		/// Bold font made on first need by grid_CellPainting and reused afterwards.
		/// </summary>
		private Font fonteNegrito;

		public FFazendas()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any error from the caches or the service is shown to the user, and the cursor is reset
		/// in every case.
		/// </summary>
		private void inicializa()
		{
			try
				{
					Cache.Atualiza(new List<CacheBase>() { Cache.EmpresaCache, Cache.UnidadeDeNegocioCache });

					dto = Services.PlanejamentoAgricola.ConsultaFazendasDTO(Login.SessionId);

					grid.DataSource = dto.Fazendas;

					// Calls the search handler directly, so a reload keeps showing only what
					// matches the text still in the box; it passes null because the handler reads
					// only the text box.
					tbLocalizar_TextChanged(tbLocalizar, null);

					grid.ClearSelection();

					// Falls back to the first row when nothing was remembered or the farm is no
					// longer in the list. With no rows at all (a search that finds nothing),
					// nothing is selected.
					if (idFazendaASelecionar == 0 || dto.Fazendas.All(c => c.IdFazenda != idFazendaASelecionar))
						{
							if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
						}
					else
							foreach (DataGridViewRow row in grid.Rows)
								if (((DataTransfer.DTO.FazendasDTO.FazendaDTO)row.DataBoundItem).IdFazenda == idFazendaASelecionar)
								{
									row.Selected = true;
									break;
								}
				}
			catch (Exception exc)
				{
					showMessage(exc);
				}
			finally
				{
					showDefaultCursor();
				}
		}

		/// <summary>
		/// Loads data only once the window is on screen, then puts the caret in the search box so
		/// typing starts a search at once.
		/// </summary>
		private void view_Shown(object sender, EventArgs e)
		{
			inicializa();
			tbLocalizar.Focus();
		}

		/// <summary>
		/// Shortcut keys call the toolbar handlers directly with null arguments, which none of them
		/// read.
		/// </summary>
		private void view_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
				{
					case Keys.Insert:
						btIncluir_Click(btIncluir, null);
					break;
					case Keys.F2:
						btEditar_Click(btEditar, null);
					break;
					case Keys.Delete:
					{
						// Delete only deletes a farm when the grid has focus, so pressing Delete
						// in the search box edits the text instead.
						if (grid.Focused)
							btExcluir_Click(btExcluir, null);
						break;
					}
					case Keys.F5:
						btAtualizar_Click(btAtualizar, null);
					break;
					case Keys.Escape:
					{
						Close();
						break;
					}
				}
		}

		private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0) return;
			// Rows whose IdFazenda is 0 are drawn bold. The bold Font is built once and kept, so a
			// Font is not built on every paint of a styled cell.
			if (((DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.Rows[e.RowIndex].DataBoundItem).IdFazenda==0)
				if (!e.CellStyle.Font.Bold)
					e.CellStyle.Font = fonteNegrito ??= new Font(grid.DefaultCellStyle.Font.Name, grid.DefaultCellStyle.Font.Size, FontStyle.Bold);
		}

		private void btIncluir_Click(object sender, EventArgs e)
		{
			// An id of 0 opens the editor for a new farm.
			FEditaFazenda f = new FEditaFazenda(0);
			if (f.ShowDialog() != DialogResult.OK) return;
			idFazendaASelecionar = f.Dto.Fazenda.IdFazenda;
			DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = f.FazendaDTO;
			// Inserts one place before the end: with 10 farms the new one takes index 9 and the
			// old last farm moves to 10.
			dto.Fazendas.Insert(dto.Fazendas.Count - 1, dtoFazenda);
			// Uses the same rule as the main list, but the index comes from the filtered view
			// bound to the grid, which a search may have left empty.
			CurrentSource<DataTransfer.DTO.FazendasDTO.FazendaDTO>(grid).Insert(Math.Max(grid.Rows.Count-1, 0), dtoFazenda);
			SelectRow(grid, dtoFazenda);
			// Clears the shared farm cache so other screens reload it.
			CacheLocal.Fazendas = null;
		}

		/// <summary>
		/// Also runs on a double-click in the grid.
		/// </summary>
		private void btEditar_Click(object sender, EventArgs e)
		{
			if (grid.SelectedRows.Count == 0) return;
			DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = (DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;
			FEditaFazenda f = new FEditaFazenda(dtoFazenda.IdFazenda);
			if (f.ShowDialog() != DialogResult.OK) return;
			DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazendaNovo = f.FazendaDTO; // Isolar o novo dto numa variável temporária...
			// The full list and the shown list can differ when a search is active, so the position
			// is looked up separately in each, and the new object replaces the old one in both.
			int idx = dto.Fazendas.IndexOf(dtoFazenda); // Remover e inserir o novo dto no DTO principal da tela...
			dto.Fazendas.RemoveAt(idx);
			dto.Fazendas.Insert(idx, dtoFazendaNovo);

			idx = grid.SelectedRows[0].Index;// Remover e inserir o novo dto na source que está sendo exibida na tela...
			CurrentSource<DataTransfer.DTO.FazendasDTO.FazendaDTO>(grid).RemoveAt(idx);
			CurrentSource<DataTransfer.DTO.FazendasDTO.FazendaDTO>(grid).Insert(idx, dtoFazendaNovo);

			SelectRow(grid, dtoFazendaNovo);
			CacheLocal.Fazendas = null;

		}

		private void btExcluir_Click(object sender, EventArgs e)
		{
			try
				{
					if (grid.SelectedRows.Count == 0) return;
					DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = (DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;
					if (!Confirma("Confirma exclusão?")) return;

					showWaitCursor();
					// The service call comes first; if it throws, control jumps to catch and both
					// lists stay unchanged.
					Services.PlanejamentoAgricola.ExcluiFazenda(Login.SessionId, dtoFazenda.IdFazenda);

					dto.Fazendas.Remove(dtoFazenda);

					RemoveRow(grid, CurrentSource<DataTransfer.DTO.FazendasDTO.FazendaDTO>(grid), dtoFazenda);
					CacheLocal.Fazendas = null;
				}
			catch (Exception exc)
				{
					showMessage(exc);
				}
			finally
				{
					showDefaultCursor();
				}
		}

		private void btReativar_Click(object sender, EventArgs e)
		{
			try
				{
					if (grid.SelectedRows.Count == 0) return;
					DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = (DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;
					// Active state is the text "Sim" or "Não", and the same object is bound to the
					// grid. Changing it in place after the service call and then refreshing
					// repaints the row.
					if (dtoFazenda.Ativa == "Sim")
						{
							MessageBox.Show("A fazenda selecionada já está ativa.");
							return;
						}
					if (MessageBox.Show("Reativar a fazenda " + dtoFazenda.NomeDaFazenda + "?", "Reativação de fazenda", MessageBoxButtons.OKCancel) != DialogResult.OK)
						return;

					showWaitCursor();
					Services.PlanejamentoAgricola.AtivaFazenda(Login.SessionId, dtoFazenda.IdFazenda);
					dtoFazenda.Ativa = "Sim";
					grid.Refresh();
				}
			catch (Exception exc)
				{
					showMessage(exc);
				}
			finally
				{
					showDefaultCursor();
				}

		}

		private void btDesativar_Click(object sender, EventArgs e)
		{
			try
				{
					if (grid.SelectedRows.Count == 0) return;
					DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = (DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;
					if (dtoFazenda.Ativa == "Não")
						{
							MessageBox.Show("A fazenda selecionada já está inativa.");
							return;
						}
					if (MessageBox.Show("Deseja desativar a fazenda " + dtoFazenda.NomeDaFazenda + "?", "Desativação de fazenda", MessageBoxButtons.OKCancel) != DialogResult.OK)
						return;

					showWaitCursor();
					Services.PlanejamentoAgricola.DesativaFazenda(Login.SessionId, dtoFazenda.IdFazenda);
					dtoFazenda.Ativa = "Não";
					grid.Refresh();
				}
			catch (Exception exc)
				{
					showMessage(exc);
				}
			finally
				{
					showDefaultCursor();
				}
		}

		private void btVerTalhoes_Click(object sender, EventArgs e)
		{
			if (grid.SelectedRows.Count == 0) return;
			DataTransfer.DTO.FazendasDTO.FazendaDTO dtoFazenda = (DataTransfer.DTO.FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;
			// Opens the plots of the selected farm as a modal dialog; this list is not reloaded
			// afterwards.
			FTalhoes f = new FTalhoes(dtoFazenda.IdFazenda);
			f.ShowDialog();
		}	

		private void mnExportarParaPdf_Click(object sender, EventArgs e)
		{
			// Exports the grid as shown, with the window title as its heading.
			exportToPdf(grid, Text, null, Context.NomeDoAplicativo);
		}

        private void mnExportarParaExcel_Click(object sender, EventArgs e)
        {
            XlsViewer.View(grid, Context.NomeDoAplicativo, Text);
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter(grid, dto.Fazendas, tbLocalizar.Text);
        }

		private void btAtualizar_Click(object sender, EventArgs e)
		{
			// The caches are refreshed here and again inside inicializa; the search text and the
			// remembered farm id carry over into the reload.
			Cache.Atualiza(new List<CacheBase>() { Cache.EmpresaCache, Cache.UnidadeDeNegocioCache });
			inicializa();
		}

		/// <summary>
		/// Up and Down in the search box move the grid selection by one row, stopping at the ends.
		/// For example, Up on row 0 does nothing. The key is not marked handled, so the text box
		/// still receives it.
		/// </summary>
		private void tbLocalizar_KeyDown(object sender, KeyEventArgs e)
		{
			if (grid.RowCount <= 0)
				return;

			int i = grid.SelectedRows[0].Index;
			if (e.KeyCode == Keys.Up)
				{
					if (i > 0)
						{
							grid.ClearSelection();
							i--;
							grid.Rows[i].Selected = true;
							grid.Rows[i].Cells[0].Selected = true;
						}
				}
			else if (e.KeyCode == Keys.Down && i < grid.RowCount - 1)
				{
					grid.ClearSelection();
					i++;
					grid.Rows[i].Selected = true;
					grid.Rows[i].Cells[0].Selected = true;
				}
		}

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each header click sorts ascending by the column's bound property, so clicking again
            // does not reverse the order.
            SortGrid<DataTransfer.DTO.FazendasDTO.FazendaDTO>(grid, grid.Columns[e.ColumnIndex].DataPropertyName, SortOrder.Ascending);
        }

        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters typed in the grid are sent to the search box, and the caret is moved to
            // the end so typing continues there. Control keys (Backspace, Enter) are not text.
            if (char.IsControl(e.KeyChar)) return;
            tbLocalizar.Text += e.KeyChar.ToString();
            tbLocalizar.Focus();
            tbLocalizar.SelectionStart = tbLocalizar.Text.Length;
        }
    }
}
