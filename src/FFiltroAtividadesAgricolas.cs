/*
 * Modal dialog that edits a chart filter in place: company, agricultural year and season. The
 * constructor wraps the caller's own FiltroDTO and also keeps a clone of it. Load fills the three
 * combos from the caches and then selects the filter's current values. The OK click copies the
 * selections back into the same filter object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Constants.VO;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Facilities.Caches;
using Infra.Type;

namespace RenvoLio
{
    public class FFiltroAtividadesAgricolas : GRBase.generico.GenericFormModal
    {
        public class FiltroEditadoDTO
        {
            public FiltroDTO Filtro { get; set; }
        }

        private ComboBox cbEmpresa;
        private ComboBox cbAnoAgricola;
        private ComboBox cbSafra;

        // OK writes the choice into the filter the chart handed over; FiltroOriginal is kept for Cancel.
        public FiltroEditadoDTO Dto { get; }

        public FiltroDTO FiltroOriginal { get; }

        public FFiltroAtividadesAgricolas(FiltroDTO filtro)
        {
            Dto = new FiltroEditadoDTO { Filtro = filtro };
            // The clone is taken before the user changes anything, so it holds the values the
            // dialog was opened with.
            FiltroOriginal = CloneObject<FiltroDTO>.Clone(filtro);
            InitializeComponent();
        }

        private void FFiltroAtividadesAgricolas_Load(object sender, EventArgs e)
        {
            cbEmpresa.DataSource = Cache.EmpresaCache.Empresas;
            cbAnoAgricola.DataSource = Cache.AnoAgricolaCache.AnosAgricolas;
            // The season combo has no display or value member, so its items are plain names,
            // selected and read through SelectedItem.
            cbSafra.DataSource = SafraVO.Nomes(Cache.ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS"));
            cbEmpresa.SelectedValue = Dto.Filtro.IdEmpresa;
            cbAnoAgricola.SelectedValue = Dto.Filtro.IdAnoAgricola;
            cbSafra.SelectedItem = Dto.Filtro.Safra;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            Dto.Filtro.IdEmpresa = (int)cbEmpresa.SelectedValue;
            Dto.Filtro.IdAnoAgricola = (int)cbAnoAgricola.SelectedValue;
            Dto.Filtro.Safra = (string)cbSafra.SelectedItem;
        }

        private ComboBox combo(string rotulo, int y, string exibe, string valor)
        {
            // TabIndex is the control count before this pair is added, so the three combos get 0,
            // 2 and 4, following the order they are created.
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = exibe, ValueMember = valor, Location = new Point(110, y), Width = 300, TabIndex = Controls.Count };
            Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(12, y + 3) });
            Controls.Add(combo);
            return combo;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            cbEmpresa = combo("Empresa:", 15, "Nome", "Id");
            cbAnoAgricola = combo("Ano agrícola:", 42, "AnoFormatado", "Id");
            cbSafra = combo("Safra:", 69, null, null);
            var btOk = new Button { Text = "OK", Location = new Point(254, 105), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btOk.Click += btOk_Click;
            var btCancelar = new Button { Text = "Cancelar", Location = new Point(335, 105), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.Add(btOk);
            Controls.Add(btCancelar);
            AcceptButton = btOk;
            CancelButton = btCancelar;
            ClientSize = new Size(424, 140);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FFiltroAtividadesAgricolas";
            Text = "026 - Filtro de atividades agrícolas";
            Load += FFiltroAtividadesAgricolas_Load;
            ResumeLayout(false);
        }
    }
}
