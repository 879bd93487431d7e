/*
 * Shows a modal grid where the user enters coefficients for each variable-cost component of every
 * item in a CustosVariaveisDTO, with computed costs beside them, and posts the whole DTO to a REST
 * endpoint on save. On Load, formataColunas adds one editable column per component and binds the
 * grid to Itens. Then carregaItens fills Itens with one ItemVM per DTO item, followed by a
 * SumarioVM totals row. ItemVM reads and writes straight into its DTO item, and its cost getters
 * store their results back into it, so the object btSalvar_Click posts already holds the edits.
 * SumarioVM sums over the DTO items, and the grid refuses edits on its row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using GRBase.viewModel;
using Infra.Type;
using WebserviceClients.Rest;

namespace RenvoLio
{
    public partial class FCustosVariaveis : GRBase.generico.GenericFormModal
    {
        /// <summary>
        /// The caller's DTO is both the source of the grid rows and the object posted on save, so
        /// coefficient edits change this same instance.
        /// </summary>
        private readonly CustosVariaveisDTO custosVariaveis;

        public FCustosVariaveis(CustosVariaveisDTO custosVariaveis)
        {
            InitializeComponent();
            // Only stored here; columns and rows are built later in view_Load, once
            // InitializeComponent has created the grid.
            this.custosVariaveis = custosVariaveis;
        }

        /// <summary>
        /// Rows bound to the grid: one ItemVM per DTO item, with a SumarioVM last. A SumarioVM can
        /// sit in this list because it derives from ItemVM.
        /// </summary>
        public ExtendedBindingList<ItemVM> Itens { get; } = new ExtendedBindingList<ItemVM>();

        /// <summary>
        /// Adapts the designer layout to the DTO by adding the account name to the title, putting
        /// the area unit in the headers and adding one column per cost component. It then binds the
        /// grid to Itens in place of the designer's bindingSource.
        /// </summary>
        private void formataColunas()
        {
            Text += " - " + custosVariaveis.NomeDaContaContabil;

            // The line breaks rely on header WrapMode being True.
            AreaDaLavoura.HeaderText = "Área\r\n(" + custosVariaveis.UnidadeDeArea + ")";

            // Replaces the designer placeholder "Custo {0} (R$)"; with an area unit of "ha" the
            // header reads "Custo/ha" over "(R$)".
            CustoDaLavoura.HeaderText = "Custo/" + custosVariaveis.UnidadeDeArea + "\r\n(R$)";
            CustoTotal.HeaderText = "Custo Total\r\n(R$)";

            // Columns bind by position: Colunas entry 0 maps to Coeficiente00 and entry 12 to
            // Coeficiente12. ItemVM exposes forty such properties, 00 through 39.
            for (var index = 0; index < custosVariaveis.Colunas.Count; index++)
            {
                var componente = custosVariaveis.Colunas[index];

                // The header has three lines: the component description, its unit, and "R$
                // price/unit", where the price uses the decimal's default string format.
                var coluna = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = string.Format("Coeficiente{0:00}", index),
                    HeaderCell = new DataGridViewColumnHeaderCell(),
                    DefaultCellStyle =
                    {
                        Alignment = DataGridViewContentAlignment.MiddleCenter,
                        Format = "#,##0.00"
                    },
                    ReadOnly = false,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    Width = 100,
                    HeaderText = string.Format("{0}\r\n{1}\r\nR$ {2}/{3}", componente.Descricao, componente.Unidade, componente.Preco, componente.Unidade)
                };
                // Matches the BottomCenter alignment of the designer's header style, so these
                // three-line headers share a bottom edge with the two-line ones.
                coluna.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                // Count-2 keeps the two cost columns last. The designer starts with six columns,
                // so the first component goes to index 4. The grid then has seven, so the second
                // goes to index 5. Components therefore stay in Colunas order between Área and the
                // cost columns.
                grid.Columns.Insert(grid.Columns.Count-2, coluna);
            }

            // With AutoGenerateColumns false, only the declared columns appear, each bound through
            // its DataPropertyName.
            grid.DataSource = Itens;
        }

        /// <summary>
        /// Rebuilds the row list from custosVariaveis.Itens and appends the totals row.
        /// </summary>
        private void carregaItens()
        {
            try
            {
                // Change notifications are off while rows are added, so the grid refreshes once,
                // at ResetBindings, instead of once per row.
                Itens.RaiseListChangedEvents = false;

                Itens.ClearAll();

                foreach (var item in custosVariaveis.Itens)
                {
                    var vm = new ItemVM(this, item);
                    Itens.AddItem(vm);
                }

                // The totals row must stay last; grid_CellBeginEdit blocks edits by position, on
                // the final grid row.
                Itens.AddItem(new SumarioVM(custosVariaveis));

                Itens.RaiseListChangedEvents = true;
                Itens.ResetBindings();
            }
            catch (Exception e)
            {
                // An exception while building rows is shown to the user instead of escaping the
                // Load handler.
                showMessage(e);
            }
        }

        private void view_Load(object sender, EventArgs e)
        {
            // Columns come first so the coefficient columns already exist when ResetBindings fills
            // the rows.
            formataColunas();

            carregaItens();
        }

        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // RowIndex -1 is the header. Because AllowUserToAddRows is false there is no blank new
            // row, so RowCount-1 is the SumarioVM row. Its values are computed totals, and its
            // inherited coefficient setters would write to an Item it never sets.
            e.Cancel = e.RowIndex == -1 || e.RowIndex == grid.RowCount - 1;
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Keeps invalid cell input, such as text typed into a coefficient cell that cannot
            // become a decimal, from being thrown or shown in the default error dialog.
            e.ThrowException = false;
        }

        /// <summary>
        /// The last row is cast with as, so the result is null if that row is not a SumarioVM. Last
        /// throws on an empty list, but after carregaItens the list holds at least the totals row.
        /// </summary>
        private SumarioVM Sumario => Itens.Last() as SumarioVM;

        private void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                showWaitCursor();

                // Posts the whole DTO, including the coefficients typed in the grid and the costs
                // the view models stored into its items.
                RestClient.Post("PlanejamentoAgricolaAPI/OrcamentosAgricolas/SalvaCustosVariaveis", custosVariaveis);

                // Setting DialogResult closes a form shown with ShowDialog and reports OK. If the
                // post throws, this line is skipped and the form stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                showMessage(exc);
            }
            finally
            {
                // Restores the cursor on both success and failure.
                showDefaultCursor();
            }
        }

        /// <summary>
        /// Row view model over one DTO item; its property names match the DataPropertyName of the
        /// grid columns.
        /// </summary>
        public class ItemVM : VmBase
        {
            private readonly FCustosVariaveis view;

            /// <summary>
            /// Leaves view and Item null. SumarioVM uses this constructor and overrides every
            /// getter that would read them.
            /// </summary>
            public ItemVM()
            {
            }

            public ItemVM(FCustosVariaveis view, CustosVariaveisDTO.ItemDTO item)
            {
                this.view = view;
                Item = item;
            }

            public CustosVariaveisDTO.ItemDTO Item { get; }

            public virtual int IdLavoura => Item.IdLavoura;

            public virtual string NomeDoTalhao => Item.NomeDoTalhao;

            public virtual string NomeDaCultura => Item.NomeDaCultura;

            public virtual string NomeDaVariedade => Item.NomeDaVariedade;

            public virtual decimal AreaDaLavoura => Item.AreaDaLavoura;

            /// <summary>
            /// Each coefficient reads and writes Item.Coeficientes at a fixed position, so an edit
            /// goes straight into the DTO. A null value counts as zero in CustoDaLavoura.
            /// </summary>
            public virtual decimal? Coeficiente00 { get => Item.Coeficientes[0]; set => Item.Coeficientes[0] = value; }

            public virtual decimal? Coeficiente01 { get => Item.Coeficientes[1]; set => Item.Coeficientes[1] = value; }

            public virtual decimal? Coeficiente02 { get => Item.Coeficientes[2]; set => Item.Coeficientes[2] = value; }

            public virtual decimal? Coeficiente03 { get => Item.Coeficientes[3]; set => Item.Coeficientes[3] = value; }

            public virtual decimal? Coeficiente04 { get => Item.Coeficientes[4]; set => Item.Coeficientes[4] = value; }

            public virtual decimal? Coeficiente05 { get => Item.Coeficientes[5]; set => Item.Coeficientes[5] = value; }

            public virtual decimal? Coeficiente06 { get => Item.Coeficientes[6]; set => Item.Coeficientes[6] = value; }

            public virtual decimal? Coeficiente07 { get => Item.Coeficientes[7]; set => Item.Coeficientes[7] = value; }

            public virtual decimal? Coeficiente08 { get => Item.Coeficientes[8]; set => Item.Coeficientes[8] = value; }

            public virtual decimal? Coeficiente09 { get => Item.Coeficientes[9]; set => Item.Coeficientes[9] = value; }

            public virtual decimal? Coeficiente10 { get => Item.Coeficientes[10]; set => Item.Coeficientes[10] = value; }

            public virtual decimal? Coeficiente11 { get => Item.Coeficientes[11]; set => Item.Coeficientes[11] = value; }

            public virtual decimal? Coeficiente12 { get => Item.Coeficientes[12]; set => Item.Coeficientes[12] = value; }

            public virtual decimal? Coeficiente13 { get => Item.Coeficientes[13]; set => Item.Coeficientes[13] = value; }

            public virtual decimal? Coeficiente14 { get => Item.Coeficientes[14]; set => Item.Coeficientes[14] = value; }

            public virtual decimal? Coeficiente15 { get => Item.Coeficientes[15]; set => Item.Coeficientes[15] = value; }

            public virtual decimal? Coeficiente16 { get => Item.Coeficientes[16]; set => Item.Coeficientes[16] = value; }

            public virtual decimal? Coeficiente17 { get => Item.Coeficientes[17]; set => Item.Coeficientes[17] = value; }

            public virtual decimal? Coeficiente18 { get => Item.Coeficientes[18]; set => Item.Coeficientes[18] = value; }

            public virtual decimal? Coeficiente19 { get => Item.Coeficientes[19]; set => Item.Coeficientes[19] = value; }

            public virtual decimal? Coeficiente20 { get => Item.Coeficientes[20]; set => Item.Coeficientes[20] = value; }

            public virtual decimal? Coeficiente21 { get => Item.Coeficientes[21]; set => Item.Coeficientes[21] = value; }

            public virtual decimal? Coeficiente22 { get => Item.Coeficientes[22]; set => Item.Coeficientes[22] = value; }

            public virtual decimal? Coeficiente23 { get => Item.Coeficientes[23]; set => Item.Coeficientes[23] = value; }

            public virtual decimal? Coeficiente24 { get => Item.Coeficientes[24]; set => Item.Coeficientes[24] = value; }

            public virtual decimal? Coeficiente25 { get => Item.Coeficientes[25]; set => Item.Coeficientes[25] = value; }

            public virtual decimal? Coeficiente26 { get => Item.Coeficientes[26]; set => Item.Coeficientes[26] = value; }

            public virtual decimal? Coeficiente27 { get => Item.Coeficientes[27]; set => Item.Coeficientes[27] = value; }

            public virtual decimal? Coeficiente28 { get => Item.Coeficientes[28]; set => Item.Coeficientes[28] = value; }

            public virtual decimal? Coeficiente29 { get => Item.Coeficientes[29]; set => Item.Coeficientes[29] = value; }

            public virtual decimal? Coeficiente30 { get => Item.Coeficientes[30]; set => Item.Coeficientes[30] = value; }

            public virtual decimal? Coeficiente31 { get => Item.Coeficientes[31]; set => Item.Coeficientes[31] = value; }

            public virtual decimal? Coeficiente32 { get => Item.Coeficientes[32]; set => Item.Coeficientes[32] = value; }

            public virtual decimal? Coeficiente33 { get => Item.Coeficientes[33]; set => Item.Coeficientes[33] = value; }

            public virtual decimal? Coeficiente34 { get => Item.Coeficientes[34]; set => Item.Coeficientes[34] = value; }

            public virtual decimal? Coeficiente35 { get => Item.Coeficientes[35]; set => Item.Coeficientes[35] = value; }

            public virtual decimal? Coeficiente36 { get => Item.Coeficientes[36]; set => Item.Coeficientes[36] = value; }

            public virtual decimal? Coeficiente37 { get => Item.Coeficientes[37]; set => Item.Coeficientes[37] = value; }

            public virtual decimal? Coeficiente38 { get => Item.Coeficientes[38]; set => Item.Coeficientes[38] = value; }

            public virtual decimal? Coeficiente39 { get => Item.Coeficientes[39]; set => Item.Coeficientes[39] = value; }

            /// <summary>
            /// Recomputed on every read as the sum of Preco times coefficient over Colunas, indexed
            /// by coluna.Index, and stored in Item.CustoDaLavoura. With prices 10 and 5 and
            /// coefficients 2 and null, the result is 10×2 + 5×0 = 20.
            /// </summary>
            public virtual decimal CustoDaLavoura
            {
                get
                {
                    // Reset before accumulating, so repeated reads by the grid do not add up.
                    Item.CustoDaLavoura = 0M;

                    foreach (var coluna in view.custosVariaveis.Colunas)
                    {
                        Item.CustoDaLavoura += coluna.Preco * (Item.Coeficientes[coluna.Index] ?? 0);
                    }

                    return Item.CustoDaLavoura;
                }
            }

            public virtual decimal CustoTotal
            {
                get
                {
                    // Uses the stored Item.CustoDaLavoura, not the property, so it reflects the
                    // last time CustoDaLavoura was read; that column sits to the left of this one
                    // in the grid. With 20 and an area of 3.5, the result is 70, which is also
                    // stored in the item.
                    Item.CustoTotal = Item.CustoDaLavoura * Item.AreaDaLavoura;

                    return Item.CustoTotal;
                }
            }
        }

        /// <summary>
        /// Totals row placed last in Itens. Every value comes from sums over custosVariaveis.Itens
        /// rather than from a single item.
        /// </summary>
        public class SumarioVM : ItemVM
        {
            private readonly CustosVariaveisDTO custosVariaveis;

            public SumarioVM(CustosVariaveisDTO custosVariaveis)
            {
                this.custosVariaveis = custosVariaveis;
            }

            /// <summary>
            /// Zero and null defaults leave the identifying cells of the totals row blank.
            /// </summary>
            public override int IdLavoura => default(int);

            public override string NomeDoTalhao => default(string);

            public override string NomeDaCultura => default(string);

            public override string NomeDaVariedade => default(string);

            /// <summary>
            /// Total area across all items; areas of 3.5 and 1.5 give 5.
            /// </summary>
            public override decimal AreaDaLavoura => custosVariaveis.Itens.Sum(selector: c => c.AreaDaLavoura);

            /// <summary>
            /// Each coefficient total sums that position across all DTO items. LINQ's nullable Sum
            /// skips nulls, so 2, null and 3 give 5, and it returns 0 when every value is null.
            /// These overrides replace only the getter.
            /// </summary>
            public override decimal? Coeficiente00 => (custosVariaveis.Colunas.Count < 0) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[0]);

            public override decimal? Coeficiente01 => (custosVariaveis.Colunas.Count < 1) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[1]);

            public override decimal? Coeficiente02 => (custosVariaveis.Colunas.Count < 2) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[2]);

            public override decimal? Coeficiente03 => (custosVariaveis.Colunas.Count < 3) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[3]);

            public override decimal? Coeficiente04 => (custosVariaveis.Colunas.Count < 4) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[4]);

            public override decimal? Coeficiente05 => (custosVariaveis.Colunas.Count < 5) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[5]);

            public override decimal? Coeficiente06 => (custosVariaveis.Colunas.Count < 6) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[6]);

            public override decimal? Coeficiente07 => (custosVariaveis.Colunas.Count < 7) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[7]);

            public override decimal? Coeficiente08 => (custosVariaveis.Colunas.Count < 8) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[8]);

            public override decimal? Coeficiente09 => (custosVariaveis.Colunas.Count < 9) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[9]);

            public override decimal? Coeficiente10 => (custosVariaveis.Colunas.Count < 10) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[10]);

            public override decimal? Coeficiente11 => (custosVariaveis.Colunas.Count < 11) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[11]);

            public override decimal? Coeficiente12 => (custosVariaveis.Colunas.Count < 12) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[12]);

            public override decimal? Coeficiente13 => (custosVariaveis.Colunas.Count < 13) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[13]);

            public override decimal? Coeficiente14 => (custosVariaveis.Colunas.Count < 14) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[14]);

            public override decimal? Coeficiente15 => (custosVariaveis.Colunas.Count < 15) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[15]);

            public override decimal? Coeficiente16 => (custosVariaveis.Colunas.Count < 16) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[16]);

            public override decimal? Coeficiente17 => (custosVariaveis.Colunas.Count < 17) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[17]);

            public override decimal? Coeficiente18 => (custosVariaveis.Colunas.Count < 18) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[18]);

            public override decimal? Coeficiente19 => (custosVariaveis.Colunas.Count < 19) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[19]);

            public override decimal? Coeficiente20 => (custosVariaveis.Colunas.Count < 20) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[20]);

            public override decimal? Coeficiente21 => (custosVariaveis.Colunas.Count < 21) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[21]);

            public override decimal? Coeficiente22 => (custosVariaveis.Colunas.Count < 22) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[22]);

            public override decimal? Coeficiente23 => (custosVariaveis.Colunas.Count < 23) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[23]);

            public override decimal? Coeficiente24 => (custosVariaveis.Colunas.Count < 24) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[24]);

            public override decimal? Coeficiente25 => (custosVariaveis.Colunas.Count < 25) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[25]);

            public override decimal? Coeficiente26 => (custosVariaveis.Colunas.Count < 26) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[26]);

            public override decimal? Coeficiente27 => (custosVariaveis.Colunas.Count < 27) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[27]);

            public override decimal? Coeficiente28 => (custosVariaveis.Colunas.Count < 28) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[28]);

            public override decimal? Coeficiente29 => (custosVariaveis.Colunas.Count < 29) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[29]);

            public override decimal? Coeficiente30 => (custosVariaveis.Colunas.Count < 30) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[30]);

            public override decimal? Coeficiente31 => (custosVariaveis.Colunas.Count < 31) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[31]);

            public override decimal? Coeficiente32 => (custosVariaveis.Colunas.Count < 32) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[32]);

            public override decimal? Coeficiente33 => (custosVariaveis.Colunas.Count < 33) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[33]);

            public override decimal? Coeficiente34 => (custosVariaveis.Colunas.Count < 34) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[34]);

            public override decimal? Coeficiente35 => (custosVariaveis.Colunas.Count < 35) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[35]);

            public override decimal? Coeficiente36 => (custosVariaveis.Colunas.Count < 36) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[36]);

            public override decimal? Coeficiente37 => (custosVariaveis.Colunas.Count < 37) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[37]);

            public override decimal? Coeficiente38 => (custosVariaveis.Colunas.Count < 38) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[38]);

            public override decimal? Coeficiente39 => (custosVariaveis.Colunas.Count < 39) ? null : custosVariaveis.Itens.Sum(selector: c => c.Coeficientes[39]);

            /// <summary>
            /// Sums the CustoDaLavoura values the item rows stored when last read, rather than
            /// recomputing them, so it follows the rows' most recent calculation.
            /// </summary>
            public override decimal CustoDaLavoura => custosVariaveis.Itens.Sum(selector: c => c.CustoDaLavoura);

            /// <summary>
            /// Likewise sums the stored CustoTotal of each item, so it reflects each row's last
            /// cost calculation.
            /// </summary>
            public override decimal CustoTotal => custosVariaveis.Itens.Sum(selector: c => c.CustoTotal);
        }
    }
}
