/*
 * Shows the plots of one farm in a read-only grid and lets the user add, edit and delete them. On
 * Load it fetches the list from the PlanejamentoAgricola service, using the session id and the
 * farm id given to the constructor. The list is wrapped in a BindingList that is the grid's data
 * source, so adding or replacing an item updates the grid directly. Adding and editing go through
 * the FEditaTalhao dialog and only change the list when it returns OK. Deleting calls the service
 * first and removes the row afterwards.
 */
using DataTransfer.DTO;

using Facilities.classes;

using Newtonsoft.Json;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WebserviceClients.Services;

namespace RenvoLio
{
    public class FTalhoes : GRBase.generico.GenericFormModal
    {
        private readonly int idFazenda;
        private BindingList<EditaTalhaoDTO.TalhaoDTO> talhoes;
        private DataGridView grid;
        private Button btIncluir;
        private Button btAlterar;
        private Button btExcluir;
        private Button btFechar;

        public FTalhoes(int idFazenda)
        {
            InitializeComponent();
            this.idFazenda = idFazenda;
        }

        private void FTalhoes_Load(object sender, EventArgs e)
        {
            try
            {
                // The service result is copied into a BindingList because a BindingList raises
                // change events that the grid listens to.
                talhoes = new BindingList<EditaTalhaoDTO.TalhaoDTO>(PlanejamentoAgricola.ListaTalhoesDaFazenda(Login.SessionId, idFazenda).ToList());
                grid.DataSource = talhoes;
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
        }

        /// <summary>
        /// The grid has MultiSelect off and FullRowSelect on, so at most one row is selected. This
        /// is null when no row is selected, and every handler returns early in that case.
        /// </summary>
        private EditaTalhaoDTO.TalhaoDTO selecionado => grid.SelectedRows.Count == 0 ? null : (EditaTalhaoDTO.TalhaoDTO)grid.SelectedRows[0].DataBoundItem;

        private void btIncluir_Click(object sender, EventArgs e)
        {
            // The new plot starts with only IdFazenda set, which ties it to this farm.
            var f = new FEditaTalhao(new EditaTalhaoDTO { Talhao = new EditaTalhaoDTO.TalhaoDTO { IdFazenda = idFazenda } });
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // Whatever plot the dialog returns is appended to the list and selected.
            talhoes.Add(f.Talhao.Talhao);
            SelectRow(grid, f.Talhao.Talhao);
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            var talhao = selecionado;
            if (talhao == null) return;
            // FEditaTalhao writes into what it gets, so it edits a copy and a cancel leaves the row as it was.
            var copia = JsonConvert.DeserializeObject<EditaTalhaoDTO.TalhaoDTO>(JsonConvert.SerializeObject(talhao));
            var f = new FEditaTalhao(new EditaTalhaoDTO { Talhao = copia });
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // The dialog's result takes the position of the original object, which IndexOf locates
            // in the list.
            talhoes[talhoes.IndexOf(talhao)] = f.Talhao.Talhao;
            SelectRow(grid, f.Talhao.Talhao);
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                var talhao = selecionado;
                // Returns without calling the service if no row is selected or the user declines
                // the confirmation.
                if (talhao == null || !Confirma("Confirma exclusão do talhão " + talhao.Codigo + "?")) return;
                showWaitCursor();
                // The row is removed only after the service call succeeds. If the call throws, the
                // row stays and the error is shown.
                PlanejamentoAgricola.ExcluiTalhao(Login.SessionId, talhao.IdTalhao);
                RemoveRow(grid, talhoes, talhao);
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                // The cursor is restored on every exit path, including the early return above.
                showDefaultCursor();
            }
        }

        /// <summary>
        /// Passing a format also right-aligns the column. For example, "#,##0.00" shows the area
        /// with grouping and two decimals.
        /// </summary>
        private void adicionaColuna(string propriedade, string titulo, int largura, string formato = null)
        {
            var coluna = new DataGridViewTextBoxColumn { DataPropertyName = propriedade, HeaderText = titulo, Width = largura };
            if (formato != null)
                coluna.DefaultCellStyle = new DataGridViewCellStyle { Format = formato, Alignment = DataGridViewContentAlignment.MiddleRight };
            grid.Columns.Add(coluna);
        }

        private Button botao(string texto, int x, EventHandler clique)
        {
            // Every button sits at y 320, just below the grid, which ends at 308.
            var botao = new Button { Text = texto, Location = new Point(x, 320), Size = new Size(74, 22), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // Fechar passes null here; it closes the form through its DialogResult of Cancel
            // instead of a click handler.
            if (clique != null) botao.Click += clique;
            Controls.Add(botao);
            return botao;
        }

        /// <summary>
        /// The grid must exist before adicionaColuna runs, because that method adds to it.
        /// AutoGenerateColumns is off, so only these four columns are shown. Double-clicking a row
        /// reuses the edit handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClientSize = new Size(493, 354);
            this.grid = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, ReadOnly = true, MultiSelect = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
                Location = new Point(12, 12), Size = new Size(469, 296), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            adicionaColuna("Codigo", "Código", 80);
            adicionaColuna("Nome", "Nome", 210);
            adicionaColuna("AreaUtil", "Área útil", 90, "#,##0.00");
            adicionaColuna("TeorDeArgila", "Argila (%)", 70, "0");
            this.grid.DoubleClick += new EventHandler(this.btAlterar_Click);
            this.Controls.Add(this.grid);
            this.btIncluir = botao("Incluir", 12, this.btIncluir_Click);
            this.btAlterar = botao("Alterar", 92, this.btAlterar_Click);
            this.btExcluir = botao("Excluir", 172, this.btExcluir_Click);
            this.btFechar = botao("Fechar", 407, null);
            this.btFechar.DialogResult = DialogResult.Cancel;
            this.btFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // FTalhoes
            // 
            this.CancelButton = this.btFechar;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTalhoes";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "023 - Talhões da fazenda";
            this.Load += new EventHandler(this.FTalhoes_Load);
        }
    }
}
