/*
 * Modal editor for a variety's name and cycle length in days. The text boxes bind to the form's
 * Nome and Ciclo properties, which read and write the DTO passed in and raise change
 * notifications. Save checks the name against the other varieties of the same crop fetched over
 * REST, posts the DTO, and copies the returned id and timestamp back into it before closing with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WebserviceClients.Rest;

namespace RenvoLio
{
    public class FEditaVariedade : GRBase.generico.GenericFormModal
    {
        /// <summary>
        /// Shared with the caller: edits and the saved id land in this same object.
        /// </summary>
        private readonly DataTransfer.DTO.VariedadeDTO variedade;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private TextBox tbNome;
        private Label label3;
        private Button btCancelar;
        private Button btSalvar;
        private Label label2;
        private GRBase.components.NumericTextBox tbCiclo;
        private Label label1;

        public String Nome
        {
            get { return variedade.Nome; }
            // Ordinal comparison, so a change of letter case alone still counts as a change and is
            // notified.
            set { if (string.Equals(Nome, value, StringComparison.Ordinal)) return; variedade.Nome = value; NotifyPropertyChanged(nameof(Nome)); }
        }

        public Int32 Ciclo
        {
            get { return variedade.Ciclo; }
            set { if (Ciclo == value) return; variedade.Ciclo = value; NotifyPropertyChanged(nameof(Ciclo)); }
        }

        public FEditaVariedade(DataTransfer.DTO.VariedadeDTO variedade)
        {
            InitializeComponent();
            this.variedade = variedade;
            // Must follow the variedade assignment, since the bound getters read it.
            AtribuiDataBindings();
        }

        public override void AtribuiDataBindings()
        {
            tbNome.DataBindings.Add("Text", this, nameof(Nome), true, DataSourceUpdateMode.OnPropertyChanged);
            tbCiclo.DataBindings.Add("Text", this, nameof(Ciclo), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        void valida()
        {
            // All messages are gathered and thrown as one exception, which btSalvar_Click catches
            // and shows.
            var mensagens = new StringBuilder();

            if (String.IsNullOrWhiteSpace(variedade.Nome))
            {
                mensagens.AppendLine("Nome não informado!");
            }

            // This list is fetched on every save, even when the name is blank.
            var variedadesDaCultura = RestClient.Get<List<DataTransfer.DTO.VariedadeDTO>>(
                                      "PlanejamentoAgricolaAPI/Variedades/VariedadesDaCultura", variedade.IdCultura);

            // Names are compared trimmed and upper-cased, so " soja" matches "SOJA"; the same Id
            // is skipped so an existing variety does not clash with itself.
            if (!String.IsNullOrWhiteSpace(variedade.Nome)
                && variedadesDaCultura.Where(v => v.Nome.Trim().ToUpper() == variedade.Nome.Trim().ToUpper() && v.Id != variedade.Id)
                           .Any())
            {
                mensagens.AppendLine("Nome já utilizado!");
            }

            if (mensagens.Length > 0)
            {
                throw new Exception(mensagens.ToString());
            }
        }

        void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {

                valida();
                var identificador = RestClient.Post<DataTransfer.DTO.IdentificadorDTO>(
                                      "PlanejamentoAgricolaAPI/Variedades/Salva", variedade);

                // The caller reads the Id and TimeStamp returned by the service from the shared
                // DTO after OK.
                variedade.Id = identificador.Id;
                variedade.TimeStamp = identificador.TimeStamp;

                this.DialogResult = DialogResult.OK;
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
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.tbCiclo = new GRBase.components.NumericTextBox();
            this.label1 = new Label();
            this.tbNome = new TextBox();
            this.label3 = new Label();
            this.btCancelar = new Button();
            this.btSalvar = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbCiclo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbNome);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(364, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(124, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "dias";
            // 
            // tbCiclo
            // 
            this.tbCiclo.AllowedDecimalPlaces = 0;
            this.tbCiclo.AllowGroupSeparator = false;
            this.tbCiclo.AllowNegative = false;
            this.tbCiclo.AllowSpace = false;
            this.tbCiclo.CustomFormat = null;
            this.tbCiclo.Location = new Point(69, 46);
            this.tbCiclo.Name = "tbCiclo";
            this.tbCiclo.Size = new Size(49, 21);
            this.tbCiclo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ciclo: *";
            // 
            // tbNome
            // 
            this.tbNome.Location = new Point(69, 19);
            this.tbNome.MaxLength = 60;
            this.tbNome.Name = "tbNome";
            this.tbNome.Size = new Size(289, 21);
            this.tbNome.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 23);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nome: *";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(300, 104);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new Point(219, 104);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new Size(75, 23);
            this.btSalvar.TabIndex = 1;
            this.btSalvar.Text = "&Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // FEditaVariedade
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(387, 139);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btSalvar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditaVariedade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "024 - Manutenção de variedades";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
