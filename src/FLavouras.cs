/*
 * MDI child that lists plantings. The view model is created after the controls, with the form
 * passed in as ILavourasView; it calls back EditaLavoura and EditaPercentagemColhida to open the
 * edit dialogs. On Load the form sets its data sources and then its bindings. Toolbar commands
 * pass the sorted indices of the selected rows to the view model. Header clicks sort or filter,
 * header painting draws a filter icon on filtered columns, and the summary row is drawn in bold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using RenvoLio.Interfaces;
using RenvoLio.ViewModels;
using RenvoLio.Views;

namespace RenvoLio
{
    /// <summary>
    /// The planting list: the year and season filter, the grid with its totals row last, and the
    /// planting commands of LavourasViewModel.
    /// </summary>
    public class FLavouras : GRBase.generico.GenericFormChild, ILavourasView
    {
        /// <summary>
        /// Assigned only after InitializeComponent. The button lambdas read this field when
        /// clicked, not when built, so it is set by the time they run.
        /// </summary>
        private readonly LavourasViewModel viewModel;
        private readonly Font fonteDoSumario = new Font("Tahoma", 8.25F, FontStyle.Bold);
        private ComboBox cbAnoAgricola;
        private ComboBox cbSafra;
        private Button btAplicar;
        private Button btCancelar;
        private ToolStrip toolBar;
        private ToolStripButton btIncluir;
        private ToolStripButton btAlterar;
        private ToolStripButton btExcluir;
        private ToolStripButton btPercentagemColhida;
        private ToolStripButton btAtivar;
        private ToolStripButton btInativar;
        private DataGridView grid;

        public FLavouras()
        {
            InitializeComponent();
            viewModel = new LavourasViewModel(this);
        }

        /// <summary>
        /// Runs before AtribuiDataBindings, so the values the bindings push can be matched against
        /// items already in the lists.
        /// </summary>
        public override void AtribuiDataSources()
        {
            cbAnoAgricola.DataSource = viewModel.AnosAgricolas;
            cbSafra.DataSource = viewModel.NomesDasSafras;
            grid.DataSource = viewModel.Detalhes;
        }

        public override void AtribuiDataBindings()
        {
            cbAnoAgricola.DataBindings.Add("SelectedValue", viewModel, "IdAnoAgricola", true, DataSourceUpdateMode.OnPropertyChanged);
            cbSafra.DataBindings.Add("SelectedItem", viewModel, "Safra", true, DataSourceUpdateMode.OnPropertyChanged);
            // Never means Visible only follows the view model; nothing is written back.
            btAplicar.DataBindings.Add("Visible", viewModel, "IsBotoesDoFiltroVisiveis", true, DataSourceUpdateMode.Never);
            btCancelar.DataBindings.Add("Visible", viewModel, "IsBotoesDoFiltroVisiveis", true, DataSourceUpdateMode.Never);
            // These flags are read once here, not bound, so a later change in the view model
            // reaches the buttons only if this method runs again.
            btIncluir.Enabled = viewModel.IsInclusaoHabilitada;
            btAlterar.Enabled = viewModel.IsAlteracaoHabilitada;
            btExcluir.Enabled = viewModel.IsExclusaoHabilitada;
            btPercentagemColhida.Enabled = viewModel.IsAlteracaoDaPercentagemColhidaHabilitada;
            btAtivar.Enabled = viewModel.IsAtivacaoHabilitada;
            btInativar.Enabled = viewModel.IsInativacaoHabilitada;
        }

        /// <summary>
        /// Returns true only when the dialog is closed with OK; using disposes the dialog either
        /// way.
        /// </summary>
        public bool EditaLavoura(EditaLavouraDTO editaLavoura)
        {
            using (var form = new LavouraView(editaLavoura))
                return form.ShowDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// Null means the user cancelled; otherwise the percentage typed in the dialog.
        /// </summary>
        public decimal? EditaPercentagemColhida(List<int> idsLavouras, decimal percentagemSugerida)
        {
            using (var form = new FEditaPercentagemColhida(idsLavouras, percentagemSugerida))
                return form.ShowDialog(this) == DialogResult.OK ? form.Percentagem : (decimal?)null;
        }

        /// <summary>
        /// Row positions in ascending order, whatever order they were picked in: selecting row 5
        /// and then row 2 gives [2, 5]. The totals row is included if it is selected.
        /// </summary>
        private List<int> indices => grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToList();

        private void view_Load(object sender, EventArgs e)
        {
            AtribuiDataSources();
            AtribuiDataBindings();
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click opens the column's auto-filter; a left click sorts by it.
            var propriedade = grid.Columns[e.ColumnIndex].DataPropertyName;
            if (e.Button == MouseButtons.Right)
                viewModel.Filtra(propriedade);
            else
                viewModel.Ordena(propriedade);
            // Repaints at once, so the header filter icon appears or disappears right after a
            // filter changes.
            grid.Invalidate();
        }

        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells (RowIndex -1) of real columns (ColumnIndex 0 or more, which leaves
            // out the corner cell) with an active filter are drawn here; every other cell is
            // painted normally.
            if (e.RowIndex >= 0 || e.ColumnIndex < 0 || !viewModel.FiltroAtivado(grid.Columns[e.ColumnIndex].DataPropertyName)) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            // A 16-pixel icon 18 pixels from the right edge, centred vertically: in a
            // 24-pixel-high header its top is 4 pixels down.
            e.Graphics.DrawImage(Properties.Resources.filter, e.CellBounds.Right - 18, e.CellBounds.Top + (e.CellBounds.Height - 16) / 2, 16, 16);
            // Handled stops the grid from painting its default header over the icon.
            e.Handled = true;
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The totals row is recognised by the type of its bound item, not by its position.
            if (grid.Rows[e.RowIndex].DataBoundItem is LavourasViewModel.Sumario)
                e.CellStyle.Font = fonteDoSumario;
        }

        private void InitializeComponent()
        {
            var filtro = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            cbAnoAgricola = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "AnoFormatado", ValueMember = "Id", Width = 110 };
            cbSafra = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
            btAplicar = new Button { Text = "Aplicar", Visible = false };
            btCancelar = new Button { Text = "Cancelar", Visible = false };
            btAplicar.Click += (s, e) => viewModel.AplicaFiltros();
            btCancelar.Click += (s, e) => viewModel.CancelaFiltros();
            filtro.Controls.Add(new Label { Text = "Ano agrícola:", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            filtro.Controls.Add(cbAnoAgricola);
            filtro.Controls.Add(new Label { Text = "Safra:", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            filtro.Controls.AddRange(new Control[] { cbSafra, btAplicar, btCancelar });

            toolBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            btIncluir = botao("Incluir", (s, e) => viewModel.IncluiLavoura());
            btAlterar = botao("Alterar", (s, e) => viewModel.AlteraLavoura(indices));
            btExcluir = botao("Excluir", (s, e) => viewModel.ExcluiLavoura(indices));
            btPercentagemColhida = botao("Percentagem colhida", (s, e) => viewModel.LancaPercentagemColhida(indices));
            btAtivar = botao("Ativar", (s, e) => viewModel.AtivaLavouras(indices));
            btInativar = botao("Inativar", (s, e) => viewModel.InativaLavouras(indices));
            botao("Atualizar", (s, e) => viewModel.Atualiza());

            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window
            };
            coluna("NomeEmpresa", "Empresa", null, 120);
            coluna("NomeDaFazenda", "Fazenda", null, 105);
            coluna("NumeroDaInscricaoEstadual", "Inscrição estadual", null, 80);
            coluna("CodigoENomeTalhao", "Talhão", null, 110);
            coluna("NomeCultura", "Cultura", null, 60);
            coluna("NomeVariedade", "Variedade", null, 70);
            coluna("Area", "Área", "N2", 65);
            coluna("OrdemDePlantio", "Ordem", null, 42);
            coluna("DataDePlantioInicial", "Plantio de", "d");
            coluna("DataDePlantioFinal", "Plantio até", "d");
            coluna("DataMedia", "Data média", "d");
            coluna("Produtividade", "Produtividade", "N2", 80);
            coluna("Producao", "Produção", "N0", 75);
            coluna("PercentagemColhida", "% colhida", "N2", 60);
            coluna("Situacao", "Situação", null, 58);
            grid.ColumnHeaderMouseClick += grid_ColumnHeaderMouseClick;
            grid.CellPainting += grid_CellPainting;
            grid.CellFormatting += grid_CellFormatting;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) viewModel.AlteraLavoura(indices); };

            Controls.Add(grid);
            Controls.Add(filtro);
            Controls.Add(toolBar);
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(1085, 520);
            Text = "025 - Lavouras";
            Load += view_Load;
        }

        /// <summary>
        /// The Atualizar button is made through this too, but its return value is not kept, since
        /// nothing enables or disables it.
        /// </summary>
        private ToolStripButton botao(string texto, EventHandler acao)
        {
            var botao = new ToolStripButton(texto, null, acao);
            toolBar.Items.Add(botao);
            return botao;
        }

        /// <summary>
        /// largura is a FillWeight, a share of the width relative to the other columns, not pixels.
        /// Dates ("d") stay left-aligned; every other format is right-aligned.
        /// </summary>
        private void coluna(string propriedade, string titulo, string formato = null, int largura = 72)
        {
            var coluna = new DataGridViewTextBoxColumn { DataPropertyName = propriedade, HeaderText = titulo, FillWeight = largura, SortMode = DataGridViewColumnSortMode.Programmatic };
            coluna.DefaultCellStyle.Format = formato;
            if (formato != null && formato != "d")
                coluna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns.Add(coluna);
        }
    }
}
