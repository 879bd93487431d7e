/*
 * Dialog that edits two user preferences: the first and last day of the activity chart. The
 * checkbox on each date picker says whether that day is set. The constructor shows the stored
 * values, and OK checks the range and writes both values back, storing null for an unchecked day.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Facilities.classes;

namespace RenvoLio
{
    /// <summary>The first and last day the activity chart shows; an unchecked day follows the activities.</summary>
    public class FPreferenciasDeAtividadesAgricolas : GRBase.generico.GenericFormModal
    {
        private DateTimePicker tbPrimeiroDia;
        private DateTimePicker tbUltimoDia;

        public FPreferenciasDeAtividadesAgricolas()
        {
            InitializeComponent();
            mostra(tbPrimeiroDia, BusinessDelegate.GetPreferenciaAsDate(BusinessDelegate.PrimeiroDiaDoGrafico));
            mostra(tbUltimoDia, BusinessDelegate.GetPreferenciaAsDate(BusinessDelegate.UltimoDiaDoGrafico));
        }

        private static void mostra(DateTimePicker data, DateTime? valor)
        {
            // With no stored day the picker shows today but stays unchecked, so today is not saved
            // unless the user ticks it.
            data.Value = valor ?? DateTime.Today;
            data.Checked = valor.HasValue;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The order is checked only when both days are set, and only by date, so the same day
            // for both is accepted.
            if (tbPrimeiroDia.Checked && tbUltimoDia.Checked && tbUltimoDia.Value.Date < tbPrimeiroDia.Value.Date)
            {
                showMessage("O último dia deve ser igual ou posterior ao primeiro dia.");
                return;
            }
            try
            {
                // .Date drops the time of day before storing.
                Login.SetPreferencia(BusinessDelegate.PrimeiroDiaDoGrafico, tbPrimeiroDia.Checked ? (object)tbPrimeiroDia.Value.Date : null);
                Login.SetPreferencia(BusinessDelegate.UltimoDiaDoGrafico, tbUltimoDia.Checked ? (object)tbUltimoDia.Value.Date : null);
                // The OK button has no DialogResult of its own; the dialog closes only here, after
                // both values are stored.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
        }

        private DateTimePicker data(string rotulo, int y)
        {
            // TabIndex is the control count before this pair is added, so the two pickers get 0
            // and 2.
            var data = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", ShowCheckBox = true, Location = new Point(110, y), Width = 125, TabIndex = Controls.Count };
            Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(12, y + 3) });
            Controls.Add(data);
            return data;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            tbPrimeiroDia = data("Primeiro dia:", 15);
            tbUltimoDia = data("Último dia:", 42);
            var btOk = new Button { Text = "OK", Location = new Point(104, 78), Size = new Size(75, 23) };
            var btCancelar = new Button { Text = "Cancelar", Location = new Point(185, 78), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btOk.Click += btOk_Click;
            Controls.Add(btOk);
            Controls.Add(btCancelar);
            AcceptButton = btOk;
            CancelButton = btCancelar;
            ClientSize = new Size(274, 113);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FPreferenciasDeAtividadesAgricolas";
            Text = "026 - Preferências do gráfico de atividades";
            ResumeLayout(false);
        }
    }
}
