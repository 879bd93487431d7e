/*
 * Modal dialog that loads one farm's edit data from the web service and saves it back. The company
 * combo drives the business unit combo: each change of company rebuilds the unit list from the
 * cache. On save the control values are copied into Dto, checked by valida, and sent. The row the
 * service returns is kept in FazendaDTO, and its id is written back into Dto. DialogResult becomes
 * OK only after a save succeeds, so any failure leaves the dialog open.
 */
using DataTransfer.DTO;

using Facilities.Caches;
using Facilities.classes;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WebserviceClients.Services;

namespace RenvoLio
{
    public class FEditaFazenda : GRBase.generico.GenericFormModal
    {
        /// <summary>
        /// Only read in Load, so a failed fetch can close the dialog instead of breaking the
        /// constructor.
        /// </summary>
        private readonly int idFazenda;
        private TextBox tbNome;
        private ComboBox cbEmpresa;
        private ComboBox cbUnidade;
        private TextBox tbInscricaoEstadual;
        private Button btSalvar;
        private Button btCancelar;
        private Panel panel1;

        public EditaFazendaDTO Dto { get; private set; }

        // The saved farm as a row of the farm list, with the names joined.
        public FazendasDTO.FazendaDTO FazendaDTO { get; private set; }

        public FEditaFazenda(int idFazenda)
        {
            InitializeComponent();
            this.idFazenda = idFazenda;
        }

        private void FEditaFazenda_Load(object sender, EventArgs e)
        {
            try
            {
                Dto = PlanejamentoAgricola.ConsultaEditaFazendaDTO(Login.SessionId, idFazenda);
                tbNome.Text = Dto.Fazenda.Nome;
                cbEmpresa.DataSource = Cache.EmpresaCache.Empresas;
                // Choosing the company raises cbEmpresa_SelectedIndexChanged, which fills
                // cbUnidade for that company; only then can the next line find the unit. FindIndex
                // gives -1 when no company matches, which leaves no company selected.
                cbEmpresa.SelectedIndex = Cache.EmpresaCache.Empresas.FindIndex(c => c.Id == Dto.Fazenda.IdEmpresa);
                // A farm without a unit looks for value 0; saving turns 0 back into null.
                cbUnidade.SelectedValue = Dto.Fazenda.IdUnidadeDeNegocio ?? 0;
                tbInscricaoEstadual.Text = Dto.Fazenda.NumeroDaInscricaoEstadual;
            }
            catch (Exception ex)
            {
                showMessage(ex);
                // Closing here keeps a dialog whose Dto failed to load from being used.
                Close();
            }
        }

        // Offers the business units of the chosen company, after a blank one for none.
        private void cbEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank first entry lets the user pick no unit at all.
            var unidades = new List<UnidadeDeNegocioDTO> { new UnidadeDeNegocioDTO { Nome = "" } };
            // With nothing selected the filter uses company 0.
            unidades.AddRange(Cache.UnidadeDeNegocioCache.UnidadesDeNegocio.Where(u => u.IdEmpresa == (cbEmpresa.SelectedValue as int? ?? 0)));
            cbUnidade.DataSource = unidades;
        }

        /// <summary>
        /// Reads Dto, not the controls, so it must run after btSalvar_Click has copied the controls
        /// in. Every failed check adds its message first, and they are all shown together.
        /// </summary>
        private bool valida()
        {
            if (string.IsNullOrEmpty(Dto.Fazenda.Nome))
                addMessage("É necessário informar o nome!");

            if (Dto.Fazenda.IdEmpresa == 0)
                addMessage("É necessário informar a empresa!");

            if (hasMessages())
            {
                showMessages();
                return false;
            }

            return true;
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                Dto.Fazenda.Nome = tbNome.Text.Trim();
                Dto.Fazenda.IdEmpresa = cbEmpresa.SelectedValue as int? ?? 0;
                int idUnidade = cbUnidade.SelectedValue as int? ?? 0;
                // The blank unit comes back as 0 and is stored as null, the same value a farm with
                // no unit was loaded with.
                Dto.Fazenda.IdUnidadeDeNegocio = idUnidade == 0 ? (int?)null : idUnidade;
                Dto.Fazenda.NumeroDaInscricaoEstadual = tbInscricaoEstadual.Text.Trim();
                // Returning here leaves DialogResult unset, so the dialog stays open. The finally
                // block still resets the cursor.
                if (!valida()) return;

                showWaitCursor();
                FazendaDTO = PlanejamentoAgricola.SalvaFazenda(Login.SessionId, Dto.Fazenda);
                // The saved farm's id comes from the service, so a farm saved for the first time
                // gets its id here.
                Dto.Fazenda.IdFazenda = FazendaDTO.IdFazenda;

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

        /// <summary>
        /// The label is added before the control, so the count is odd when TabIndex is set: the
        /// first pair gives 1 / 2 = 0, and the second gives 3 / 2 = 1, so the panel's tab order
        /// follows the order of the calls.
        /// </summary>
        private void adiciona(string rotulo, Control controle, int y, int largura)
        {
            panel1.Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(14, y + 3) });
            controle.Location = new Point(140, y);
            controle.Width = largura;
            controle.TabIndex = panel1.Controls.Count / 2;
            panel1.Controls.Add(controle);
        }

        private void InitializeComponent()
        {
            this.tbNome = new TextBox { MaxLength = 60 };
            this.cbEmpresa = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Nome", ValueMember = "Id" };
            this.cbUnidade = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Nome", ValueMember = "Id" };
            this.tbInscricaoEstadual = new TextBox { MaxLength = 20 };
            this.btSalvar = new Button { Text = "Salvar", Location = new Point(327, 166), Size = new Size(74, 22), TabIndex = 1 };
            this.btCancelar = new Button { Text = "Cancelar", Location = new Point(407, 166), Size = new Size(74, 22), TabIndex = 2, DialogResult = DialogResult.Cancel };
            this.panel1 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, Location = new Point(12, 12), Size = new Size(469, 139), TabIndex = 0 };
            this.SuspendLayout();
            adiciona("Nome: *", tbNome, 17, 310);
            adiciona("Empresa: *", cbEmpresa, 44, 310);
            adiciona("Unidade de negócios:", cbUnidade, 71, 310);
            adiciona("Inscrição estadual:", tbInscricaoEstadual, 98, 150);
            this.cbEmpresa.SelectedIndexChanged += new EventHandler(this.cbEmpresa_SelectedIndexChanged);
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // FEditaFazenda
            // 
            this.AcceptButton = this.btSalvar;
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
            this.Name = "FEditaFazenda";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "023 - Manutenção de fazenda";
            this.Load += new EventHandler(this.FEditaFazenda_Load);
            this.ResumeLayout(false);
        }
    }
}
