/*
 * Dialog for setting one harvested percentage, from 0 to 100 with two decimals, for a list of
 * field ids. The suggested value from the constructor fills a slider and a numeric box on Load,
 * and from then on the two controls mirror each other. Save sends the numeric value to the
 * planning service, keeps it in Percentagem and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Facilities.classes;

using WebserviceClients.Services;

namespace RenvoLio
{
    public class FEditaPercentagemColhida : GRBase.generico.GenericFormModal
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label19;
        private Button btCancelar;
        private Button btSalvar;
        private NumericUpDown tbPercentagem;
        private TrackBar trkPercentagem;

        private List<int> IdsLavouras { get; }
        private decimal percentagem;
        public decimal Percentagem
        {
            get => percentagem;
            private set
            {
                // Raises the change notification only when the value really changes.
                if (Equals(percentagem, value)) return;
                percentagem = value;
                NotifyPropertyChanged(nameof(Percentagem));
            }
        }
        public FEditaPercentagemColhida(List<int> idsLavouras, decimal percentagemSugerida)
        {
            IdsLavouras = idsLavouras;
            Percentagem = percentagemSugerida;
            InitializeComponent();
        }

        private void inicializa()
        {
            // The slider works in hundredths, so 45.5 becomes 4550 out of a maximum of 10000; a
            // value outside 0 to 100 makes this assignment throw.
            trkPercentagem.Value = Convert.ToInt32(Percentagem * 100);
            tbPercentagem.Value = Percentagem;
        }

        private void FEditaPercentagemColhida_Load(object sender, EventArgs e)
        {
            inicializa();
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                showWaitCursor();

                // Only the ids and the percentage are sent; if the call throws, DialogResult stays
                // unset and the form remains open.
                PlanejamentoAgricola.AtualizaPercentagemColhida(Login.SessionId, IdsLavouras.ToArray(), tbPercentagem.Value);
                Percentagem = Convert.ToDecimal(tbPercentagem.Text);

                showDefaultCursor();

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

        private void trkPercentagem_ValueChanged(object sender, EventArgs e)
        {
            // Slider 4550 gives 45.50 in the box; the box's handler then writes 4550 back, which
            // is the same value, so the two handlers stop calling each other.
            tbPercentagem.Value = Convert.ToDecimal(trkPercentagem.Value) / 100;
        }

        private void tbPercentagem_ValueChanged(object sender, EventArgs e)
        {
            trkPercentagem.Value = Convert.ToInt32(tbPercentagem.Value * 100);
        }

        private void FEditaPercentagemColhida_Shown(object sender, EventArgs e)
        {
            // Selects the whole number so that typing replaces it.
            tbPercentagem.Select(0, tbPercentagem.Text.Length);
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
            this.panel1 = new Panel();
            this.trkPercentagem = new TrackBar();
            this.tbPercentagem = new NumericUpDown();
            this.label19 = new Label();
            this.btCancelar = new Button();
            this.btSalvar = new Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkPercentagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentagem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.trkPercentagem);
            this.panel1.Controls.Add(this.tbPercentagem);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(263, 103);
            this.panel1.TabIndex = 3;
            // 
            // trkPercentagem
            // 
            this.trkPercentagem.LargeChange = 100;
            this.trkPercentagem.Location = new Point(18, 44);
            this.trkPercentagem.Maximum = 10000;
            this.trkPercentagem.Name = "trkPercentagem";
            this.trkPercentagem.Size = new Size(227, 45);
            this.trkPercentagem.SmallChange = 100;
            this.trkPercentagem.TabIndex = 3;
            this.trkPercentagem.TickFrequency = 100;
            this.trkPercentagem.TickStyle = TickStyle.None;
            this.trkPercentagem.ValueChanged += new EventHandler(this.trkPercentagem_ValueChanged);
            // 
            // tbPercentagem
            // 
            this.tbPercentagem.DecimalPlaces = 2;
            this.tbPercentagem.Location = new Point(143, 17);
            this.tbPercentagem.Name = "tbPercentagem";
            this.tbPercentagem.Size = new Size(93, 21);
            this.tbPercentagem.TabIndex = 2;
            this.tbPercentagem.ValueChanged += new EventHandler(this.tbPercentagem_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(18, 21);
            this.label19.Name = "label19";
            this.label19.Size = new Size(119, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Percentagem colhida: *";
            // 
            // btCancelar
            // 
            this.btCancelar.AutoSize = true;
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btCancelar.Location = new Point(200, 121);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 5;
            this.btCancelar.Text = "&Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // btSalvar
            // 
            this.btSalvar.AutoSize = true;
            this.btSalvar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btSalvar.Location = new Point(119, 121);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new Size(75, 23);
            this.btSalvar.TabIndex = 4;
            this.btSalvar.Text = "&Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // FEditaPercentagemColhida
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(287, 156);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btSalvar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditaPercentagemColhida";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "025 - Percentagem colhida";
            this.Load += new EventHandler(this.FEditaPercentagemColhida_Load);
            this.Shown += new EventHandler(this.FEditaPercentagemColhida_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkPercentagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
