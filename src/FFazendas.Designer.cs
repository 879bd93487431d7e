namespace RenvoLio
{
	partial class FFazendas
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFazendas));
			this.grid = new System.Windows.Forms.DataGridView();
			this.NomeDaFazenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NomeDaEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NomeDaUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Ativa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fazendaDTOBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.toolBar = new System.Windows.Forms.ToolStrip();
			this.btIncluir = new System.Windows.Forms.ToolStripButton();
			this.btEditar = new System.Windows.Forms.ToolStripButton();
			this.btExcluir = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btReativar = new System.Windows.Forms.ToolStripButton();
			this.btDesativar = new System.Windows.Forms.ToolStripButton();
			this.btVerTalhoes = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btAtualizar = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btExportar = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnExportarParaExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.mnExportarParaPdf = new System.Windows.Forms.ToolStripMenuItem();
			this.label2 = new System.Windows.Forms.Label();
			this.tbLocalizar = new System.Windows.Forms.TextBox();
			this.ttFazenda = new System.Windows.Forms.ToolTip(this.components);
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fazendaDTOBindingSource)).BeginInit();
			this.toolBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToOrderColumns = true;
			this.grid.AllowUserToResizeRows = false;
			this.grid.AutoGenerateColumns = false;
			this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grid.ColumnHeadersHeight = 29;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NomeDaFazenda,
            this.NomeDaEmpresa,
            this.NomeDaUnidade,
            this.Ativa});
			this.grid.DataSource = this.fazendaDTOBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.GridColor = System.Drawing.SystemColors.ControlLight;
			this.grid.Location = new System.Drawing.Point(0, 50);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grid.RowHeadersVisible = false;
			this.grid.RowHeadersWidth = 51;
			this.grid.RowTemplate.Height = 18;
			this.grid.RowTemplate.ReadOnly = true;
			this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.ShowEditingIcon = false;
			this.grid.Size = new System.Drawing.Size(1013, 306);
			this.grid.StandardTab = true;
			this.grid.TabIndex = 0;
			this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
			this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
			this.grid.DoubleClick += new System.EventHandler(this.btEditar_Click);
			this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
			// 
			// NomeDaFazenda
			// 
			this.NomeDaFazenda.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NomeDaFazenda.DataPropertyName = "NomeDaFazenda";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.NomeDaFazenda.DefaultCellStyle = dataGridViewCellStyle4;
			this.NomeDaFazenda.FillWeight = 37.8201F;
			this.NomeDaFazenda.HeaderText = "Fazenda";
			this.NomeDaFazenda.MinimumWidth = 6;
			this.NomeDaFazenda.Name = "NomeDaFazenda";
			this.NomeDaFazenda.ReadOnly = true;
			// 
			// NomeDaEmpresa
			// 
			this.NomeDaEmpresa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NomeDaEmpresa.DataPropertyName = "NomeDaEmpresa";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.NomeDaEmpresa.DefaultCellStyle = dataGridViewCellStyle5;
			this.NomeDaEmpresa.FillWeight = 37.8201F;
			this.NomeDaEmpresa.HeaderText = "Empresa";
			this.NomeDaEmpresa.MinimumWidth = 6;
			this.NomeDaEmpresa.Name = "NomeDaEmpresa";
			this.NomeDaEmpresa.ReadOnly = true;
			this.NomeDaEmpresa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// NomeDaUnidade
			// 
			this.NomeDaUnidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NomeDaUnidade.DataPropertyName = "NomeDaUnidade";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.NomeDaUnidade.DefaultCellStyle = dataGridViewCellStyle6;
			this.NomeDaUnidade.FillWeight = 37.8201F;
			this.NomeDaUnidade.HeaderText = "Unidade de negócios";
			this.NomeDaUnidade.MinimumWidth = 6;
			this.NomeDaUnidade.Name = "NomeDaUnidade";
			this.NomeDaUnidade.ReadOnly = true;
			// 
			// Ativa
			// 
			this.Ativa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Ativa.DataPropertyName = "Ativa";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Ativa.DefaultCellStyle = dataGridViewCellStyle7;
			this.Ativa.FillWeight = 82.81775F;
			this.Ativa.HeaderText = "Ativa";
			this.Ativa.MinimumWidth = 6;
			this.Ativa.Name = "Ativa";
			this.Ativa.ReadOnly = true;
			this.Ativa.Width = 60;
			// 
			// fazendaDTOBindingSource
			// 
			this.fazendaDTOBindingSource.DataSource = typeof(DataTransfer.DTO.FazendasDTO.FazendaDTO);
			// 
			// toolBar
			// 
			this.toolBar.BackColor = System.Drawing.Color.LightSteelBlue;
			this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btIncluir,
            this.btEditar,
            this.btExcluir,
            this.toolStripSeparator2,
            this.btReativar,
            this.btDesativar,
            this.toolStripSeparator4,
            this.btVerTalhoes,
            this.toolStripSeparator1,
            this.btAtualizar,
            this.toolStripSeparator3,
            this.btExportar});
			this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.MinimumSize = new System.Drawing.Size(0, 50);
			this.toolBar.Name = "toolBar";
			this.toolBar.Padding = new System.Windows.Forms.Padding(4);
			this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolBar.Size = new System.Drawing.Size(1013, 50);
			this.toolBar.TabIndex = 1;
			this.toolBar.TabStop = true;
			// 
			// btIncluir
			// 
			this.btIncluir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btIncluir.Image = ((System.Drawing.Image)(resources.GetObject("btIncluir.Image")));
			this.btIncluir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btIncluir.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btIncluir.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btIncluir.Name = "btIncluir";
			this.btIncluir.Size = new System.Drawing.Size(43, 41);
			this.btIncluir.Text = "Incluir";
			this.btIncluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btIncluir.ToolTipText = "Incluir (Ins)";
			this.btIncluir.Click += new System.EventHandler(this.btIncluir_Click);
			// 
			// btEditar
			// 
			this.btEditar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btEditar.Image = ((System.Drawing.Image)(resources.GetObject("btEditar.Image")));
			this.btEditar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btEditar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btEditar.Name = "btEditar";
			this.btEditar.Size = new System.Drawing.Size(45, 41);
			this.btEditar.Text = "Alterar";
			this.btEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btEditar.ToolTipText = "Alterar (F2)";
			this.btEditar.Click += new System.EventHandler(this.btEditar_Click);
			// 
			// btExcluir
			// 
			this.btExcluir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btExcluir.Image")));
			this.btExcluir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btExcluir.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btExcluir.Name = "btExcluir";
			this.btExcluir.Size = new System.Drawing.Size(44, 41);
			this.btExcluir.Text = "Excluir";
			this.btExcluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btExcluir.ToolTipText = "Excluir (Del)";
			this.btExcluir.Click += new System.EventHandler(this.btExcluir_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
			// 
			// btReativar
			// 
			this.btReativar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btReativar.Image = ((System.Drawing.Image)(resources.GetObject("btReativar.Image")));
			this.btReativar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btReativar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btReativar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btReativar.Name = "btReativar";
			this.btReativar.Size = new System.Drawing.Size(40, 41);
			this.btReativar.Text = "Ativar";
			this.btReativar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btReativar.Click += new System.EventHandler(this.btReativar_Click);
			// 
			// btDesativar
			// 
			this.btDesativar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btDesativar.Image = ((System.Drawing.Image)(resources.GetObject("btDesativar.Image")));
			this.btDesativar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btDesativar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDesativar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btDesativar.Name = "btDesativar";
			this.btDesativar.Size = new System.Drawing.Size(58, 41);
			this.btDesativar.Text = "Desativar";
			this.btDesativar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btDesativar.Click += new System.EventHandler(this.btDesativar_Click);
			// 
			// btVerTalhoes
			// 
			this.btVerTalhoes.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btVerTalhoes.Image = ((System.Drawing.Image)(resources.GetObject("btVerTalhoes.Image")));
			this.btVerTalhoes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btVerTalhoes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btVerTalhoes.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btVerTalhoes.Name = "btVerTalhoes";
			this.btVerTalhoes.Size = new System.Drawing.Size(50, 41);
			this.btVerTalhoes.Text = "Talhões";
			this.btVerTalhoes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btVerTalhoes.ToolTipText = "Consultar os talhões da fazenda";
			this.btVerTalhoes.Click += new System.EventHandler(this.btVerTalhoes_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
			// 
			// btAtualizar
			// 
			this.btAtualizar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btAtualizar.Image = ((System.Drawing.Image)(resources.GetObject("btAtualizar.Image")));
			this.btAtualizar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btAtualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAtualizar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btAtualizar.Name = "btAtualizar";
			this.btAtualizar.Size = new System.Drawing.Size(56, 41);
			this.btAtualizar.Text = "Atualizar";
			this.btAtualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btAtualizar.Click += new System.EventHandler(this.btAtualizar_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
			// 
			// btExportar
			// 
			this.btExportar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnExportarParaExcel,
            this.mnExportarParaPdf});
			this.btExportar.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btExportar.Image = global::RenvoLio.Properties.Resources.baseline_get_app_black_18dp;
			this.btExportar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btExportar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btExportar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
			this.btExportar.Name = "btExportar";
			this.btExportar.Size = new System.Drawing.Size(63, 41);
			this.btExportar.Text = "Exportar";
			this.btExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// mnExportarParaExcel
			// 
			this.mnExportarParaExcel.Image = global::RenvoLio.Properties.Resources.page_white_excel;
			this.mnExportarParaExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.mnExportarParaExcel.Name = "mnExportarParaExcel";
			this.mnExportarParaExcel.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.mnExportarParaExcel.Size = new System.Drawing.Size(118, 22);
			this.mnExportarParaExcel.Text = "Excel";
			this.mnExportarParaExcel.Click += new System.EventHandler(this.mnExportarParaExcel_Click);
			// 
			// mnExportarParaPdf
			// 
			this.mnExportarParaPdf.Image = global::RenvoLio.Properties.Resources.page_white_acrobat;
			this.mnExportarParaPdf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.mnExportarParaPdf.Name = "mnExportarParaPdf";
			this.mnExportarParaPdf.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.mnExportarParaPdf.Size = new System.Drawing.Size(118, 22);
			this.mnExportarParaPdf.Text = "Pdf";
			this.mnExportarParaPdf.Click += new System.EventHandler(this.mnExportarParaPdf_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label2.Location = new System.Drawing.Point(696, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Localizar :";
			this.ttFazenda.SetToolTip(this.label2, "Informe o nome da fazenda para busca");
			// 
			// tbLocalizar
			// 
			this.tbLocalizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLocalizar.Location = new System.Drawing.Point(757, 15);
			this.tbLocalizar.Name = "tbLocalizar";
			this.tbLocalizar.Size = new System.Drawing.Size(253, 21);
			this.tbLocalizar.TabIndex = 3;
			this.ttFazenda.SetToolTip(this.tbLocalizar, "Informe o nome da fazenda para busca");
			this.tbLocalizar.TextChanged += new System.EventHandler(this.tbLocalizar_TextChanged);
			this.tbLocalizar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLocalizar_KeyDown);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 42);
			// 
			// FFazendas
			// 
			this.ClientSize = new System.Drawing.Size(1013, 356);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbLocalizar);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.toolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "FFazendas";
			this.Text = "023 - Fazendas";
			this.Shown += new System.EventHandler(this.view_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fazendaDTOBindingSource)).EndInit();
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridView grid;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ToolStripButton btIncluir;
		private System.Windows.Forms.ToolStripButton btEditar;
		private System.Windows.Forms.ToolStripButton btExcluir;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btReativar;
		private System.Windows.Forms.ToolStripButton btDesativar;
		private System.Windows.Forms.ToolStripButton btVerTalhoes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.BindingSource fazendaDTOBindingSource;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbLocalizar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolTip ttFazenda;
		private System.Windows.Forms.ToolStripButton btAtualizar;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaFazenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ativa;
        private System.Windows.Forms.ToolStripDropDownButton btExportar;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaExcel;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaPdf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
