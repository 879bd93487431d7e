/*
 * A crop list window: the grid shows CulturasViewModel's rows read-only, and the toolbar,
 * double-clicks and header clicks call into the view model. The view model calls back through
 * ICulturasView to open the crop dialog or the variety list modally. EditaCultura reports whether
 * the user confirmed with OK.
 */
using System;
using System.Windows.Forms;
using DataTransfer.DTO;
using GRBase.generico;
using Infra.Type;
using RenvoLio.Interfaces;
using RenvoLio.ViewModels;

namespace RenvoLio
{
    /// <summary>
    /// The crop list: every action goes through CulturasViewModel with the selected row's index.
    /// </summary>
    public class FCulturas : GenericFormChild, ICulturasView
    {
        private readonly CulturasViewModel viewModel;
        private ToolStrip toolBar;
        private ToolStripButton btIncluir;
        private ToolStripButton btAlterar;
        private ToolStripButton btExcluir;
        private DataGridView grid;

        public FCulturas()
        {
            // Must run first, because the lines below use the grid and the buttons.
            InitializeComponent();
            viewModel = new CulturasViewModel(this);
            grid.DataSource = viewModel.CulturasVM;
            // Enabled states are read once, and nothing here updates them later.
            btIncluir.Enabled = viewModel.IsInclusaoHabilitada;
            btAlterar.Enabled = viewModel.IsAlteracaoHabilitada;
            btExcluir.Enabled = viewModel.IsExclusaoHabilitada;
        }

        public bool EditaCultura(CulturaDTO cultura, bool isModoConsulta)
        {
            using (var view = new CulturaView(cultura, isModoConsulta))
                return view.ShowDialog(this) == DialogResult.OK;
        }

        public void ApresentaVariedades(int idCultura)
        {
            using (var view = new FVariedades(idCultura))
                view.ShowDialog(this);
        }

        private ToolStripButton botao(string texto, Action<int> acao)
        {
            // The selected index is read at click time.
            var botao = new ToolStripButton(texto, null, (s, e) => acao(grid.SelectedIndex()));
            toolBar.Items.Add(botao);
            return botao;
        }

        private void InitializeComponent()
        {
            toolBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            coluna("Nome", "Nome", 200);
            coluna("Situacao", "Situação", 70);
            coluna("DescricaoDaContaDeCulturasEmFormacao", "Conta de culturas em formação", 250);
            coluna("DescricaoDaContaDeCmv", "Conta de CMV", 250);
            coluna("DescricaoDaContaDeReceita", "Conta de receita", 250);
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) viewModel.AlteraCultura(e.RowIndex); };
            grid.ColumnHeaderMouseClick += (s, e) => viewModel.Ordena(grid.Columns[e.ColumnIndex].DataPropertyName);

            btIncluir = new ToolStripButton("Incluir", null, (s, e) => viewModel.IncluiCultura());
            toolBar.Items.Add(btIncluir);
            btAlterar = botao("Alterar", i => viewModel.AlteraCultura(i));
            btExcluir = botao("Excluir", i => viewModel.ExcluiCultura(i));
            botao("Consultar", i => viewModel.ConsultaCultura(i));
            toolBar.Items.Add(new ToolStripSeparator());
            botao("Variedades", i => viewModel.ConsultaVariedades(i));
            botao("Histórico", i => viewModel.ConsultaLog(i));
            toolBar.Items.Add(new ToolStripButton("Atualizar", null, (s, e) => viewModel.Atualiza()));

            Controls.Add(grid);
            Controls.Add(toolBar);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            ClientSize = new System.Drawing.Size(1040, 420);
            Text = "024 - Culturas";
        }

        private void coluna(string propriedade, string titulo, int largura)
        {
            // Programmatic sorting leaves ordering to the header-click handler, which passes the
            // column's property name to the view model.
            grid.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = propriedade,
                HeaderText = titulo,
                Width = largura,
                SortMode = DataGridViewColumnSortMode.Programmatic
            });
        }
    }
}
