/*
 * Shows the varieties of one crop in a read-only grid, with a crop combo box bound to IdCultura.
 * On load, and whenever the selected crop changes, recuperaVariedades fetches that crop's
 * varieties from the REST API into the variedades list. carregaVariedades then copies that list
 * into the binding list the grid displays. Toolbar buttons and keys add, edit, delete, activate or
 * deactivate the selected variety through the API, then patch both lists in place and null the
 * cached variety list. The grid can be exported to PDF or Excel under a title naming the current
 * crop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using GRBase.generico;
using Presentation.Infra.Context;
using Infra.Type;
using WebserviceClients.Rest;

namespace RenvoLio
{
    public class FVariedades : GenericFormModal
    {
        /// <summary>
        /// Each read builds a new list from the cache, sorted by Nome. The combo box and the title
        /// lookups each get their own copy.
        /// </summary>
        public List<CulturaDTO> Culturas
        {
            get
            {
                return CacheLocal.Culturas.OrderBy(c => c.Nome).ToList();
            }
        }

        private int idCultura;

        /// <summary>
        /// The combo box binding writes this property. Setting the same crop again returns early,
        /// so no reload happens.
        /// </summary>
        public int IdCultura
        {
            get { return idCultura; }
            set
            {
                if (idCultura == value) return;
                idCultura = value;
                NotifyPropertyChanged(nameof(IdCultura));
                // Fetch must run before load, because carregaVariedades reads the variedades field
                // that recuperaVariedades fills.
                recuperaVariedades();
                carregaVariedades();
            }
        }

        /// <summary>
        /// The grid's data source. The add and delete handlers keep it holding the same items as
        /// the variedades field.
        /// </summary>
        private ExtendedBindingList<VariedadeDTO> Variedades { get; } = new ExtendedBindingList<VariedadeDTO>();

        private List<VariedadeDTO> variedades;

        public FVariedades(int idCultura)
        {
            InitializeComponent();
            // Sets the backing field rather than the property, so nothing is fetched from the
            // constructor; view_Load does the first fetch.
            this.idCultura = idCultura;
        }

        public override void AtribuiDataSources()
        {
            grid.DataSource = Variedades;

            cbCulturas.DataSource = Culturas;
        }

        public override void AtribuiDataBindings()
        {
            // OnPropertyChanged pushes a new combo selection into IdCultura at once. The combo's
            // ValueMember is Id, so SelectedValue is the crop id.
            cbCulturas.DataBindings.Add("SelectedValue", this, nameof(IdCultura), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void recuperaVariedades()
        {
            try
            {
                showWaitCursor();
                // A failure is shown to the user and swallowed, and the caller then loads an empty
                // list, so no other crop's varieties stay on screen.
                variedades = RestClient.Get<List<VariedadeDTO>>("PlanejamentoAgricolaAPI/Variedades/VariedadesDaCultura", idCultura);
            }
            catch(Exception ex)
            {
                variedades = new List<VariedadeDTO>();
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void carregaVariedades()
        {
            try
            {
                // List-changed events are off during Replace so the grid does not react to each
                // item. ResetBindings then refreshes it once.
                Variedades.RaiseListChangedEvents = false;

                Variedades.Replace(variedades);

                Variedades.RaiseListChangedEvents = true;
                Variedades.ResetBindings();
            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void view_Load(object sender, EventArgs e)
        {
            // Data sources and bindings are attached before the first fetch, so the loaded items
            // land in the grid already bound.
            AtribuiDataSources();
            AtribuiDataBindings();

            recuperaVariedades();
            carregaVariedades();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control.
        /// </summary>
        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    btIncluir_Click(sender, e);
                    break;
                case Keys.F2:
                    btEditar_Click(sender, e);
                    break;
                case Keys.Delete:
                    // Delete removes a variety only when the grid has focus.
                    if (grid.Focused) btExcluir_Click(sender, e);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            try
            {
                // A new variety starts active and tied to the current crop. NomeDaCultura stays
                // null if that crop is not in the cache.
                var variedade = new VariedadeDTO()
                {
                    Ativo = true,
                    IdCultura = idCultura,
                    NomeDaCultura = Culturas.FirstOrDefault(c => c.Id == idCultura)?.Nome                    
                };


                using var view = new FEditaVariedade(variedade);
                view.Owner = this;
                view.ShowDialog();

                // A cancelled dialog leaves both lists untouched. Only an OK result adds the
                // object the dialog was given.
                if (view.DialogResult != DialogResult.OK)
                    return;

                variedades.Add(variedade);
                Variedades.Add(variedade);

                // The cached variety list is nulled after every successful change, since it was
                // built before the change.
                CacheLocal.Variedades = null;
            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
        }

        private void btEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected; with none, the edit is
                // skipped.
                if (grid.SelectedRows.Count == 0)
                    return;

                var variedade = (VariedadeDTO)grid.SelectedRows[0].DataBoundItem;

                showWaitCursor();
                // The dialog edits a fresh copy read from the server, not the grid's own item.
                // That item changes only after OK.
                var variedadeServidor = RestClient.Get<VariedadeDTO>("PlanejamentoAgricolaAPI/Variedades/Variedade", variedade.Id);
                // A missing server record becomes an exception that the catch shows. The finally
                // restores the cursor either way.
                if (variedadeServidor == null)
                    throw new Exception("Variedade não encontrada!");
                showDefaultCursor();

                using var view = new FEditaVariedade(variedadeServidor);
                view.Owner = this;
                view.ShowDialog();

                if (view.DialogResult != DialogResult.OK)
                    return;

                // Copia takes the server copy first and the grid's item second. ResetItem then
                // repaints just the selected row.
                VariedadeDTO.Copia(variedadeServidor, variedade);

                Variedades.ResetItem(grid.SelectedIndex());

                CacheLocal.Variedades = null;

            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.SelectedRows.Count == 0)
                    return;

                var variedade = (VariedadeDTO)grid.SelectedRows[0].DataBoundItem;

                // Declining the confirmation returns before any API call.
                if (!Confirma("Confirma a exclusão?"))
                    return;

                showWaitCursor();
                // Local lists are changed only if the Post returns without throwing. On failure
                // the row stays in the grid.
                RestClient.Post("PlanejamentoAgricolaAPI/Variedades/Exclui", variedade.Id);
                showDefaultCursor();

                variedades.Remove(variedade);
                Variedades.RemoveItem(variedade);

                CacheLocal.Variedades = null;
            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btAtivar_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.SelectedRows.Count == 0)
                    return;

                var variedade = (VariedadeDTO)grid.SelectedRows[0].DataBoundItem;

                showWaitCursor();
                // The server record is read first, so the "already active" check uses the server
                // state, not the flag shown in the grid.
                var variedadeServidor = RestClient.Get<VariedadeDTO>("PlanejamentoAgricolaAPI/Variedades/Variedade", variedade.Id);
                if (variedadeServidor == null)
                    throw new Exception("Variedade não encontrada!");
                showDefaultCursor();

                if (variedadeServidor.Ativo)
                    throw new Exception("A variedade já está ativa!");

                showWaitCursor();
                variedadeServidor.Ativo = true;
                // Saves the whole server copy with Ativo flipped. The returned TimeStamp goes onto
                // that copy only.
                var identificador = RestClient.Post<IdentificadorDTO>("PlanejamentoAgricolaAPI/Variedades/Salva", variedadeServidor);
                variedadeServidor.TimeStamp = identificador.TimeStamp;
                showDefaultCursor();

                // Only the Ativo flag of the grid's item is updated before its row is repainted.
                variedade.Ativo = true;

                Variedades.ResetItem(grid.SelectedIndex());

                CacheLocal.Variedades = null;

            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btInativar_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.SelectedRows.Count == 0)
                    return;

                var variedade = (VariedadeDTO)grid.SelectedRows[0].DataBoundItem;

                showWaitCursor();
                // Mirrors btAtivar_Click: it reads the server record, refuses if already inactive,
                // saves with Ativo false, then updates the grid row.
                var variedadeServidor = RestClient.Get<VariedadeDTO>("PlanejamentoAgricolaAPI/Variedades/Variedade", variedade.Id);
                if (variedadeServidor == null)
                    throw new Exception("Variedade não encontrada!");
                showDefaultCursor();

                if (!variedadeServidor.Ativo)
                    throw new Exception("A variedade já está inativa!");

                showWaitCursor();
                variedadeServidor.Ativo = false;
                var identificador = RestClient.Post<IdentificadorDTO>("PlanejamentoAgricolaAPI/Variedades/Salva", variedadeServidor);
                variedadeServidor.TimeStamp = identificador.TimeStamp;
                showDefaultCursor();

                variedade.Ativo = false;

                Variedades.ResetItem(grid.SelectedIndex());

                CacheLocal.Variedades = null;

            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        /// <summary>
        /// Double-clicking a cell runs the same path as F2 and the edit button, acting on the
        /// selected row.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btEditar_Click(sender, e);
        }

        private void btPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // If IdCultura matches no cached crop, cultura is null and the title is just
                // "Variedades de ".
                var cultura = Culturas.FirstOrDefault(c => c.Id == IdCultura);
                string titulo = "Variedades de " + cultura?.Nome;


                exportToPdf(grid, titulo, null, Context.NomeDoAplicativo, false);
            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
        }

        private void btExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var cultura = Culturas.FirstOrDefault(c => c.Id == IdCultura);
                string titulo = "Variedades de " + cultura?.Nome;

                // Exports the grid as displayed, using the same title rule as the PDF export.
                ExcelUtility.XlsViewer.View(grid, Context.NomeDoAplicativo, titulo);
            }
            catch(Exception ex)
            {
                showMessage(ex);
            }
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorts by the clicked column's bound property. For example, clicking "Ciclo - dias"
            // sorts by "Ciclo".
            Variedades.Sort(grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns the designer's BindingSource, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar, a crop combo with DisplayMember Nome and ValueMember Id,
        /// and a read-only single-select grid. The grid has three fixed columns (Nome, Ciclo
        /// formatted N0, IsAtivaString) and AutoGenerateColumns off. The grid's initial
        /// BindingSource is replaced by Variedades in AtribuiDataSources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FVariedades));
            this.variedadeDTOBindingSource = new BindingSource(this.components);
            this.label1 = new Label();
            this.cbCulturas = new ComboBox();
            this.grid = new DataGridView();
            this.nomeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Ciclo = new DataGridViewTextBoxColumn();
            this.IsAtivaString = new DataGridViewTextBoxColumn();
            this.toolBar = new ToolStrip();
            this.btIncluir = new ToolStripButton();
            this.btEditar = new ToolStripButton();
            this.btExcluir = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btAtivar = new ToolStripButton();
            this.btInativar = new ToolStripButton();
            this.btPdf = new ToolStripButton();
            this.btExcel = new ToolStripButton();
            ((ISupportInitialize)(this.variedadeDTOBindingSource)).BeginInit();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // variedadeDTOBindingSource
            // 
            this.variedadeDTOBindingSource.DataSource = typeof(VariedadeDTO);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.LightSteelBlue;
            this.label1.Location = new Point(492, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cultura:";
            // 
            // cbCulturas
            // 
            this.cbCulturas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbCulturas.DisplayMember = "Nome";
            this.cbCulturas.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCulturas.FormattingEnabled = true;
            this.cbCulturas.Location = new Point(544, 6);
            this.cbCulturas.Name = "cbCulturas";
            this.cbCulturas.Size = new Size(246, 21);
            this.cbCulturas.TabIndex = 3;
            this.cbCulturas.ValueMember = "Id";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = SystemColors.Window;
            this.grid.BorderStyle = BorderStyle.Fixed3D;
            this.grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.nomeDataGridViewTextBoxColumn,
            this.Ciclo,
            this.IsAtivaString});
            this.grid.DataSource = this.variedadeDTOBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.MenuHighlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = DockStyle.Fill;
            this.grid.GridColor = SystemColors.ControlLight;
            this.grid.Location = new Point(0, 33);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 18;
            this.grid.RowTemplate.ReadOnly = true;
            this.grid.ScrollBars = ScrollBars.Vertical;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.ShowEditingIcon = false;
            this.grid.Size = new Size(793, 455);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            // 
            // nomeDataGridViewTextBoxColumn
            // 
            this.nomeDataGridViewTextBoxColumn.DataPropertyName = "Nome";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.nomeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.nomeDataGridViewTextBoxColumn.HeaderText = "Nome";
            this.nomeDataGridViewTextBoxColumn.Name = "nomeDataGridViewTextBoxColumn";
            this.nomeDataGridViewTextBoxColumn.ReadOnly = true;
            this.nomeDataGridViewTextBoxColumn.Width = 353;
            // 
            // Ciclo
            // 
            this.Ciclo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Ciclo.DataPropertyName = "Ciclo";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.Ciclo.DefaultCellStyle = dataGridViewCellStyle5;
            this.Ciclo.HeaderText = "Ciclo - dias";
            this.Ciclo.Name = "Ciclo";
            this.Ciclo.ReadOnly = true;
            this.Ciclo.Width = 83;
            // 
            // IsAtivaString
            // 
            this.IsAtivaString.DataPropertyName = "IsAtivaString";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.IsAtivaString.DefaultCellStyle = dataGridViewCellStyle6;
            this.IsAtivaString.HeaderText = "Ativa";
            this.IsAtivaString.Name = "IsAtivaString";
            this.IsAtivaString.ReadOnly = true;
            this.IsAtivaString.Width = 353;
            // 
            // toolBar
            // 
            this.toolBar.BackColor = Color.LightSteelBlue;
            this.toolBar.GripStyle = ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new ToolStripItem[] {
            this.btIncluir,
            this.btEditar,
            this.btExcluir,
            this.toolStripSeparator2,
            this.btAtivar,
            this.btInativar,
            this.btPdf,
            this.btExcel});
            this.toolBar.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBar.Location = new Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new Padding(5, 5, 1, 5);
            this.toolBar.RenderMode = ToolStripRenderMode.System;
            this.toolBar.RightToLeft = RightToLeft.No;
            this.toolBar.Size = new Size(793, 33);
            this.toolBar.TabIndex = 1;
            this.toolBar.TabStop = true;
            // 
            // btIncluir
            // 
            this.btIncluir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btIncluir.Image = ((Image)(resources.GetObject("btIncluir.Image")));
            this.btIncluir.ImageScaling = ToolStripItemImageScaling.None;
            this.btIncluir.ImageTransparentColor = Color.Magenta;
            this.btIncluir.Name = "btIncluir";
            this.btIncluir.Size = new Size(23, 20);
            this.btIncluir.Text = "Incluir (Ins)";
            this.btIncluir.ToolTipText = "Incluir (Ins)";
            this.btIncluir.Click += new EventHandler(this.btIncluir_Click);
            // 
            // btEditar
            // 
            this.btEditar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btEditar.Image = ((Image)(resources.GetObject("btEditar.Image")));
            this.btEditar.ImageScaling = ToolStripItemImageScaling.None;
            this.btEditar.ImageTransparentColor = Color.Magenta;
            this.btEditar.Name = "btEditar";
            this.btEditar.Size = new Size(23, 20);
            this.btEditar.Text = "Alterar (F2)";
            this.btEditar.Click += new EventHandler(this.btEditar_Click);
            // 
            // btExcluir
            // 
            this.btExcluir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btExcluir.Image = ((Image)(resources.GetObject("btExcluir.Image")));
            this.btExcluir.ImageScaling = ToolStripItemImageScaling.None;
            this.btExcluir.ImageTransparentColor = Color.Magenta;
            this.btExcluir.Name = "btExcluir";
            this.btExcluir.Size = new Size(23, 20);
            this.btExcluir.Text = "Excluir (Del)";
            this.btExcluir.Click += new EventHandler(this.btExcluir_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 23);
            // 
            // btAtivar
            // 
            this.btAtivar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btAtivar.Image = ((Image)(resources.GetObject("btAtivar.Image")));
            this.btAtivar.ImageScaling = ToolStripItemImageScaling.None;
            this.btAtivar.ImageTransparentColor = Color.Magenta;
            this.btAtivar.Name = "btAtivar";
            this.btAtivar.Size = new Size(23, 20);
            this.btAtivar.Text = "Ativar";
            this.btAtivar.Click += new EventHandler(this.btAtivar_Click);
            // 
            // btInativar
            // 
            this.btInativar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btInativar.Image = ((Image)(resources.GetObject("btInativar.Image")));
            this.btInativar.ImageScaling = ToolStripItemImageScaling.None;
            this.btInativar.ImageTransparentColor = Color.Magenta;
            this.btInativar.Name = "btInativar";
            this.btInativar.Size = new Size(23, 20);
            this.btInativar.Text = "Desativar";
            this.btInativar.Click += new EventHandler(this.btInativar_Click);
            // 
            // btPdf
            // 
            this.btPdf.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btPdf.Image = ((Image)(resources.GetObject("btPdf.Image")));
            this.btPdf.ImageScaling = ToolStripItemImageScaling.None;
            this.btPdf.ImageTransparentColor = Color.Magenta;
            this.btPdf.Name = "btPdf";
            this.btPdf.Size = new Size(23, 20);
            this.btPdf.Text = "Preparar para impressão";
            this.btPdf.Click += new EventHandler(this.btPdf_Click);
            // 
            // btExcel
            // 
            this.btExcel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btExcel.Image = ((Image)(resources.GetObject("btExcel.Image")));
            this.btExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.btExcel.ImageTransparentColor = Color.Magenta;
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new Size(23, 20);
            this.btExcel.Text = "Exportar para Excel";
            this.btExcel.Click += new EventHandler(this.btExcel_Click);
            // 
            // FVariedades
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(793, 488);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCulturas);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolBar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FVariedades";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "024 - Variedades";
            this.Load += new EventHandler(this.view_Load);
            this.KeyDown += new KeyEventHandler(this.view_KeyDown);
            ((ISupportInitialize)(this.variedadeDTOBindingSource)).EndInit();
            ((ISupportInitialize)(this.grid)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls, created and wired to their handlers in InitializeComponent.
        /// </summary>
        private ToolStrip toolBar;
        private ToolStripButton btIncluir;
        private ToolStripButton btEditar;
        private ToolStripButton btExcluir;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btAtivar;
        private ToolStripButton btInativar;
        private ToolStripButton btPdf;
        private ToolStripButton btExcel;
        private DataGridView grid;
        private BindingSource variedadeDTOBindingSource;
        private Label label1;
        private ComboBox cbCulturas;
        private DataGridViewTextBoxColumn nomeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Ciclo;
        private DataGridViewTextBoxColumn IsAtivaString;
    }
}
