/*
 * Modal editor for a plot's code, name, usable area and clay content. On Load the controls are
 * bound straight to Talhao.Talhao, so typing updates that object at once. Save validates it, sends
 * it to the planning service and swaps in the object the service returns before closing with OK,
 * so the caller reads the saved plot from Talhao.
 */
using DataTransfer.DTO;

using Facilities.Caches;
using Facilities.classes;

using System;
using System.Drawing;
using System.Windows.Forms;

using WebserviceClients.Services;

namespace RenvoLio
{
    public class FEditaTalhao : GRBase.generico.GenericFormModal
    {
        private System.ComponentModel.IContainer components;
        private TextBox tbCodigo;
        private Label label1;
        private GRBase.components.NumericTextBox tbAreaUtil;
        private Label lbAreaUtil;
        private TextBox tbNome;
        private Label label2;
        private GRBase.components.NumericTextBox tbArgila;
        private Label label4;
        private Button btSalvar;
        private Button btCancelar;
        private ToolTip toolTip;
        private Panel panel1;

        public EditaTalhaoDTO Talhao { get; }

        /// <summary>
        /// Read from the system parameter cache on each access and trimmed; it fills the area
        /// label.
        /// </summary>
        public string UnidadeDeArea => Facilities.Caches.Cache.ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_AREA").Trim();

        public FEditaTalhao(EditaTalhaoDTO talhao)
        {
            InitializeComponent();
            Talhao = talhao;
        }

        private void inicializa()
        {
            // Fills the {0} placeholder in the label's design text with the area unit.
            lbAreaUtil.Text = string.Format(lbAreaUtil.Text, UnidadeDeArea);

            tbNome.DataBindings.Add("Text", Talhao.Talhao, "Nome", true, DataSourceUpdateMode.OnPropertyChanged);
            tbCodigo.DataBindings.Add("Text", Talhao.Talhao, "Codigo", true, DataSourceUpdateMode.OnPropertyChanged);
            // Area shows thousands separators and two decimals; clay, bound next, shows an empty
            // box when its value is null.
            tbAreaUtil.DataBindings.Add("Text", Talhao.Talhao, "AreaUtil", true, DataSourceUpdateMode.OnPropertyChanged, null, "#,##0.00");
            tbArgila.DataBindings.Add("Text", Talhao.Talhao, "TeorDeArgila", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty);
        }

        /// <summary>
        /// Collects every failing rule before showing them together, so the user sees all problems
        /// at once; returns false when any was found.
        /// </summary>
        private bool valida()
        {
            if (string.IsNullOrEmpty(Talhao.Talhao.Codigo))
                addMessage("É necessário informar o código!");

            if (string.IsNullOrEmpty(Talhao.Talhao.Nome))
                addMessage("É necessário informar o nome!");

            if (Talhao.Talhao.AreaUtil <= 0)
                addMessage("É necessário informar a área útil!");

            // Clay is optional: a null value passes, otherwise 0 and 100 are both valid and 101 is
            // rejected.
            if (Talhao.Talhao.TeorDeArgila.HasValue)
                if (Talhao.Talhao.TeorDeArgila.Value < 0 || Talhao.Talhao.TeorDeArgila.Value > 100)
                    addMessage("O teor de argila deve estar entre 0 e 100%!");

            if (hasMessages())
            {
                showMessages();
                return false;
            }

            return true;
        }

        private void FEditaTalhao_Load(object sender, EventArgs e)
        {
            inicializa();
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!valida()) return;

                // A failed save is turned into an exception so it reaches the same message path as
                // a thrown error.
                var talhao = PlanejamentoAgricola.SalvaTalhao(out bool sucesso, out string mensagemErro, Login.SessionId, Talhao.Talhao);
                if (!sucesso) throw new Exception(mensagemErro);

                // Replaces the edited object with the service's copy, so the caller sees what was
                // stored.
                Talhao.Talhao = talhao;

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbArgila = new GRBase.components.NumericTextBox();
            this.tbAreaUtil = new GRBase.components.NumericTextBox();
            this.label4 = new Label();
            this.lbAreaUtil = new Label();
            this.tbNome = new TextBox();
            this.label2 = new Label();
            this.tbCodigo = new TextBox();
            this.label1 = new Label();
            this.btSalvar = new Button();
            this.btCancelar = new Button();
            this.toolTip = new ToolTip(this.components);
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbArgila
            // 
            this.tbArgila.AllowedDecimalPlaces = 0;
            this.tbArgila.AllowGroupSeparator = false;
            this.tbArgila.AllowNegative = false;
            this.tbArgila.AllowSpace = false;
            this.tbArgila.CustomFormat = null;
            this.tbArgila.Location = new Point(107, 96);
            this.tbArgila.MaxLength = 3;
            this.tbArgila.Name = "tbArgila";
            this.tbArgila.Size = new Size(39, 21);
            this.tbArgila.TabIndex = 3;
            this.tbArgila.TextAlign = HorizontalAlignment.Right;
            // 
            // tbAreaUtil
            // 
            this.tbAreaUtil.AllowedDecimalPlaces = 2;
            this.tbAreaUtil.AllowGroupSeparator = false;
            this.tbAreaUtil.AllowNegative = false;
            this.tbAreaUtil.AllowSpace = false;
            this.tbAreaUtil.CustomFormat = null;
            this.tbAreaUtil.Location = new Point(107, 70);
            this.tbAreaUtil.Name = "tbAreaUtil";
            this.tbAreaUtil.Size = new Size(76, 21);
            this.tbAreaUtil.TabIndex = 2;
            this.tbAreaUtil.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(41, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Argila (%):";
            // 
            // lbAreaUtil
            // 
            this.lbAreaUtil.AutoSize = true;
            this.lbAreaUtil.Location = new Point(14, 74);
            this.lbAreaUtil.Name = "lbAreaUtil";
            this.lbAreaUtil.Size = new Size(87, 13);
            this.lbAreaUtil.TabIndex = 6;
            this.lbAreaUtil.Text = "Área útil ({0}): *";
            this.lbAreaUtil.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbNome
            // 
            this.tbNome.Location = new Point(107, 43);
            this.tbNome.MaxLength = 40;
            this.tbNome.Name = "tbNome";
            this.tbNome.Size = new Size(343, 21);
            this.tbNome.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(54, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nome: *";
            // 
            // tbCodigo
            // 
            this.tbCodigo.Location = new Point(107, 17);
            this.tbCodigo.MaxLength = 10;
            this.tbCodigo.Name = "tbCodigo";
            this.tbCodigo.Size = new Size(90, 21);
            this.tbCodigo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(48, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código: *";
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new Point(327, 166);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new Size(74, 22);
            this.btSalvar.TabIndex = 1;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(407, 166);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(74, 22);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbArgila);
            this.panel1.Controls.Add(this.tbCodigo);
            this.panel1.Controls.Add(this.tbAreaUtil);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lbAreaUtil);
            this.panel1.Controls.Add(this.tbNome);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(469, 139);
            this.panel1.TabIndex = 0;
            // 
            // FEditaTalhao
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(493, 202);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.btCancelar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditaTalhao";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "023 - Manutenção de talhão";
            this.Load += new EventHandler(this.FEditaTalhao_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
