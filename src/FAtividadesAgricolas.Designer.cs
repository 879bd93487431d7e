namespace RenvoLio
{
    partial class FAtividadesAgricolas
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.itemDTOBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ttFazenda = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tbLocalizar = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.descricaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataTermino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nivelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isCollapsedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isVisibleDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duracaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idLavouraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAtividadeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAtividadeMaeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataInicioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataTerminoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.captionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMaeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isLavouraDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btIncluir = new System.Windows.Forms.ToolStripButton();
            this.btEditar = new System.Windows.Forms.ToolStripButton();
            this.btExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btSalvar = new System.Windows.Forms.ToolStripButton();
            this.btDesfazer = new System.Windows.Forms.ToolStripButton();
            this.btFiltro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btPreferencias = new System.Windows.Forms.ToolStripButton();
            this.btDiminuirRecuo = new System.Windows.Forms.ToolStripButton();
            this.btAumentarRecuo = new System.Windows.Forms.ToolStripButton();
            this.btMoverParaCima = new System.Windows.Forms.ToolStripButton();
            this.btMoverParaBaixo = new System.Windows.Forms.ToolStripButton();
            this.btExpandir = new System.Windows.Forms.ToolStripButton();
            this.btColapsar = new System.Windows.Forms.ToolStripButton();
            this.btCopiar = new System.Windows.Forms.ToolStripButton();
            this.btColar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btExcel = new System.Windows.Forms.ToolStripButton();
            this.btPdf = new System.Windows.Forms.ToolStripButton();
            this.timerLocalizar = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.itemDTOBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemDTOBindingSource
            // 
            this.itemDTOBindingSource.DataSource = typeof(DataTransfer.DTO.AtividadesAgricolasDTO.ItemDTO);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label2.Location = new System.Drawing.Point(550, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Localizar:";
            this.ttFazenda.SetToolTip(this.label2, "Informe o nome da fazenda para busca");
            // 
            // tbLocalizar
            // 
            this.tbLocalizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLocalizar.Location = new System.Drawing.Point(608, 6);
            this.tbLocalizar.Name = "tbLocalizar";
            this.tbLocalizar.Size = new System.Drawing.Size(274, 21);
            this.tbLocalizar.TabIndex = 3;
            this.ttFazenda.SetToolTip(this.tbLocalizar, "Informe o nome da fazenda para busca");
            this.tbLocalizar.TextChanged += new System.EventHandler(this.tbLocalizar_TextChanged);
            this.tbLocalizar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLocalizar_KeyDown);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descricaoDataGridViewTextBoxColumn,
            this.DataInicio,
            this.DataTermino,
            this.nivelDataGridViewTextBoxColumn,
            this.isCollapsedDataGridViewCheckBoxColumn,
            this.isVisibleDataGridViewCheckBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.duracaoDataGridViewTextBoxColumn,
            this.ordemDataGridViewTextBoxColumn,
            this.idLavouraDataGridViewTextBoxColumn,
            this.idAtividadeDataGridViewTextBoxColumn,
            this.idAtividadeMaeDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn1,
            this.dataInicioDataGridViewTextBoxColumn,
            this.dataTerminoDataGridViewTextBoxColumn,
            this.captionDataGridViewTextBoxColumn,
            this.itemMaeDataGridViewTextBoxColumn,
            this.isLavouraDataGridViewCheckBoxColumn});
            this.grid.DataSource = this.itemDTOBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.grid.Location = new System.Drawing.Point(0, 33);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 18;
            this.grid.RowTemplate.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.ShowEditingIcon = false;
            this.grid.Size = new System.Drawing.Size(894, 368);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
            this.grid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_RowsAdded);
            this.grid.Paint += new System.Windows.Forms.PaintEventHandler(this.grid_Paint);
            this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.descricaoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.descricaoDataGridViewTextBoxColumn.Frozen = true;
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Lavoura / Atividade";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descricaoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.descricaoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.descricaoDataGridViewTextBoxColumn.Width = 250;
            // 
            // DataInicio
            // 
            this.DataInicio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataInicio.DataPropertyName = "DataInicio";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "dd/MM";
            dataGridViewCellStyle5.NullValue = null;
            this.DataInicio.DefaultCellStyle = dataGridViewCellStyle5;
            this.DataInicio.Frozen = true;
            this.DataInicio.HeaderText = "Início";
            this.DataInicio.Name = "DataInicio";
            this.DataInicio.ReadOnly = true;
            this.DataInicio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataInicio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataInicio.Width = 60;
            // 
            // DataTermino
            // 
            this.DataTermino.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataTermino.DataPropertyName = "DataTermino";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "dd/MM";
            this.DataTermino.DefaultCellStyle = dataGridViewCellStyle6;
            this.DataTermino.Frozen = true;
            this.DataTermino.HeaderText = "Término";
            this.DataTermino.Name = "DataTermino";
            this.DataTermino.ReadOnly = true;
            this.DataTermino.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataTermino.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataTermino.Width = 60;
            // 
            // nivelDataGridViewTextBoxColumn
            // 
            this.nivelDataGridViewTextBoxColumn.DataPropertyName = "Nivel";
            this.nivelDataGridViewTextBoxColumn.HeaderText = "Nivel";
            this.nivelDataGridViewTextBoxColumn.Name = "nivelDataGridViewTextBoxColumn";
            this.nivelDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isCollapsedDataGridViewCheckBoxColumn
            // 
            this.isCollapsedDataGridViewCheckBoxColumn.DataPropertyName = "IsCollapsed";
            this.isCollapsedDataGridViewCheckBoxColumn.HeaderText = "IsCollapsed";
            this.isCollapsedDataGridViewCheckBoxColumn.Name = "isCollapsedDataGridViewCheckBoxColumn";
            this.isCollapsedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isVisibleDataGridViewCheckBoxColumn
            // 
            this.isVisibleDataGridViewCheckBoxColumn.DataPropertyName = "IsVisible";
            this.isVisibleDataGridViewCheckBoxColumn.HeaderText = "IsVisible";
            this.isVisibleDataGridViewCheckBoxColumn.Name = "isVisibleDataGridViewCheckBoxColumn";
            this.isVisibleDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            this.stateDataGridViewTextBoxColumn.HeaderText = "State";
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // duracaoDataGridViewTextBoxColumn
            // 
            this.duracaoDataGridViewTextBoxColumn.DataPropertyName = "Duracao";
            this.duracaoDataGridViewTextBoxColumn.HeaderText = "Duracao";
            this.duracaoDataGridViewTextBoxColumn.Name = "duracaoDataGridViewTextBoxColumn";
            this.duracaoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ordemDataGridViewTextBoxColumn
            // 
            this.ordemDataGridViewTextBoxColumn.DataPropertyName = "Ordem";
            this.ordemDataGridViewTextBoxColumn.HeaderText = "Ordem";
            this.ordemDataGridViewTextBoxColumn.Name = "ordemDataGridViewTextBoxColumn";
            this.ordemDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idLavouraDataGridViewTextBoxColumn
            // 
            this.idLavouraDataGridViewTextBoxColumn.DataPropertyName = "IdLavoura";
            this.idLavouraDataGridViewTextBoxColumn.HeaderText = "IdLavoura";
            this.idLavouraDataGridViewTextBoxColumn.Name = "idLavouraDataGridViewTextBoxColumn";
            this.idLavouraDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idAtividadeDataGridViewTextBoxColumn
            // 
            this.idAtividadeDataGridViewTextBoxColumn.DataPropertyName = "IdAtividade";
            this.idAtividadeDataGridViewTextBoxColumn.HeaderText = "IdAtividade";
            this.idAtividadeDataGridViewTextBoxColumn.Name = "idAtividadeDataGridViewTextBoxColumn";
            this.idAtividadeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idAtividadeMaeDataGridViewTextBoxColumn
            // 
            this.idAtividadeMaeDataGridViewTextBoxColumn.DataPropertyName = "IdAtividadeMae";
            this.idAtividadeMaeDataGridViewTextBoxColumn.HeaderText = "IdAtividadeMae";
            this.idAtividadeMaeDataGridViewTextBoxColumn.Name = "idAtividadeMaeDataGridViewTextBoxColumn";
            this.idAtividadeMaeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descricaoDataGridViewTextBoxColumn1
            // 
            this.descricaoDataGridViewTextBoxColumn1.DataPropertyName = "Descricao";
            this.descricaoDataGridViewTextBoxColumn1.HeaderText = "Descricao";
            this.descricaoDataGridViewTextBoxColumn1.Name = "descricaoDataGridViewTextBoxColumn1";
            this.descricaoDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataInicioDataGridViewTextBoxColumn
            // 
            this.dataInicioDataGridViewTextBoxColumn.DataPropertyName = "DataInicio";
            this.dataInicioDataGridViewTextBoxColumn.HeaderText = "DataInicio";
            this.dataInicioDataGridViewTextBoxColumn.Name = "dataInicioDataGridViewTextBoxColumn";
            this.dataInicioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataTerminoDataGridViewTextBoxColumn
            // 
            this.dataTerminoDataGridViewTextBoxColumn.DataPropertyName = "DataTermino";
            this.dataTerminoDataGridViewTextBoxColumn.HeaderText = "DataTermino";
            this.dataTerminoDataGridViewTextBoxColumn.Name = "dataTerminoDataGridViewTextBoxColumn";
            this.dataTerminoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // captionDataGridViewTextBoxColumn
            // 
            this.captionDataGridViewTextBoxColumn.DataPropertyName = "Caption";
            this.captionDataGridViewTextBoxColumn.HeaderText = "Caption";
            this.captionDataGridViewTextBoxColumn.Name = "captionDataGridViewTextBoxColumn";
            this.captionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemMaeDataGridViewTextBoxColumn
            // 
            this.itemMaeDataGridViewTextBoxColumn.DataPropertyName = "ItemMae";
            this.itemMaeDataGridViewTextBoxColumn.HeaderText = "ItemMae";
            this.itemMaeDataGridViewTextBoxColumn.Name = "itemMaeDataGridViewTextBoxColumn";
            this.itemMaeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isLavouraDataGridViewCheckBoxColumn
            // 
            this.isLavouraDataGridViewCheckBoxColumn.DataPropertyName = "IsLavoura";
            this.isLavouraDataGridViewCheckBoxColumn.HeaderText = "IsLavoura";
            this.isLavouraDataGridViewCheckBoxColumn.Name = "isLavouraDataGridViewCheckBoxColumn";
            this.isLavouraDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btIncluir,
            this.btEditar,
            this.btExcluir,
            this.toolStripSeparator2,
            this.btSalvar,
            this.btDesfazer,
            this.btFiltro,
            this.toolStripSeparator1,
            this.btPreferencias,
            this.btDiminuirRecuo,
            this.btAumentarRecuo,
            this.btMoverParaCima,
            this.btMoverParaBaixo,
            this.btExpandir,
            this.btColapsar,
            this.btCopiar,
            this.btColar,
            this.toolStripSeparator3,
            this.btExcel,
            this.btPdf});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new System.Windows.Forms.Padding(5, 5, 1, 5);
            this.toolBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolBar.Size = new System.Drawing.Size(894, 33);
            this.toolBar.TabIndex = 1;
            this.toolBar.TabStop = true;
            // 
            // btIncluir
            // 
            this.btIncluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btIncluir.Image = global::GRBase.Properties.Resources.incluir;
            this.btIncluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btIncluir.Name = "btIncluir";
            this.btIncluir.Size = new System.Drawing.Size(23, 20);
            this.btIncluir.Text = "&Incluir";
            this.btIncluir.ToolTipText = "Incluir (Ins)";
            this.btIncluir.Click += new System.EventHandler(this.btIncluir_Click);
            // 
            // btEditar
            // 
            this.btEditar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btEditar.Image = global::GRBase.Properties.Resources.editar;
            this.btEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEditar.Name = "btEditar";
            this.btEditar.Size = new System.Drawing.Size(23, 20);
            this.btEditar.Text = "Alterar (F2)";
            this.btEditar.Click += new System.EventHandler(this.btEditar_Click);
            // 
            // btExcluir
            // 
            this.btExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExcluir.Image = global::GRBase.Properties.Resources.excluir;
            this.btExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcluir.Name = "btExcluir";
            this.btExcluir.Size = new System.Drawing.Size(23, 20);
            this.btExcluir.Text = "Excluir (Del)";
            this.btExcluir.Click += new System.EventHandler(this.btExcluir_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // btSalvar
            // 
            this.btSalvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSalvar.Image = global::GRBase.Properties.Resources.salvar;
            this.btSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(23, 20);
            this.btSalvar.Text = "Salvar";
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btDesfazer
            // 
            this.btDesfazer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDesfazer.Image = global::GRBase.Properties.Resources.arrow_undo;
            this.btDesfazer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDesfazer.Name = "btDesfazer";
            this.btDesfazer.Size = new System.Drawing.Size(23, 20);
            this.btDesfazer.Text = "Desfazer";
            this.btDesfazer.Click += new System.EventHandler(this.btDesfazer_Click);
            // 
            // btFiltro
            // 
            this.btFiltro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btFiltro.Image = global::GRBase.Properties.Resources.filtro;
            this.btFiltro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btFiltro.Name = "btFiltro";
            this.btFiltro.Size = new System.Drawing.Size(23, 20);
            this.btFiltro.Text = "Filtrar";
            this.btFiltro.Click += new System.EventHandler(this.btFiltro_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // btPreferencias
            // 
            this.btPreferencias.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btPreferencias.Image = global::GRBase.Properties.Resources.preferencias;
            this.btPreferencias.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPreferencias.Name = "btPreferencias";
            this.btPreferencias.Size = new System.Drawing.Size(23, 20);
            this.btPreferencias.Text = "Preferências";
            this.btPreferencias.ToolTipText = "Definir preferências";
            this.btPreferencias.Click += new System.EventHandler(this.btPreferencias_Click);
            // 
            // btDiminuirRecuo
            // 
            this.btDiminuirRecuo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDiminuirRecuo.Image = global::GRBase.Properties.Resources.arrow_left;
            this.btDiminuirRecuo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDiminuirRecuo.Name = "btDiminuirRecuo";
            this.btDiminuirRecuo.Size = new System.Drawing.Size(23, 20);
            this.btDiminuirRecuo.Text = "Diminuir recuo";
            this.btDiminuirRecuo.Click += new System.EventHandler(this.btDiminuirRecuo_Click);
            // 
            // btAumentarRecuo
            // 
            this.btAumentarRecuo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btAumentarRecuo.Image = global::GRBase.Properties.Resources.arrow_right;
            this.btAumentarRecuo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAumentarRecuo.Name = "btAumentarRecuo";
            this.btAumentarRecuo.Size = new System.Drawing.Size(23, 20);
            this.btAumentarRecuo.Text = "Aumentar recuo";
            this.btAumentarRecuo.Click += new System.EventHandler(this.btAumentarRecuo_Click);
            // 
            // btMoverParaCima
            // 
            this.btMoverParaCima.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btMoverParaCima.Image = global::GRBase.Properties.Resources.arrow_up;
            this.btMoverParaCima.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btMoverParaCima.Name = "btMoverParaCima";
            this.btMoverParaCima.Size = new System.Drawing.Size(23, 20);
            this.btMoverParaCima.Text = "Mover para cima";
            this.btMoverParaCima.Click += new System.EventHandler(this.btMoverParaCima_Click);
            // 
            // btMoverParaBaixo
            // 
            this.btMoverParaBaixo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btMoverParaBaixo.Image = global::GRBase.Properties.Resources.arrow_down;
            this.btMoverParaBaixo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btMoverParaBaixo.Name = "btMoverParaBaixo";
            this.btMoverParaBaixo.Size = new System.Drawing.Size(23, 20);
            this.btMoverParaBaixo.Text = "Mover para baixo";
            this.btMoverParaBaixo.Click += new System.EventHandler(this.btMoverParaBaixo_Click);
            // 
            // btExpandir
            // 
            this.btExpandir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExpandir.Image = global::GRBase.Properties.Resources.list_add;
            this.btExpandir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExpandir.Name = "btExpandir";
            this.btExpandir.Size = new System.Drawing.Size(23, 20);
            this.btExpandir.Text = "Expandir";
            this.btExpandir.Click += new System.EventHandler(this.btExpandir_Click);
            // 
            // btColapsar
            // 
            this.btColapsar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btColapsar.Image = global::GRBase.Properties.Resources.list_remove;
            this.btColapsar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btColapsar.Name = "btColapsar";
            this.btColapsar.Size = new System.Drawing.Size(23, 20);
            this.btColapsar.Text = "Colapsar";
            this.btColapsar.Click += new System.EventHandler(this.btColapsar_Click);
            // 
            // btCopiar
            // 
            this.btCopiar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCopiar.Image = global::GRBase.Properties.Resources.copiar;
            this.btCopiar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCopiar.Name = "btCopiar";
            this.btCopiar.Size = new System.Drawing.Size(23, 20);
            this.btCopiar.Text = "Copiar";
            this.btCopiar.Click += new System.EventHandler(this.btCopiar_Click);
            // 
            // btColar
            // 
            this.btColar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btColar.Image = global::GRBase.Properties.Resources.page_paste;
            this.btColar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btColar.Name = "btColar";
            this.btColar.Size = new System.Drawing.Size(23, 20);
            this.btColar.Text = "Colar";
            this.btColar.Click += new System.EventHandler(this.btColar_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator3.Visible = false;
            // 
            // btExcel
            // 
            this.btExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExcel.Image = global::GRBase.Properties.Resources.excel;
            this.btExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new System.Drawing.Size(23, 20);
            this.btExcel.Text = "Exportar para Excel";
            this.btExcel.Visible = false;
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // btPdf
            // 
            this.btPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btPdf.Image = global::GRBase.Properties.Resources.visualizar_impressao;
            this.btPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPdf.Name = "btPdf";
            this.btPdf.Size = new System.Drawing.Size(23, 20);
            this.btPdf.Text = "Preparar para impressão";
            this.btPdf.Visible = false;
            this.btPdf.Click += new System.EventHandler(this.btPdf_Click);
            // 
            // timerLocalizar
            // 
            this.timerLocalizar.Interval = 250;
            this.timerLocalizar.Tick += new System.EventHandler(this.timerLocalizar_Tick);
            // 
            // FAtividadesAgricolas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 401);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbLocalizar);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FAtividadesAgricolas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "026 - Planejamento de atividades agrícolas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAtividadesAgricolas_FormClosing);
            this.Load += new System.EventHandler(this.FAtividadesAgricolas_Load);
            this.Shown += new System.EventHandler(this.FAtividadesAgricolas_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAtividadesAgricolas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.itemDTOBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.BindingSource itemDTOBindingSource;
        private System.Windows.Forms.ToolStripButton btFiltro;
        private System.Windows.Forms.ToolStripButton btDesfazer;
        private System.Windows.Forms.ToolStripButton btSalvar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btPreferencias;
        private System.Windows.Forms.ToolStripButton btDiminuirRecuo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip ttFazenda;
        private System.Windows.Forms.TextBox tbLocalizar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btAumentarRecuo;
        private System.Windows.Forms.ToolStripButton btExcluir;
        private System.Windows.Forms.ToolStripButton btEditar;
        private System.Windows.Forms.ToolStripButton btIncluir;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton btExpandir;
        private System.Windows.Forms.ToolStripButton btColapsar;
        private System.Windows.Forms.ToolStripButton btCopiar;
        private System.Windows.Forms.ToolStripButton btColar;
        private System.Windows.Forms.ToolStripButton btExcel;
        private System.Windows.Forms.ToolStripButton btPdf;
        private System.Windows.Forms.ToolStripButton btMoverParaCima;
        private System.Windows.Forms.ToolStripButton btMoverParaBaixo;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataTermino;
        private System.Windows.Forms.DataGridViewTextBoxColumn nivelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isCollapsedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isVisibleDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn duracaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idLavouraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAtividadeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAtividadeMaeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataInicioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataTerminoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemMaeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isLavouraDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Timer timerLocalizar;
    }
}
