using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using static DataTransfer.DTO.AtividadesAgricolasDTO;
using Infra.Type;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Facilities.classes;
using Facilities.Caches;
using GRBase.generico;

namespace RenvoLio
{
    public partial class FAtividadesAgricolas : GenericFormChild
    {
        private FiltroDTO filtroDto;
        private readonly AtividadesAgricolasFormManager manager = new AtividadesAgricolasFormManager();

        public FAtividadesAgricolas()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Inicializa o grid
        /// </summary>
        private void initGrid()
        {
            // Alinha o texto do cabeçalho da coluna de atividades à esquerda
            grid.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // Inclui as colunas de data e informa o DataSource do grid
            updateGrid();
            grid.DataSource = manager.Itens;
        }
        
        /// <summary>
        /// Inclui as colunas com as datas do gráfico
        /// </summary>
        private void initColumns()
        {
            // Alinha o texto do cabeçalho da coluna de atividades à esquerda
            grid.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // Remove quaisquer colunas extras além das colunas de atividade, início e término
            while (grid.Columns.Count > 3) {
                // Removing at index 3 over and over drops every date column and keeps the three
                // fixed columns.
                grid.Columns.RemoveAt(3);
            }
            
            // Inclui as colunas do período
            foreach(var data in manager.Dto.Datas)
            {
                var column = new DataGridViewTextBoxColumn();
                // Date headers show day and month only, matching the dd/MM format of the start and
                // end columns.
                column.HeaderText = data.ToString("dd/MM");
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Frozen = false;
                column.Width = 40;
                column.HeaderCell.Style.Font = new Font(grid.DefaultCellStyle.Font.FontFamily, 7, FontStyle.Regular);
                grid.Columns.Add(column);
            }
        }
        
        /// <summary>
        /// Atualiza o grid
        /// </summary>
        private void updateGrid()
        {
            grid.SuspendLayout();
            // The grid is detached before the reload and the column rebuild, so it never reads the
            // list while that list and the date columns are being replaced.
            grid.DataSource = null;

            // Atualiza os dados do manager com o filtro
            manager.Load(filtroDto);

            // Atualiza os dados do DataSource e as colunas conforme as datas envolvidas
            initColumns();
            grid.DataSource = manager.Itens;
            
            grid.ResumeLayout();
        }

        /// <returns>Lista de itens selecionados</returns>
        private List<ItemDTO> getItensSelecionados()
        {
            List<ItemDTO> itens = new List<ItemDTO>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                itens.Add( (ItemDTO) row.DataBoundItem );
            }
            
            // Devolve os itens ordenados conforme a ordenação no gráfico inicial
            return itens.OrderBy(c => c.Ordem).ToList();
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer delays the search until 250 ms after the last keystroke.
            timerLocalizar.Stop();
            timerLocalizar.Start();            
        }

        private void FAtividadesAgricolas_Load(object sender, EventArgs e)
        {
            // The company defaults to 0 when no ID_EMPRESA preference is stored.
            filtroDto = BusinessDelegate.InicializaFiltroAtividadesAgricolas(Login.IdUsuario, Login.GetPreferenciaAsInt("ID_EMPRESA", 0));
            initGrid();
            CacheLocal.Operadores = null;
            CacheLocal.OperacoesAgricolas = null;
        }

        private void FAtividadesAgricolas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                btIncluir_Click(sender, e);
            }
            else if ( e.KeyCode == Keys.F2 )
            {
                btEditar_Click(sender, e);
            }
            else if ( e.KeyCode == Keys.Delete && grid.Focused )
            {
                // Delete only removes items when the grid has focus, so Delete still works for
                // editing inside the search box.
                btExcluir_Click(sender, e);
            }
            else if ( e.KeyCode == Keys.S && e.Control )
            {
                btSalvar_Click(sender, e);
            }
            else if ( e.KeyCode == Keys.Z && e.Control )
            {
                btDesfazer_Click(sender, e);
            }
            else if ( e.KeyCode == Keys.Left && e.Control )
            {
                btDiminuirRecuo_Click(sender, e);
                // Handled keeps the grid from also acting on Ctrl plus an arrow key after the
                // indent or move.
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Right && e.Control )
            {
                btAumentarRecuo_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Up && e.Control )
            {
                btMoverParaCima_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Down && e.Control )
            {
                btMoverParaBaixo_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Add && e.Control )
            {
                btExpandir_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Subtract && e.Control )
            {
                btColapsar_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.C && e.Control)
            {
                btCopiar_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.V && e.Control )
            {
                btColar_Click(sender, e);
                e.Handled = true;
            }
            else if ( e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            // Verifica se form possui itens selecionados
            if (grid.SelectedRows.Count == 0)
            {
                return; // Sai se não houver itens selecionados
            }
            if (grid.SelectedRows.Count > 1) 
            {
                MessageBox.Show("Esta operação só pode ser realizada com apenas um item selecionado.");
                return; // Sai se mais de uma atividade estiver selecionada
            }
            
            var current = grid.SelectedRows[0].DataBoundItem as ItemDTO;
            // The new item is built from the selected one and marked INS. It is added to the
            // manager only when the dialog returns OK.
            var item = new ItemDTO(current);

            // Exibe o formulário para editar os dados da atividade
            item.State = State.INSERT;
            var form = new FEditaAtividadeAgricola(manager.Dto.DuracaoMaximaDeAtividade, manager.GetItemLavoura(current).Descricao, item);
            if ( form.ShowDialog() == DialogResult.OK )
            {
                manager.Add(item);
                SelectRow(grid, item);
            }
        }

        private void btEditar_Click(object sender, EventArgs e)
        {
            // Verifica se form possui itens selecionados
            if (grid.SelectedRows.Count == 0)
            {
                return; // Sai se não houver itens selecionados
            }
            if (grid.SelectedRows.Count > 1) 
            {
                MessageBox.Show("Esta operação só pode ser realizada com apenas um item selecionado.");
                return; // Sai se mais de uma atividade estiver selecionada
            }
            
            // With exactly one row selected, First() is that row's item.
            var item = getItensSelecionados().First();
            if (item.IsLavoura) 
            {
                MessageBox.Show("Esta operação só pode ser realizada com atividades.");
                return; // Sai se for uma Lavoura
            }
            
            // Exibe o formulário para editar os dados da atividade
            var form = new FEditaAtividadeAgricola(manager.Dto.DuracaoMaximaDeAtividade, manager.GetItemLavoura(item).Descricao, item);
            if ( form.ShowDialog() == DialogResult.OK )
            {
                manager.Update(item);
                SelectRow(grid, item);
            }
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            // Verifica se form possui itens selecionados
            if (grid.SelectedRows.Count == 0)
            {
                return; // Sai se não houver itens selecionados
            }

            var itensSelecionados = getItensSelecionados();
            if ( !manager.PodeExcluir(itensSelecionados) ) {
                return; // Sai se não atendem as condições para exclusão
            }            
            if ( MessageBox.Show("Deseja realmente excluir?", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK )
            {
                return; // Sai se usuário não confirmou a exclusão
            }

            // The row to select afterwards is found before the delete, while the selected items
            // are still in the list. If nothing comes before the first item, its parent is
            // selected instead.
            var anterior = manager.Anterior(itensSelecionados.First());
            if (anterior == null)
            {
                anterior = getItensSelecionados().First().ItemMae;
            }
            
            manager.Delete(itensSelecionados);
            SelectRow(grid, anterior);
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            // A refused save keeps the pending changes on screen; the manager has shown why.
            if (manager.Save())
                updateGrid();
        }

        private void btDesfazer_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja realmente desfazer as alterações?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            
            // Após descartar todas as alterações o manager recarrega todas as informações do banco
            updateGrid();
        }

        private void btFiltro_Click(object sender, EventArgs e)
        {
            if (manager.HasAlteracoes())
            {
                var opcao = MessageBox.Show("Existem alterações pendentes. Deseja salvar?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (opcao == DialogResult.Yes)
                {
                    // Choosing "Yes" saves before the filter dialog opens, "Cancel" aborts, and
                    // "No" goes on while keeping the pending changes.
                    btSalvar_Click(sender, e);
                }
                else if (opcao == DialogResult.Cancel)
                {
                    return;
                }
            }
            
            var form = new FFiltroAtividadesAgricolas(filtroDto);
            if (form.ShowDialog() == DialogResult.OK)
            {
                filtroDto = form.Dto.Filtro;
                // The chosen company is saved as a preference, so the next load starts with it.
                Login.SetPreferencia("ID_EMPRESA", filtroDto.IdEmpresa);
                updateGrid();
            } 
            else 
            {
                // On cancel, the filter is set back to the copy the dialog kept, which undoes any
                // edits the dialog made to the shared filter object.
                filtroDto = form.FiltroOriginal;
            }
        }

        private void btPreferencias_Click(object sender, EventArgs e)
        {
            if (manager.HasAlteracoes())
            {
                var opcao = MessageBox.Show("Existem alterações pendentes. Deseja salvar?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (opcao == DialogResult.Yes)
                {
                    btSalvar_Click(sender, e);
                }
                else if (opcao == DialogResult.Cancel)
                {
                    return;
                }
            }

            var form = new FPreferenciasDeAtividadesAgricolas();
            if (form.ShowDialog() == DialogResult.OK)
            {
                updateGrid();
            }
        }
        
        private void btDiminuirRecuo_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            var itensSelecionados = getItensSelecionados();
            if (!manager.PodeAumentarOuDiminuirRecuo(itensSelecionados))
            {
                return; // Sai se não atendem as condições para alterar recuo
            }
            
            manager.DiminuiRecuo(itensSelecionados);
            SelectRows(grid, itensSelecionados.ToArray());
        }

        private void btAumentarRecuo_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            var itensSelecionados = getItensSelecionados();
            if (!manager.PodeAumentarOuDiminuirRecuo(itensSelecionados))
            {
                return; // Sai se não atendem as condições para alterar recuo
            }
            
            manager.AumentaRecuo(itensSelecionados);
            SelectRows(grid, itensSelecionados.ToArray());
        }

        private void btMoverParaCima_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            var itensSelecionados = getItensSelecionados();
            if ( !manager.PodeMoverParaCima(itensSelecionados) ) {
                return; // Sai se não atendem as condições
            }
            
            manager.MoveParaCima(itensSelecionados);
            SelectRows(grid, itensSelecionados.ToArray());
        }

        private void btMoverParaBaixo_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            var itensSelecionados = getItensSelecionados();
            if ( !manager.PodeMoverParaBaixo(itensSelecionados) ) {
                return; // Sai se não atendem as condições
            }
            
            // Items are moved starting from the highest Ordem. Otherwise a selected item moving
            // down could be swapped past another selected item just below it.
            manager.MoveParaBaixo(itensSelecionados.OrderByDescending(c => c.Ordem).ToList());
            SelectRows(grid, itensSelecionados.ToArray());
        }

        private void btExpandir_Click(object sender, EventArgs e)
        {
            manager.ExpandAll();
        }

        private void btColapsar_Click(object sender, EventArgs e)
        {
            manager.ColapseAll();
        }

        private void btCopiar_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            var itensSelecionados = getItensSelecionados();
            if ( !manager.PodeCopiar(itensSelecionados) ) {
                return; // Sai se não atendem as condições
            }
            
            manager.Copia(itensSelecionados);
        }

        private void btColar_Click(object sender, EventArgs e)
        {
            // Verifica se form possui itens selecionados
            if (grid.SelectedRows.Count == 0)
            {
                return; // Sai se não houver itens selecionados
            }
            if (grid.SelectedRows.Count > 1)
            {
                MessageBox.Show("Esta operação só pode ser realizada com apenas um item selecionado.");
                return; // Sai se mais de uma atividade estiver selecionada
            }

            var item = getItensSelecionados().First();
            if ( !manager.PodeColar(item) ) {
                return; // Sai se não atender todas as condições
            }
            
            manager.Cola(item);
            SelectRow(grid, item);
        }

        private void btExcel_Click(object sender, EventArgs e)
        {
            
        }

        private void btPdf_Click(object sender, EventArgs e)
        {
            
        }

        private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Descarta itens de cabeçalho e as colunas de início e término
            if (e.RowIndex == -1 || e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                return;
            }        
            
            var item = (ItemDTO) grid.Rows[e.RowIndex].DataBoundItem;
            if (e.ColumnIndex == 0)
            {
                // The default cell background and selection are painted first, so only the icon
                // and caption are drawn over them.
                e.Paint(e.ClipBounds, e.PaintParts);
                
                /// Desenha os botões de expandir e recolher
                if (manager.HasChilds(item))
                {
                    // Each level indents the tree by 15 px. At Nivel 2 the expand or collapse icon
                    // is drawn at X+30, and the caption below at X+47, which leaves 17 px for the
                    // icon.
                    e.Graphics.DrawImage(item.IsCollapsed ? GRBase.Properties.Resources.collapsed : GRBase.Properties.Resources.expanded, e.CellBounds.X + (item.Nivel * 15), e.CellBounds.Y);
                }
                
                /// Desenha a descrição da atividade
                using (var brushDoTexto = new SolidBrush(e.CellStyle.ForeColor))
                    e.Graphics.DrawString(item.Caption, e.CellStyle.Font, brushDoTexto, e.CellBounds.X + (item.Nivel * 15) + 17, e.CellBounds.Y + 2);
                // Handled stops the grid from drawing the bound text again on top of the custom
                // caption.
                e.Handled = true;
                
                return;
            }

            /// Remove as bordas não definidas
            if (e.AdvancedBorderStyle.All == DataGridViewAdvancedCellBorderStyle.NotSet)
            {
                // Without borders, adjacent day cells form one continuous bar.
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
            }
            
            /// Corrige a cor das células selecionadas
            if (e.CellStyle.SelectionBackColor != e.CellStyle.BackColor)
            {
                // Date cells use their normal background even when selected, so a selected row
                // does not hide its bars.
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }

            // The first three grid columns are activity, start and end, and initColumns keeps
            // exactly those before adding one column per date. So the date list index is the grid
            // column minus 3. For example, grid column 5 maps to Colunas[2], the third date of the
            // period.
            var coluna = item.Colunas[e.ColumnIndex - 3];
            
            /// Sai se a célula não conter nenhuma atividade
            if (!coluna.HasAtividade) {
                return;
            }
           
            /// Prepara a pincel para desenhar na célula
            using var pen = new Pen(manager.HasChilds(item) ? Color.Black : Color.Blue, 6);
            using var brush = new SolidBrush(e.CellStyle.BackColor);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            e.CellStyle.Padding = new Padding(0);
            
            /// Verifica se a atividade ocupa toda a célula
            if (coluna.Data == item.DataInicio && coluna.Data == item.DataTermino) 
            {
                pen.SetLineCap(LineCap.SquareAnchor, LineCap.SquareAnchor, DashCap.Flat);
                // A single-day activity is inset 15 px on both sides. In a 40 px column that
                // leaves a 10 px bar in the middle.
                e.Graphics.DrawLine(pen, e.CellBounds.X + 15, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.X + e.CellBounds.Width - 15, e.CellBounds.Y + e.CellBounds.Height / 2);
            }
            
            /// Verifica se a atividade ocupa apenas a metade direita da célula
            else if (coluna.Data == item.DataInicio) 
            { 
                pen.SetLineCap(LineCap.SquareAnchor, LineCap.Flat, DashCap.Flat);
                // On the start day the bar begins 15 px in and runs to the right edge, so it joins
                // the next day's cell without a gap.
                e.Graphics.DrawLine(pen, e.CellBounds.X + 15, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height / 2);
            }
            
            /// Verifica se a atividade ocupa apenas a metade esquerda da célula
            else if (coluna.Data == item.DataTermino) 
            {
                pen.SetLineCap(LineCap.Flat, LineCap.SquareAnchor, DashCap.Flat);
                // On the end day the bar runs from the left edge to 15 px before the right edge.
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.X + e.CellBounds.Width - 15, e.CellBounds.Y + e.CellBounds.Height / 2);
            } 
            
            /// Atividade ocupa espaço integral da célula
            else 
            {
                pen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height / 2);
            }
            
            e.Handled = true;
        }

        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Descarta itens de cabeçalho e colunas do período
            if (e.RowIndex == -1 || e.ColumnIndex > 0) {
                // Only the tree column toggles expand and collapse; double-clicks on headers and
                // date cells are ignored.
                return;
            }        

            var current = (ItemDTO) grid.Rows[e.RowIndex].DataBoundItem;
            if ( current.IsCollapsed ) {
                manager.Expand(current);
            }
            else {
                manager.Colapse(current);
            }
            // The clicked item is selected again after the tree changes, so the selection follows
            // it.
            SelectRow(grid, current);
        }

        private void grid_Paint(object sender, PaintEventArgs e)
        {
            using var pen = new Pen(Color.Silver, 2);
            pen.SetLineCap(LineCap.Triangle, LineCap.Triangle, DashCap.Flat);
            // The separator is drawn at the right edge of the frozen columns. With widths 250 + 60
            // + 60, it sits at x = 370.
            int x = grid.Columns[0].Width;
            x += grid.Columns[1].Width;
            x += grid.Columns[2].Width;
            e.Graphics.DrawLine(pen, x, 0, x, grid.Height);
        }

        private void timerLocalizar_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbLocalizar.Text))
            {
                // Every node is expanded before filtering, so matches under a collapsed parent can
                // be shown. An empty search leaves the tree as it is.
                btExpandir_Click(sender, e);
            }
            // Binding is resumed so the grid picks up rows that ExpandAll made visible. It is then
            // suspended while rows are hidden, since WinForms throws when hiding the current row
            // of a bound grid while its CurrencyManager is active, and resumed after the loop.
            var currencyManager = (CurrencyManager)BindingContext[grid.DataSource];
            currencyManager.ResumeBinding();
            currencyManager.SuspendBinding();
            foreach (DataGridViewRow row in grid.Rows) 
            {
                if (string.IsNullOrEmpty(tbLocalizar.Text))
                {
                    row.Visible = true;
                }
                else
                {
                    ItemDTO item = row.DataBoundItem as ItemDTO;
                    // Field rows keep their current visibility, so matching activities are never
                    // left without their field line above them.
                    if (!item.IsLavoura) {
                        // The comparison ignores case because both sides are upper-cased.
                        row.Visible = item.Descricao.ToUpper().Contains(tbLocalizar.Text.ToUpper());
                    }
                }
            }
            currencyManager.ResumeBinding();
             
            // The timer is stopped so each pause in typing runs the search only once.
            timerLocalizar.Stop();            
        }

        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters typed while the grid has focus go to the search box, and the caret is
            // moved to the end so typing can continue. Control keys (Backspace, Enter, Ctrl
            // shortcuts) are not text and stay out of the search.
            if (char.IsControl(e.KeyChar)) return;
            tbLocalizar.Text += e.KeyChar.ToString();
            tbLocalizar.Focus();
            tbLocalizar.SelectionStart = tbLocalizar.Text.Length;
        }

        private void FAtividadesAgricolas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (manager.HasAlteracoes())
            {
                if (MessageBox.Show("Existem alterações não salvas. Deseja continuar e perder estas alterações?", Text, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    // Closing is cancelled only if the user refuses to lose unsaved changes.
                    e.Cancel = true;
                }
            }
        }

        private void tbLocalizar_KeyDown(object sender, KeyEventArgs e)
        {
            if (grid.SelectedRows.Count <= 0) {
                return;
            }
            var index = grid.SelectedRows[0].Index;
            // Up and Down in the search box move the grid selection by one row, staying within the
            // first and last rows.
            if (e.KeyCode == Keys.Up)
            {
                if (index > 0)
                {
                    grid.ClearSelection();
                    index--;
                    grid.Rows[index].Selected = true;
                    // Selecting cell 0 as well moves the grid's current cell along with the
                    // selected row.
                    grid.Rows[index].Cells[0].Selected = true;
                }
            } 
            else if (e.KeyCode == Keys.Down) 
            {
                if (index < grid.RowCount - 1)
                {
                    grid.ClearSelection();
                    index++;
                    grid.Rows[index].Selected = true;
                    grid.Rows[index].Cells[0].Selected = true;
                }
            }            
            
        }

        private void FAtividadesAgricolas_Shown(object sender, EventArgs e)
        {
            tbLocalizar.Focus();
        }
    }
}
