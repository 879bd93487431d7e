namespace RenvoLio.Views
{
    partial class LavouraView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbSafra = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbAnoAgricola = new System.Windows.Forms.Label();
            this.btSalvar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btIncluirVariedade = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDataMedia = new System.Windows.Forms.MaskedTextBox();
            this.tbDataDePlantioFinal = new System.Windows.Forms.MaskedTextBox();
            this.tbDataDePlantioInicial = new System.Windows.Forms.MaskedTextBox();
            this.cbAtivo = new System.Windows.Forms.CheckBox();
            this.cbFazenda = new System.Windows.Forms.ComboBox();
            this.tbArea = new GRBase.components.NumericTextBox();
            this.tbOrdem = new GRBase.components.NumericTextBox();
            this.cbVariedade = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbArea = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCultura = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbTalhoes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbSementesTotal = new GRBase.components.NumericTextBox();
            this.tbSementes = new GRBase.components.NumericTextBox();
            this.tbAjuste = new GRBase.components.NumericTextBox();
            this.tbGerminacao = new GRBase.components.NumericTextBox();
            this.tbPMS = new GRBase.components.NumericTextBox();
            this.tbPopulacao = new GRBase.components.NumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbSementes = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbPopulacao = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbProducao = new GRBase.components.NumericTextBox();
            this.tbProdutividadeEfetiva = new GRBase.components.NumericTextBox();
            this.lbProducao = new System.Windows.Forms.Label();
            this.lbProdutividadeEfetiva = new System.Windows.Forms.Label();
            this.tbProdutividade = new GRBase.components.NumericTextBox();
            this.lbProdutividade = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbEmpresas = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSafra
            // 
            this.lbSafra.AutoSize = true;
            this.lbSafra.ForeColor = System.Drawing.Color.Black;
            this.lbSafra.Location = new System.Drawing.Point(195, 46);
            this.lbSafra.Name = "lbSafra";
            this.lbSafra.Size = new System.Drawing.Size(41, 13);
            this.lbSafra.TabIndex = 3;
            this.lbSafra.Text = "VERÃO";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(179, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "-";
            // 
            // lbAnoAgricola
            // 
            this.lbAnoAgricola.AutoSize = true;
            this.lbAnoAgricola.ForeColor = System.Drawing.Color.Black;
            this.lbAnoAgricola.Location = new System.Drawing.Point(114, 46);
            this.lbAnoAgricola.Name = "lbAnoAgricola";
            this.lbAnoAgricola.Size = new System.Drawing.Size(59, 13);
            this.lbAnoAgricola.TabIndex = 1;
            this.lbAnoAgricola.Text = "2009/2010";
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(690, 457);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 4;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(771, 457);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 5;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btIncluirVariedade);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tbDataMedia);
            this.groupBox2.Controls.Add(this.tbDataDePlantioFinal);
            this.groupBox2.Controls.Add(this.tbDataDePlantioInicial);
            this.groupBox2.Controls.Add(this.cbAtivo);
            this.groupBox2.Controls.Add(this.cbFazenda);
            this.groupBox2.Controls.Add(this.tbArea);
            this.groupBox2.Controls.Add(this.tbOrdem);
            this.groupBox2.Controls.Add(this.cbVariedade);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.lbArea);
            this.groupBox2.Controls.Add(this.lbSafra);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbCultura);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbTipo);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lbAnoAgricola);
            this.groupBox2.Controls.Add(this.cbTalhoes);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(502, 315);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Informações básicas";
            // 
            // btIncluirVariedade
            // 
            this.btIncluirVariedade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btIncluirVariedade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirVariedade.FlatAppearance.BorderSize = 0;
            this.btIncluirVariedade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirVariedade.Image = global::RenvoLio.Properties.Resources.add_16;
            this.btIncluirVariedade.Location = new System.Drawing.Point(340, 174);
            this.btIncluirVariedade.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btIncluirVariedade.Name = "btIncluirVariedade";
            this.btIncluirVariedade.Size = new System.Drawing.Size(17, 17);
            this.btIncluirVariedade.TabIndex = 23;
            this.btIncluirVariedade.TabStop = false;
            this.toolTip.SetToolTip(this.btIncluirVariedade, "Incluir variedade");
            this.btIncluirVariedade.UseVisualStyleBackColor = true;
            this.btIncluirVariedade.Click += new System.EventHandler(this.btIncluirVariedade_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(44, 283);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Data média:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(185, 256);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "a";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 256);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Período de plantio:";
            // 
            // tbDataMedia
            // 
            this.tbDataMedia.BackColor = System.Drawing.SystemColors.Control;
            this.tbDataMedia.Enabled = false;
            this.tbDataMedia.HideSelection = false;
            this.tbDataMedia.Location = new System.Drawing.Point(114, 279);
            this.tbDataMedia.Mask = "00/00/0000";
            this.tbDataMedia.Name = "tbDataMedia";
            this.tbDataMedia.PromptChar = ' ';
            this.tbDataMedia.Size = new System.Drawing.Size(65, 21);
            this.tbDataMedia.TabIndex = 21;
            this.tbDataMedia.ValidatingType = typeof(System.DateTime);
            // 
            // tbDataDePlantioFinal
            // 
            this.tbDataDePlantioFinal.HideSelection = false;
            this.tbDataDePlantioFinal.Location = new System.Drawing.Point(204, 252);
            this.tbDataDePlantioFinal.Mask = "00/00/0000";
            this.tbDataDePlantioFinal.Name = "tbDataDePlantioFinal";
            this.tbDataDePlantioFinal.PromptChar = ' ';
            this.tbDataDePlantioFinal.Size = new System.Drawing.Size(65, 21);
            this.tbDataDePlantioFinal.TabIndex = 21;
            this.tbDataDePlantioFinal.ValidatingType = typeof(System.DateTime);
            this.tbDataDePlantioFinal.Enter += new System.EventHandler(this.tbDataDePlantio_Enter);
            // 
            // tbDataDePlantioInicial
            // 
            this.tbDataDePlantioInicial.HideSelection = false;
            this.tbDataDePlantioInicial.Location = new System.Drawing.Point(114, 252);
            this.tbDataDePlantioInicial.Mask = "00/00/0000";
            this.tbDataDePlantioInicial.Name = "tbDataDePlantioInicial";
            this.tbDataDePlantioInicial.PromptChar = ' ';
            this.tbDataDePlantioInicial.Size = new System.Drawing.Size(65, 21);
            this.tbDataDePlantioInicial.TabIndex = 19;
            this.tbDataDePlantioInicial.ValidatingType = typeof(System.DateTime);
            this.tbDataDePlantioInicial.Enter += new System.EventHandler(this.tbDataDePlantio_Enter);
            // 
            // cbAtivo
            // 
            this.cbAtivo.AutoSize = true;
            this.cbAtivo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAtivo.Location = new System.Drawing.Point(423, 20);
            this.cbAtivo.Name = "cbAtivo";
            this.cbAtivo.Size = new System.Drawing.Size(51, 17);
            this.cbAtivo.TabIndex = 22;
            this.cbAtivo.Text = "Ativa";
            this.cbAtivo.UseVisualStyleBackColor = true;
            // 
            // cbFazenda
            // 
            this.cbFazenda.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFazenda.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFazenda.DisplayMember = "Nome";
            this.cbFazenda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFazenda.FormattingEnabled = true;
            this.cbFazenda.Location = new System.Drawing.Point(114, 67);
            this.cbFazenda.Name = "cbFazenda";
            this.cbFazenda.Size = new System.Drawing.Size(360, 21);
            this.cbFazenda.TabIndex = 5;
            this.cbFazenda.ValueMember = "Id";
            // 
            // tbArea
            // 
            this.tbArea.AllowedDecimalPlaces = 2;
            this.tbArea.AllowGroupSeparator = false;
            this.tbArea.AllowNegative = false;
            this.tbArea.AllowSpace = false;
            this.tbArea.CustomFormat = null;
            this.tbArea.Location = new System.Drawing.Point(114, 198);
            this.tbArea.Name = "tbArea";
            this.tbArea.Size = new System.Drawing.Size(77, 21);
            this.tbArea.TabIndex = 15;
            // 
            // tbOrdem
            // 
            this.tbOrdem.AllowedDecimalPlaces = 0;
            this.tbOrdem.AllowGroupSeparator = false;
            this.tbOrdem.AllowNegative = false;
            this.tbOrdem.AllowSpace = false;
            this.tbOrdem.CustomFormat = null;
            this.tbOrdem.Location = new System.Drawing.Point(114, 225);
            this.tbOrdem.Name = "tbOrdem";
            this.tbOrdem.Size = new System.Drawing.Size(40, 21);
            this.tbOrdem.TabIndex = 17;
            this.tbOrdem.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // cbVariedade
            // 
            this.cbVariedade.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbVariedade.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVariedade.DisplayMember = "Nome";
            this.cbVariedade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVariedade.FormattingEnabled = true;
            this.cbVariedade.Location = new System.Drawing.Point(114, 172);
            this.cbVariedade.Name = "cbVariedade";
            this.cbVariedade.Size = new System.Drawing.Size(222, 21);
            this.cbVariedade.TabIndex = 13;
            this.cbVariedade.ValueMember = "Id";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(17, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Ordem de plantio:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(42, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Variedade:   ";
            // 
            // lbArea
            // 
            this.lbArea.AutoSize = true;
            this.lbArea.ForeColor = System.Drawing.Color.Black;
            this.lbArea.Location = new System.Drawing.Point(40, 202);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(70, 13);
            this.lbArea.TabIndex = 14;
            this.lbArea.Text = "Área ({0}): *";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(64, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Safra:   ";
            // 
            // cbCultura
            // 
            this.cbCultura.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCultura.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCultura.DisplayMember = "Nome";
            this.cbCultura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCultura.FormattingEnabled = true;
            this.cbCultura.Location = new System.Drawing.Point(114, 146);
            this.cbCultura.Name = "cbCultura";
            this.cbCultura.Size = new System.Drawing.Size(222, 21);
            this.cbCultura.TabIndex = 11;
            this.cbCultura.ValueMember = "Id";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(55, 150);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Cultura: *";
            // 
            // cbTipo
            // 
            this.cbTipo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(114, 120);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(122, 21);
            this.cbTipo.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(70, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Tipo: *";
            // 
            // cbTalhoes
            // 
            this.cbTalhoes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTalhoes.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTalhoes.DisplayMember = "Descricao";
            this.cbTalhoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTalhoes.FormattingEnabled = true;
            this.cbTalhoes.Location = new System.Drawing.Point(114, 94);
            this.cbTalhoes.Name = "cbTalhoes";
            this.cbTalhoes.Size = new System.Drawing.Size(360, 21);
            this.cbTalhoes.TabIndex = 7;
            this.cbTalhoes.ValueMember = "IdTalhao";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(58, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Talhão: *";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(49, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Fazenda:   ";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbSementesTotal);
            this.groupBox5.Controls.Add(this.tbSementes);
            this.groupBox5.Controls.Add(this.tbAjuste);
            this.groupBox5.Controls.Add(this.tbGerminacao);
            this.groupBox5.Controls.Add(this.tbPMS);
            this.groupBox5.Controls.Add(this.tbPopulacao);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.lbSementes);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.lbPopulacao);
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(12, 333);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(834, 114);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cálculo da quantidade de sementes";
            // 
            // tbSementesTotal
            // 
            this.tbSementesTotal.AllowedDecimalPlaces = 0;
            this.tbSementesTotal.AllowGroupSeparator = false;
            this.tbSementesTotal.AllowNegative = false;
            this.tbSementesTotal.AllowSpace = false;
            this.tbSementesTotal.CustomFormat = null;
            this.tbSementesTotal.Enabled = false;
            this.tbSementesTotal.Location = new System.Drawing.Point(397, 84);
            this.tbSementesTotal.Name = "tbSementesTotal";
            this.tbSementesTotal.Size = new System.Drawing.Size(80, 21);
            this.tbSementesTotal.TabIndex = 11;
            // 
            // tbSementes
            // 
            this.tbSementes.AllowedDecimalPlaces = 1;
            this.tbSementes.AllowGroupSeparator = false;
            this.tbSementes.AllowNegative = false;
            this.tbSementes.AllowSpace = false;
            this.tbSementes.CustomFormat = null;
            this.tbSementes.Enabled = false;
            this.tbSementes.Location = new System.Drawing.Point(397, 57);
            this.tbSementes.Name = "tbSementes";
            this.tbSementes.Size = new System.Drawing.Size(51, 21);
            this.tbSementes.TabIndex = 9;
            // 
            // tbAjuste
            // 
            this.tbAjuste.AllowedDecimalPlaces = 2;
            this.tbAjuste.AllowGroupSeparator = false;
            this.tbAjuste.AllowNegative = false;
            this.tbAjuste.AllowSpace = false;
            this.tbAjuste.CustomFormat = null;
            this.tbAjuste.Location = new System.Drawing.Point(397, 31);
            this.tbAjuste.Name = "tbAjuste";
            this.tbAjuste.Size = new System.Drawing.Size(51, 21);
            this.tbAjuste.TabIndex = 7;
            this.tbAjuste.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // tbGerminacao
            // 
            this.tbGerminacao.AllowDrop = true;
            this.tbGerminacao.AllowedDecimalPlaces = 0;
            this.tbGerminacao.AllowGroupSeparator = false;
            this.tbGerminacao.AllowNegative = false;
            this.tbGerminacao.AllowSpace = false;
            this.tbGerminacao.CustomFormat = null;
            this.tbGerminacao.Location = new System.Drawing.Point(140, 84);
            this.tbGerminacao.MaxLength = 3;
            this.tbGerminacao.Name = "tbGerminacao";
            this.tbGerminacao.Size = new System.Drawing.Size(40, 21);
            this.tbGerminacao.TabIndex = 5;
            this.tbGerminacao.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // tbPMS
            // 
            this.tbPMS.AllowedDecimalPlaces = 0;
            this.tbPMS.AllowGroupSeparator = false;
            this.tbPMS.AllowNegative = false;
            this.tbPMS.AllowSpace = false;
            this.tbPMS.CustomFormat = null;
            this.tbPMS.Location = new System.Drawing.Point(140, 57);
            this.tbPMS.Name = "tbPMS";
            this.tbPMS.Size = new System.Drawing.Size(40, 21);
            this.tbPMS.TabIndex = 3;
            this.tbPMS.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // tbPopulacao
            // 
            this.tbPopulacao.AllowedDecimalPlaces = 0;
            this.tbPopulacao.AllowGroupSeparator = false;
            this.tbPopulacao.AllowNegative = false;
            this.tbPopulacao.AllowSpace = false;
            this.tbPopulacao.CustomFormat = null;
            this.tbPopulacao.Location = new System.Drawing.Point(140, 31);
            this.tbPopulacao.Name = "tbPopulacao";
            this.tbPopulacao.Size = new System.Drawing.Size(80, 21);
            this.tbPopulacao.TabIndex = 1;
            this.tbPopulacao.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(285, 86);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(106, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = "Sementes total (Kg):";
            // 
            // lbSementes
            // 
            this.lbSementes.AutoSize = true;
            this.lbSementes.ForeColor = System.Drawing.Color.Black;
            this.lbSementes.Location = new System.Drawing.Point(290, 60);
            this.lbSementes.Name = "lbSementes";
            this.lbSementes.Size = new System.Drawing.Size(101, 13);
            this.lbSementes.TabIndex = 8;
            this.lbSementes.Text = "Sementes (Kg/{0}):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(45, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Germinação (%):";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(278, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Coeficiente de ajuste:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(86, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "PMS (g):";
            // 
            // lbPopulacao
            // 
            this.lbPopulacao.AutoSize = true;
            this.lbPopulacao.ForeColor = System.Drawing.Color.Black;
            this.lbPopulacao.Location = new System.Drawing.Point(8, 34);
            this.lbPopulacao.Name = "lbPopulacao";
            this.lbPopulacao.Size = new System.Drawing.Size(126, 13);
            this.lbPopulacao.TabIndex = 0;
            this.lbPopulacao.Text = "População (plantas/{0}):";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbProducao);
            this.groupBox6.Controls.Add(this.tbProdutividadeEfetiva);
            this.groupBox6.Controls.Add(this.lbProducao);
            this.groupBox6.Controls.Add(this.lbProdutividadeEfetiva);
            this.groupBox6.Controls.Add(this.tbProdutividade);
            this.groupBox6.Controls.Add(this.lbProdutividade);
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(520, 86);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(326, 241);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Produção / Produtividade:";
            // 
            // tbProducao
            // 
            this.tbProducao.AllowedDecimalPlaces = 2;
            this.tbProducao.AllowGroupSeparator = false;
            this.tbProducao.AllowNegative = false;
            this.tbProducao.AllowSpace = false;
            this.tbProducao.BackColor = System.Drawing.SystemColors.Control;
            this.tbProducao.CustomFormat = null;
            this.tbProducao.Enabled = false;
            this.tbProducao.Location = new System.Drawing.Point(196, 97);
            this.tbProducao.Name = "tbProducao";
            this.tbProducao.Size = new System.Drawing.Size(102, 21);
            this.tbProducao.TabIndex = 5;
            // 
            // tbProdutividadeEfetiva
            // 
            this.tbProdutividadeEfetiva.AllowedDecimalPlaces = 2;
            this.tbProdutividadeEfetiva.AllowGroupSeparator = false;
            this.tbProdutividadeEfetiva.AllowNegative = false;
            this.tbProdutividadeEfetiva.AllowSpace = false;
            this.tbProdutividadeEfetiva.BackColor = System.Drawing.SystemColors.Control;
            this.tbProdutividadeEfetiva.CustomFormat = null;
            this.tbProdutividadeEfetiva.Enabled = false;
            this.tbProdutividadeEfetiva.Location = new System.Drawing.Point(196, 69);
            this.tbProdutividadeEfetiva.Name = "tbProdutividadeEfetiva";
            this.tbProdutividadeEfetiva.Size = new System.Drawing.Size(102, 21);
            this.tbProdutividadeEfetiva.TabIndex = 3;
            // 
            // lbProducao
            // 
            this.lbProducao.AutoSize = true;
            this.lbProducao.ForeColor = System.Drawing.Color.Black;
            this.lbProducao.Location = new System.Drawing.Point(20, 101);
            this.lbProducao.Name = "lbProducao";
            this.lbProducao.Size = new System.Drawing.Size(83, 13);
            this.lbProducao.TabIndex = 4;
            this.lbProducao.Text = "Produção ({0}):";
            // 
            // lbProdutividadeEfetiva
            // 
            this.lbProdutividadeEfetiva.AutoSize = true;
            this.lbProdutividadeEfetiva.ForeColor = System.Drawing.Color.Black;
            this.lbProdutividadeEfetiva.Location = new System.Drawing.Point(20, 73);
            this.lbProdutividadeEfetiva.Name = "lbProdutividadeEfetiva";
            this.lbProdutividadeEfetiva.Size = new System.Drawing.Size(161, 13);
            this.lbProdutividadeEfetiva.TabIndex = 2;
            this.lbProdutividadeEfetiva.Text = "Produtividade efetiva ({0}/{1}):";
            // 
            // tbProdutividade
            // 
            this.tbProdutividade.AllowedDecimalPlaces = 2;
            this.tbProdutividade.AllowGroupSeparator = false;
            this.tbProdutividade.AllowNegative = false;
            this.tbProdutividade.AllowSpace = false;
            this.tbProdutividade.CustomFormat = null;
            this.tbProdutividade.Location = new System.Drawing.Point(196, 41);
            this.tbProdutividade.Name = "tbProdutividade";
            this.tbProdutividade.Size = new System.Drawing.Size(102, 21);
            this.tbProdutividade.TabIndex = 1;
            this.tbProdutividade.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // lbProdutividade
            // 
            this.lbProdutividade.AutoSize = true;
            this.lbProdutividade.ForeColor = System.Drawing.Color.Black;
            this.lbProdutividade.Location = new System.Drawing.Point(20, 45);
            this.lbProdutividade.Name = "lbProdutividade";
            this.lbProdutividade.Size = new System.Drawing.Size(170, 13);
            this.lbProdutividade.TabIndex = 0;
            this.lbProdutividade.Text = "Produtividade estimada ({0}/{1}):";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbEmpresas);
            this.groupBox7.ForeColor = System.Drawing.Color.Blue;
            this.groupBox7.Location = new System.Drawing.Point(520, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(326, 68);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Titular (para contabilidade)";
            // 
            // cbEmpresas
            // 
            this.cbEmpresas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbEmpresas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbEmpresas.DisplayMember = "Nome";
            this.cbEmpresas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmpresas.FormattingEnabled = true;
            this.cbEmpresas.Location = new System.Drawing.Point(10, 24);
            this.cbEmpresas.Name = "cbEmpresas";
            this.cbEmpresas.Size = new System.Drawing.Size(301, 21);
            this.cbEmpresas.TabIndex = 0;
            this.cbEmpresas.ValueMember = "Id";
            // 
            // LavouraView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(853, 488);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.btCancelar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LavouraView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "025 - Manutenção de lavoura";
            this.Load += new System.EventHandler(this.view_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbSafra;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbAnoAgricola;
        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbTalhoes;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.ComboBox cbVariedade;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbCultura;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbPopulacao;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbSementes;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbProdutividade;
        private GRBase.components.NumericTextBox tbArea;
        private GRBase.components.NumericTextBox tbOrdem;
        private GRBase.components.NumericTextBox tbProdutividade;
        private GRBase.components.NumericTextBox tbSementesTotal;
        private GRBase.components.NumericTextBox tbSementes;
        private GRBase.components.NumericTextBox tbAjuste;
        private GRBase.components.NumericTextBox tbPMS;
        private GRBase.components.NumericTextBox tbPopulacao;
        private GRBase.components.NumericTextBox tbGerminacao;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox cbEmpresas;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbProducao;
        private System.Windows.Forms.Label lbProdutividadeEfetiva;
        private GRBase.components.NumericTextBox tbProducao;
        private GRBase.components.NumericTextBox tbProdutividadeEfetiva;
        private System.Windows.Forms.ComboBox cbFazenda;
        private System.Windows.Forms.CheckBox cbAtivo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox tbDataDePlantioInicial;
        private System.Windows.Forms.MaskedTextBox tbDataDePlantioFinal;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MaskedTextBox tbDataMedia;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btIncluirVariedade;
    }
}
