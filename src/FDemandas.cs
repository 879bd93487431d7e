/*
 * Builds a child window with a top bar of choice buttons, a search box and a refresh button over a
 * read-only grid of the detail list. Monta does all the building. The two subclasses create their
 * view model and pass its members in as callbacks, so the form holds no sorting, filtering or
 * loading logic of its own. Header clicks hand the column's DataPropertyName to the sort or filter
 * callback. Each change of the list recolours every header by asking filtroAtivado. The
 * consolidated screen passes false for porEmpresa, so it gets no company, farm and crop columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenvoLio.ViewModels;

namespace RenvoLio
{
    /// <summary>
    /// What both demand screens share: the four choices, the search box, Atualizar and the grid of
    /// Detalhes. A left click on a header sorts, a right click opens its auto-filter; a filtered
    /// column shows a coloured header.
    /// </summary>
    public class FDemandas : IxsaVan.generico.GenericFormChild
    {
        /// <summary>
        /// AutoSize lets the bar grow in height to fit its labels and buttons as they wrap.
        /// </summary>
        private readonly FlowLayoutPanel barra = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(3) };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            EnableHeadersVisualStyles = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = SystemColors.Window
        };

        /// <summary>
        /// Every call adds controls and columns, so a second call would give a second set; each
        /// subclass calls it once, from its constructor.
        /// </summary>
        protected void Monta(string titulo, object viewModel, IBindingList detalhes, Action anoAgricola, Action safra, Action empresas, Action culturas,
            Action atualiza, Action<string> ordena, Action<string> filtra, Func<string, bool> filtroAtivado, bool porEmpresa)
        {
            Text = titulo;
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(1040, 560);
            escolha("Ano agrícola", "AnoAgricolaFormatado", anoAgricola, viewModel);
            escolha("Safra", "Safra", safra, viewModel);
            escolha("Empresas", "NomesDasEmpresas", empresas, viewModel);
            escolha("Culturas", "NomesDasCulturas", culturas, viewModel);
            var busca = new TextBox { Width = 150 };
            // With OnPropertyChanged each keystroke is pushed into TextoBusca, not only when the
            // box loses focus.
            busca.DataBindings.Add("Text", viewModel, "TextoBusca", true, DataSourceUpdateMode.OnPropertyChanged);
            var btAtualizar = new Button { Text = "Atualizar", AutoSize = true };
            btAtualizar.Click += (s, e) => atualiza();
            // FlowLayoutPanel lays controls out in the order they are added, so the search box and
            // Atualizar come after the four choice pairs.
            barra.Controls.AddRange(new Control[] { rotulo("Busca"), busca, btAtualizar });

            if (porEmpresa)
            {
                coluna("NomeDaEmpresa", "Empresa");
                coluna("NomeDaFazenda", "Fazenda");
                coluna("NomeDaCultura", "Cultura");
            }
            coluna("NomeDoGrupoDeEstoque", "Grupo");
            coluna("NomeDoItemDeEstoque", "Insumo");
            coluna("AbreviaturaDaUnidadeDeMedida", "Unidade");
            coluna("Quantidade", "Quantidade", "N2");
            coluna("Area", "Área", "N2");
            coluna("DoseMedia", "Dose média", "N4");
            coluna("PrecoUnitario", "Preço unitário (R$)", "N2");
            coluna("CustoTotal", "Custo total (R$)", "N2");
            // AutoGenerateColumns is off, so only the columns added above are shown, whatever
            // other properties the items have.
            grid.DataSource = detalhes;
            grid.ColumnHeaderMouseClick += (s, e) =>
            {
                var nome = grid.Columns[e.ColumnIndex].DataPropertyName;
                if (e.Button == MouseButtons.Right) filtra(nome);
                else ordena(nome);
            };
            // Because EnableHeadersVisualStyles is off, the header BackColor takes effect;
            // Color.Empty puts a header back to the default colour once its filter is gone.
            detalhes.ListChanged += (s, e) =>
            {
                foreach (DataGridViewColumn c in grid.Columns)
                    c.HeaderCell.Style.BackColor = filtroAtivado(c.DataPropertyName) ? Color.LightSkyBlue : Color.Empty;
            };
            // The fill-docked grid is added before the top-docked bar so that docking gives the
            // bar its height first and leaves the grid only the space below it.
            Controls.Add(grid);
            Controls.Add(barra);
        }

        /// <summary>
        /// The button caption is bound to the named view-model property, so it shows the current
        /// choice; a click only calls the given action.
        /// </summary>
        private void escolha(string titulo, string propriedade, Action seleciona, object viewModel)
        {
            var botao = new Button { AutoSize = true, MinimumSize = new Size(90, 0) };
            botao.DataBindings.Add("Text", viewModel, propriedade);
            botao.Click += (s, e) => seleciona();
            barra.Controls.Add(rotulo(titulo));
            barra.Controls.Add(botao);
        }

        private static Label rotulo(string texto) => new Label { Text = texto, AutoSize = true, Margin = new Padding(6, 8, 0, 0) };

        /// <summary>
        /// A format marks a numeric column, which is right-aligned; a null format gives
        /// left-aligned text. Programmatic sort mode keeps the grid from sorting by itself, so a
        /// header click reaches ordena.
        /// </summary>
        private void coluna(string propriedade, string titulo, string formato = null)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = propriedade,
                HeaderText = titulo,
                SortMode = DataGridViewColumnSortMode.Programmatic,
                DefaultCellStyle = { Format = formato, Alignment = formato == null ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight }
            });
        }
    }

    public class FDemandaDeInsumos : FDemandas
    {
        public FDemandaDeInsumos()
        {
            // The view model receives the form itself, and its methods and list are then handed to
            // Monta.
            var vm = new DemandaDeInsumosViewModel(this);
            Monta("Demanda de insumos", vm, vm.Detalhes, vm.SelecionaAnoAgricola, vm.SelecionaSafra, vm.SelecionaEmpresas, vm.SelecionaCulturas,
                vm.AtualizaView, vm.Ordena, vm.Filtra, vm.FiltroAtivado, true);
        }
    }

    public class FDemandaConsolidadaDeInsumos : FDemandas, GRBase.generico.IView
    {
        public FDemandaConsolidadaDeInsumos()
        {
            var vm = new DemandaConsolidadaDeInsumosViewModel(this);
            Monta("Demanda consolidada de insumos", vm, vm.Detalhes, vm.SelecionaAnoAgricola, vm.SelecionaSafra, vm.SelecionaEmpresas, vm.SelecionaCulturas,
                vm.AtualizaView, vm.Ordena, vm.Filtra, vm.FiltroAtivado, false);
        }
    }
}
