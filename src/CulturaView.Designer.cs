namespace RenvoLio
{
    partial class CulturaView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CulturaView));
            this.tbFatorDeConversao = new IxsaVan.components.NumericTextBox();
            this.btRemoverContaDeCmv = new System.Windows.Forms.Button();
            this.btSelecionarContaDeCmv = new System.Windows.Forms.Button();
            this.btRemoverContaDeCulturasEmFormacao = new System.Windows.Forms.Button();
            this.btSelecionarContaDeCulturasEmFormacao = new System.Windows.Forms.Button();
            this.tbContaCmv = new System.Windows.Forms.TextBox();
            this.tbContaCulturasEmFormacao = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbUnidadeDeMedida = new System.Windows.Forms.ComboBox();
            this.ckIsCobertura = new System.Windows.Forms.CheckBox();
            this.ckIsComercial = new System.Windows.Forms.CheckBox();
            this.tbNome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btSalvar = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.tbPesoEspecifico = new IxsaVan.components.NumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelLayoutExterno = new System.Windows.Forms.TableLayoutPanel();
            this.panelBotoes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDados = new System.Windows.Forms.Panel();
            this.panelLayoutInterno = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.ckIsAtiva = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tbContaDeReceita = new System.Windows.Forms.TextBox();
            this.btSelecionarContaDeReceita = new System.Windows.Forms.Button();
            this.btRemoverContaDeReceita = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLayoutExterno.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.panelDados.SuspendLayout();
            this.panelLayoutInterno.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFatorDeConversao
            // 
            this.tbFatorDeConversao.AllowedDecimalPlaces = 6;
            this.tbFatorDeConversao.AllowGroupSeparator = false;
            this.tbFatorDeConversao.AllowNegative = false;
            this.tbFatorDeConversao.AllowSpace = false;
            this.tbFatorDeConversao.CustomFormat = null;
            this.tbFatorDeConversao.Location = new System.Drawing.Point(174, 126);
            this.tbFatorDeConversao.Name = "tbFatorDeConversao";
            this.tbFatorDeConversao.Size = new System.Drawing.Size(100, 21);
            this.tbFatorDeConversao.TabIndex = 8;
            // 
            // btRemoverContaDeCmv
            // 
            this.btRemoverContaDeCmv.AutoSize = true;
            this.btRemoverContaDeCmv.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btRemoverContaDeCmv.FlatAppearance.BorderSize = 0;
            this.btRemoverContaDeCmv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRemoverContaDeCmv.Image = ((System.Drawing.Image)(resources.GetObject("btRemoverContaDeCmv.Image")));
            this.btRemoverContaDeCmv.Location = new System.Drawing.Point(445, 0);
            this.btRemoverContaDeCmv.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btRemoverContaDeCmv.Name = "btRemoverContaDeCmv";
            this.btRemoverContaDeCmv.Size = new System.Drawing.Size(22, 22);
            this.btRemoverContaDeCmv.TabIndex = 2;
            this.btRemoverContaDeCmv.TabStop = false;
            this.toolTip.SetToolTip(this.btRemoverContaDeCmv, "Remover conta");
            this.btRemoverContaDeCmv.UseVisualStyleBackColor = true;
            this.btRemoverContaDeCmv.Click += new System.EventHandler(this.btRemoverContaCmv_Click);
            // 
            // btSelecionarContaDeCmv
            // 
            this.btSelecionarContaDeCmv.AutoSize = true;
            this.btSelecionarContaDeCmv.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSelecionarContaDeCmv.FlatAppearance.BorderSize = 0;
            this.btSelecionarContaDeCmv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelecionarContaDeCmv.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionarContaDeCmv.Image")));
            this.btSelecionarContaDeCmv.Location = new System.Drawing.Point(423, 0);
            this.btSelecionarContaDeCmv.Margin = new System.Windows.Forms.Padding(0);
            this.btSelecionarContaDeCmv.Name = "btSelecionarContaDeCmv";
            this.btSelecionarContaDeCmv.Size = new System.Drawing.Size(22, 22);
            this.btSelecionarContaDeCmv.TabIndex = 1;
            this.toolTip.SetToolTip(this.btSelecionarContaDeCmv, "Selecionar conta");
            this.btSelecionarContaDeCmv.UseVisualStyleBackColor = true;
            this.btSelecionarContaDeCmv.Click += new System.EventHandler(this.btSelecionarContaCmv_Click);
            // 
            // btRemoverContaDeCulturasEmFormacao
            // 
            this.btRemoverContaDeCulturasEmFormacao.AutoSize = true;
            this.btRemoverContaDeCulturasEmFormacao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btRemoverContaDeCulturasEmFormacao.FlatAppearance.BorderSize = 0;
            this.btRemoverContaDeCulturasEmFormacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRemoverContaDeCulturasEmFormacao.Image = ((System.Drawing.Image)(resources.GetObject("btRemoverContaDeCulturasEmFormacao.Image")));
            this.btRemoverContaDeCulturasEmFormacao.Location = new System.Drawing.Point(445, 0);
            this.btRemoverContaDeCulturasEmFormacao.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btRemoverContaDeCulturasEmFormacao.Name = "btRemoverContaDeCulturasEmFormacao";
            this.btRemoverContaDeCulturasEmFormacao.Size = new System.Drawing.Size(22, 22);
            this.btRemoverContaDeCulturasEmFormacao.TabIndex = 2;
            this.btRemoverContaDeCulturasEmFormacao.TabStop = false;
            this.toolTip.SetToolTip(this.btRemoverContaDeCulturasEmFormacao, "Remover conta");
            this.btRemoverContaDeCulturasEmFormacao.UseVisualStyleBackColor = true;
            this.btRemoverContaDeCulturasEmFormacao.Click += new System.EventHandler(this.btRemoverContaCulturasEmFormacao_Click);
            // 
            // btSelecionarContaDeCulturasEmFormacao
            // 
            this.btSelecionarContaDeCulturasEmFormacao.AutoSize = true;
            this.btSelecionarContaDeCulturasEmFormacao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSelecionarContaDeCulturasEmFormacao.FlatAppearance.BorderSize = 0;
            this.btSelecionarContaDeCulturasEmFormacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelecionarContaDeCulturasEmFormacao.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionarContaDeCulturasEmFormacao.Image")));
            this.btSelecionarContaDeCulturasEmFormacao.Location = new System.Drawing.Point(423, 0);
            this.btSelecionarContaDeCulturasEmFormacao.Margin = new System.Windows.Forms.Padding(0);
            this.btSelecionarContaDeCulturasEmFormacao.Name = "btSelecionarContaDeCulturasEmFormacao";
            this.btSelecionarContaDeCulturasEmFormacao.Size = new System.Drawing.Size(22, 22);
            this.btSelecionarContaDeCulturasEmFormacao.TabIndex = 1;
            this.toolTip.SetToolTip(this.btSelecionarContaDeCulturasEmFormacao, "Selecionar conta");
            this.btSelecionarContaDeCulturasEmFormacao.UseVisualStyleBackColor = true;
            this.btSelecionarContaDeCulturasEmFormacao.Click += new System.EventHandler(this.btSelecionarContaCulturasEmFormacao_Click);
            // 
            // tbContaCmv
            // 
            this.tbContaCmv.BackColor = System.Drawing.SystemColors.Control;
            this.tbContaCmv.Enabled = false;
            this.tbContaCmv.Location = new System.Drawing.Point(3, 3);
            this.tbContaCmv.MaxLength = 60;
            this.tbContaCmv.Name = "tbContaCmv";
            this.tbContaCmv.Size = new System.Drawing.Size(417, 21);
            this.tbContaCmv.TabIndex = 0;
            this.tbContaCmv.TabStop = false;
            // 
            // tbContaCulturasEmFormacao
            // 
            this.tbContaCulturasEmFormacao.BackColor = System.Drawing.SystemColors.Control;
            this.tbContaCulturasEmFormacao.Enabled = false;
            this.tbContaCulturasEmFormacao.Location = new System.Drawing.Point(3, 3);
            this.tbContaCulturasEmFormacao.MaxLength = 60;
            this.tbContaCulturasEmFormacao.Name = "tbContaCulturasEmFormacao";
            this.tbContaCulturasEmFormacao.Size = new System.Drawing.Size(417, 21);
            this.tbContaCulturasEmFormacao.TabIndex = 0;
            this.tbContaCulturasEmFormacao.TabStop = false;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 265);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Conta de CMV:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 238);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Conta de culturas em formação:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Unidade de medida: *";
            // 
            // cbUnidadeDeMedida
            // 
            this.cbUnidadeDeMedida.DisplayMember = "Abreviatura";
            this.cbUnidadeDeMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnidadeDeMedida.FormattingEnabled = true;
            this.cbUnidadeDeMedida.Location = new System.Drawing.Point(174, 70);
            this.cbUnidadeDeMedida.Name = "cbUnidadeDeMedida";
            this.cbUnidadeDeMedida.Size = new System.Drawing.Size(214, 21);
            this.cbUnidadeDeMedida.TabIndex = 4;
            this.cbUnidadeDeMedida.ValueMember = "Id";
            // 
            // ckIsCobertura
            // 
            this.ckIsCobertura.AutoSize = true;
            this.ckIsCobertura.Location = new System.Drawing.Point(81, 3);
            this.ckIsCobertura.Name = "ckIsCobertura";
            this.ckIsCobertura.Size = new System.Drawing.Size(75, 17);
            this.ckIsCobertura.TabIndex = 1;
            this.ckIsCobertura.Text = "Cobertura";
            this.ckIsCobertura.UseVisualStyleBackColor = true;
            // 
            // ckIsComercial
            // 
            this.ckIsComercial.AutoSize = true;
            this.ckIsComercial.Location = new System.Drawing.Point(3, 3);
            this.ckIsComercial.Name = "ckIsComercial";
            this.ckIsComercial.Size = new System.Drawing.Size(72, 17);
            this.ckIsComercial.TabIndex = 0;
            this.ckIsComercial.Text = "Comercial";
            this.ckIsComercial.UseVisualStyleBackColor = true;
            // 
            // tbNome
            // 
            this.tbNome.Location = new System.Drawing.Point(174, 43);
            this.tbNome.MaxLength = 60;
            this.tbNome.Name = "tbNome";
            this.tbNome.Size = new System.Drawing.Size(417, 21);
            this.tbNome.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Nome: *";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(585, 6);
            this.btCancelar.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 1;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(507, 6);
            this.btSalvar.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 0;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Peso específico (kg/m3): *";
            // 
            // tbPesoEspecifico
            // 
            this.tbPesoEspecifico.AllowedDecimalPlaces = 0;
            this.tbPesoEspecifico.AllowGroupSeparator = false;
            this.tbPesoEspecifico.AllowNegative = false;
            this.tbPesoEspecifico.AllowSpace = false;
            this.tbPesoEspecifico.CustomFormat = null;
            this.tbPesoEspecifico.Location = new System.Drawing.Point(174, 153);
            this.tbPesoEspecifico.Name = "tbPesoEspecifico";
            this.tbPesoEspecifico.Size = new System.Drawing.Size(100, 21);
            this.tbPesoEspecifico.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(165, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Fator de conversão bushel/saca:";
            // 
            // panelLayoutExterno
            // 
            this.panelLayoutExterno.AutoSize = true;
            this.panelLayoutExterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutExterno.ColumnCount = 1;
            this.panelLayoutExterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutExterno.Controls.Add(this.panelBotoes, 0, 1);
            this.panelLayoutExterno.Controls.Add(this.panelDados, 0, 0);
            this.panelLayoutExterno.Location = new System.Drawing.Point(0, 0);
            this.panelLayoutExterno.Margin = new System.Windows.Forms.Padding(0);
            this.panelLayoutExterno.Name = "panelLayoutExterno";
            this.panelLayoutExterno.Padding = new System.Windows.Forms.Padding(6);
            this.panelLayoutExterno.RowCount = 2;
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutExterno.Size = new System.Drawing.Size(673, 379);
            this.panelLayoutExterno.TabIndex = 0;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.btCancelar);
            this.panelBotoes.Controls.Add(this.btSalvar);
            this.panelBotoes.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelBotoes.Location = new System.Drawing.Point(6, 340);
            this.panelBotoes.Margin = new System.Windows.Forms.Padding(0);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(660, 33);
            this.panelBotoes.TabIndex = 1;
            // 
            // panelDados
            // 
            this.panelDados.AutoSize = true;
            this.panelDados.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDados.BackColor = System.Drawing.Color.White;
            this.panelDados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDados.Controls.Add(this.panelLayoutInterno);
            this.panelDados.Location = new System.Drawing.Point(6, 6);
            this.panelDados.Margin = new System.Windows.Forms.Padding(0);
            this.panelDados.Name = "panelDados";
            this.panelDados.Padding = new System.Windows.Forms.Padding(10);
            this.panelDados.Size = new System.Drawing.Size(661, 334);
            this.panelDados.TabIndex = 0;
            // 
            // panelLayoutInterno
            // 
            this.panelLayoutInterno.AutoSize = true;
            this.panelLayoutInterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutInterno.ColumnCount = 2;
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.Controls.Add(this.flowLayoutPanel4, 1, 9);
            this.panelLayoutInterno.Controls.Add(this.tbPesoEspecifico, 1, 5);
            this.panelLayoutInterno.Controls.Add(this.flowLayoutPanel3, 1, 8);
            this.panelLayoutInterno.Controls.Add(this.ckIsAtiva, 1, 0);
            this.panelLayoutInterno.Controls.Add(this.flowLayoutPanel2, 1, 7);
            this.panelLayoutInterno.Controls.Add(this.tbFatorDeConversao, 1, 4);
            this.panelLayoutInterno.Controls.Add(this.label11, 0, 9);
            this.panelLayoutInterno.Controls.Add(this.label6, 0, 8);
            this.panelLayoutInterno.Controls.Add(this.label5, 0, 7);
            this.panelLayoutInterno.Controls.Add(this.label10, 0, 6);
            this.panelLayoutInterno.Controls.Add(this.cbUnidadeDeMedida, 1, 2);
            this.panelLayoutInterno.Controls.Add(this.label8, 0, 5);
            this.panelLayoutInterno.Controls.Add(this.label7, 0, 4);
            this.panelLayoutInterno.Controls.Add(this.label9, 0, 3);
            this.panelLayoutInterno.Controls.Add(this.label4, 0, 2);
            this.panelLayoutInterno.Controls.Add(this.label3, 0, 1);
            this.panelLayoutInterno.Controls.Add(this.tbNome, 1, 1);
            this.panelLayoutInterno.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.panelLayoutInterno.Location = new System.Drawing.Point(10, 10);
            this.panelLayoutInterno.Margin = new System.Windows.Forms.Padding(0);
            this.panelLayoutInterno.Name = "panelLayoutInterno";
            this.panelLayoutInterno.RowCount = 10;
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.Size = new System.Drawing.Size(639, 312);
            this.panelLayoutInterno.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Tipos: *";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLayoutInterno.SetColumnSpan(this.label10, 2);
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(1, 207);
            this.label10.Margin = new System.Windows.Forms.Padding(1, 30, 0, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(636, 18);
            this.label10.TabIndex = 11;
            this.label10.Text = "Parametrização contábil";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 292);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Conta de receita:";
            // 
            // ckIsAtiva
            // 
            this.ckIsAtiva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckIsAtiva.AutoSize = true;
            this.ckIsAtiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckIsAtiva.Location = new System.Drawing.Point(585, 3);
            this.ckIsAtiva.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.ckIsAtiva.Name = "ckIsAtiva";
            this.ckIsAtiva.Size = new System.Drawing.Size(51, 17);
            this.ckIsAtiva.TabIndex = 0;
            this.ckIsAtiva.Text = "Ativa";
            this.ckIsAtiva.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.ckIsComercial);
            this.flowLayoutPanel1.Controls.Add(this.ckIsCobertura);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(174, 97);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(159, 23);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.tbContaCulturasEmFormacao);
            this.flowLayoutPanel2.Controls.Add(this.btSelecionarContaDeCulturasEmFormacao);
            this.flowLayoutPanel2.Controls.Add(this.btRemoverContaDeCulturasEmFormacao);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(171, 231);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(468, 27);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.tbContaCmv);
            this.flowLayoutPanel3.Controls.Add(this.btSelecionarContaDeCmv);
            this.flowLayoutPanel3.Controls.Add(this.btRemoverContaDeCmv);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(171, 258);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(468, 27);
            this.flowLayoutPanel3.TabIndex = 15;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.tbContaDeReceita);
            this.flowLayoutPanel4.Controls.Add(this.btSelecionarContaDeReceita);
            this.flowLayoutPanel4.Controls.Add(this.btRemoverContaDeReceita);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(171, 285);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(468, 27);
            this.flowLayoutPanel4.TabIndex = 17;
            // 
            // tbContaDeReceita
            // 
            this.tbContaDeReceita.BackColor = System.Drawing.SystemColors.Control;
            this.tbContaDeReceita.Enabled = false;
            this.tbContaDeReceita.Location = new System.Drawing.Point(3, 3);
            this.tbContaDeReceita.MaxLength = 60;
            this.tbContaDeReceita.Name = "tbContaDeReceita";
            this.tbContaDeReceita.Size = new System.Drawing.Size(417, 21);
            this.tbContaDeReceita.TabIndex = 0;
            this.tbContaDeReceita.TabStop = false;
            // 
            // btSelecionarContaDeReceita
            // 
            this.btSelecionarContaDeReceita.AutoSize = true;
            this.btSelecionarContaDeReceita.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSelecionarContaDeReceita.FlatAppearance.BorderSize = 0;
            this.btSelecionarContaDeReceita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelecionarContaDeReceita.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionarContaDeReceita.Image")));
            this.btSelecionarContaDeReceita.Location = new System.Drawing.Point(423, 0);
            this.btSelecionarContaDeReceita.Margin = new System.Windows.Forms.Padding(0);
            this.btSelecionarContaDeReceita.Name = "btSelecionarContaDeReceita";
            this.btSelecionarContaDeReceita.Size = new System.Drawing.Size(22, 22);
            this.btSelecionarContaDeReceita.TabIndex = 2;
            this.toolTip.SetToolTip(this.btSelecionarContaDeReceita, "Selecionar conta");
            this.btSelecionarContaDeReceita.UseVisualStyleBackColor = true;
            this.btSelecionarContaDeReceita.Click += new System.EventHandler(this.btSelecionarContaDeReceita_Click);
            // 
            // btRemoverContaDeReceita
            // 
            this.btRemoverContaDeReceita.AutoSize = true;
            this.btRemoverContaDeReceita.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btRemoverContaDeReceita.FlatAppearance.BorderSize = 0;
            this.btRemoverContaDeReceita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRemoverContaDeReceita.Image = ((System.Drawing.Image)(resources.GetObject("btRemoverContaDeReceita.Image")));
            this.btRemoverContaDeReceita.Location = new System.Drawing.Point(445, 0);
            this.btRemoverContaDeReceita.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btRemoverContaDeReceita.Name = "btRemoverContaDeReceita";
            this.btRemoverContaDeReceita.Size = new System.Drawing.Size(22, 22);
            this.btRemoverContaDeReceita.TabIndex = 0;
            this.btRemoverContaDeReceita.TabStop = false;
            this.toolTip.SetToolTip(this.btRemoverContaDeReceita, "Remover conta");
            this.btRemoverContaDeReceita.UseVisualStyleBackColor = true;
            this.btRemoverContaDeReceita.Click += new System.EventHandler(this.btRemoverContaDeReceita_Click);
            // 
            // CulturaView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(674, 380);
            this.Controls.Add(this.panelLayoutExterno);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CulturaView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "024 - Cultura";
            this.Load += new System.EventHandler(this.CulturaView_Load);
            this.panelLayoutExterno.ResumeLayout(false);
            this.panelLayoutExterno.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            this.panelLayoutInterno.ResumeLayout(false);
            this.panelLayoutInterno.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.CheckBox ckIsCobertura;
        private System.Windows.Forms.CheckBox ckIsComercial;
        private System.Windows.Forms.TextBox tbNome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbUnidadeDeMedida;
        private System.Windows.Forms.TextBox tbContaCmv;
        private System.Windows.Forms.TextBox tbContaCulturasEmFormacao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btRemoverContaDeCmv;
        private System.Windows.Forms.Button btSelecionarContaDeCmv;
        private System.Windows.Forms.Button btRemoverContaDeCulturasEmFormacao;
        private System.Windows.Forms.Button btSelecionarContaDeCulturasEmFormacao;
        private System.Windows.Forms.ToolTip toolTip;
        private IxsaVan.components.NumericTextBox tbFatorDeConversao;
        private System.Windows.Forms.Label label8;
        private IxsaVan.components.NumericTextBox tbPesoEspecifico;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel panelLayoutExterno;
        private System.Windows.Forms.FlowLayoutPanel panelBotoes;
        private System.Windows.Forms.Panel panelDados;
        private System.Windows.Forms.TableLayoutPanel panelLayoutInterno;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckIsAtiva;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.TextBox tbContaDeReceita;
        private System.Windows.Forms.Button btSelecionarContaDeReceita;
        private System.Windows.Forms.Button btRemoverContaDeReceita;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
