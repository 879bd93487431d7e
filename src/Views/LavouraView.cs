/*
 * Provides the modal dialog for editing one lavoura held in an EditaLavouraDTO, with a
 * LavouraViewModel doing the data work. On Load it first fills the combo lists, then binds the
 * controls. Most fields bind straight to viewModel.EditaLavoura.Lavoura, while fazenda, talhão,
 * área, cultura and variedade bind to view model properties. Planting-date validation recomputes
 * the read-only middle date in code and refreshes its box. Save and the add-variety button hand
 * off to the view model, and EditaVariedade lets the view model, which gets this form at
 * construction, open the variety dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataTransfer.DTO;
using GRBase.generico;
using RenvoLio.Interfaces;
using RenvoLio.ViewModels;
using RenvoLio.Properties;
using GRBase.util;
using static DataTransfer.DTO.EditaLavouraDTO;

namespace RenvoLio.Views
{
    public partial class LavouraView : GenericFormModal, ILavouraView
    {
        private readonly LavouraViewModel viewModel;

        public LavouraView(EditaLavouraDTO editaLavoura)
        {
            InitializeComponent();
            // The view model is built after InitializeComponent, so the controls already exist
            // when it receives this form.
            viewModel = new LavouraViewModel(this, editaLavoura);
        }

        public override void AtribuiDataSources()
        {
            // Called before AtribuiDataBindings so that each SelectedValue binding has a list to
            // look the bound Id up in through the combo's ValueMember.
            this.cbEmpresas.DataSource = viewModel.Empresas;
            this.cbFazenda.DataSource = viewModel.Fazendas;
            this.cbTalhoes.DataSource = viewModel.Talhoes;
            this.cbTipo.DataSource = viewModel.TiposDeCulturas;
            this.cbCultura.DataSource = viewModel.Culturas;
            this.cbVariedade.DataSource = viewModel.Variedades;
        }

        public override void AtribuiDataBindings()
        {
            // These concatenations replace the designer's "{0}"/"{1}" placeholder texts with the
            // view model's units. With a unit U, the area label becomes "Área (U):", which drops
            // the designer's asterisk.
            this.lbArea.Text = "Área (" + viewModel.UnidadeDeArea + "):";
            this.lbProdutividade.Text = "Produtividade estimada(" + viewModel.UnidadeDeProducao + "/" + viewModel.UnidadeDeArea + "):";
            this.lbProdutividadeEfetiva.Text = "Produtividade efetiva (" + viewModel.UnidadeDeProducao + "/" + viewModel.UnidadeDeArea + "):";
            this.lbProducao.Text = "Produção (" + viewModel.UnidadeDeProducao + "):";
            this.lbSementes.Text = "Sementes (Kg/" + viewModel.UnidadeDeArea + "):";
            this.lbPopulacao.Text = "População (plantas/" + viewModel.UnidadeDeArea + "):";

            // With OnPropertyChanged, every edit is written to the source at once rather than when
            // the control loses focus.
            this.cbAtivo.DataBindings.Add("Checked", viewModel.EditaLavoura.Lavoura, "Situacao", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lbAnoAgricola.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "NomeAnoAgricola", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lbSafra.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Safra", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbEmpresas.DataBindings.Add("SelectedValue", viewModel.EditaLavoura.Lavoura, "IdEmpresa", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbFazenda.DataBindings.Add("SelectedValue", viewModel, "IdFazenda", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbTalhoes.DataBindings.Add("SelectedValue", viewModel, "IdTalhao", true, DataSourceUpdateMode.OnPropertyChanged);
            // "0,00" is shown when Area is null, and "#,##0.00" formats non-null values for
            // display.
            this.tbArea.DataBindings.Add("Text", viewModel, "Area", true, DataSourceUpdateMode.OnPropertyChanged, "0,00", "#,##0.00");
            this.tbOrdem.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Ordem", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // A null date shows as an empty mask, and "dd/MM/yyyy" matches the designer mask
            // 00/00/0000.
            this.tbDataDePlantioInicial.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "DataDePlantioInicial", true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            this.tbDataDePlantioFinal.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "DataDePlantioFinal", true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            this.tbDataMedia.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "DataMedia", true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            
            this.cbTipo.DataBindings.Add("SelectedItem", viewModel.EditaLavoura.Lavoura, "TipoDeCultura", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbCultura.DataBindings.Add("SelectedValue", viewModel, "IdCultura", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbVariedade.DataBindings.Add("SelectedValue", viewModel, "IdVariedade", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // The null values differ by field: 0d for the productivity fields, int 0 for Producao,
            // and strings for the seed fields.
            this.tbProdutividade.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Produtividade", true, DataSourceUpdateMode.OnPropertyChanged, 0d, "#,##0.00");
            this.tbProdutividadeEfetiva.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "ProdutividadeEfetiva", true, DataSourceUpdateMode.OnPropertyChanged, 0d, "#,##0.00");
            this.tbProducao.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Producao", true, DataSourceUpdateMode.OnPropertyChanged, 0, "#,##0");
            this.tbPopulacao.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Populacao", true, DataSourceUpdateMode.OnPropertyChanged, "0", "#,##0");
            this.tbPMS.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Pms", true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbGerminacao.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Germinacao", true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbAjuste.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Coeficiente", true, DataSourceUpdateMode.OnPropertyChanged, "0,00", "#,##0.00");
            this.tbSementes.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "Sementes", true, DataSourceUpdateMode.OnPropertyChanged, "0,0", "#,##0.0");
            this.tbSementesTotal.DataBindings.Add("Text", viewModel.EditaLavoura.Lavoura, "SementesTotal", true, DataSourceUpdateMode.OnPropertyChanged, "0", "#,##0");
        }

        /// <summary>
        /// The using declaration disposes the dialog when the method returns. The method returns
        /// true only when the dialog closed with OK.
        /// </summary>
        public bool EditaVariedade(VariedadeDTO variedade)
        {
            using Form frm = new FEditaVariedade(variedade) { Owner = this };
            frm.ShowDialog();
            return frm.DialogResult == DialogResult.OK;
        }

        #region Métodos auxiliares

        /// <summary>
        /// Returns null unless both planting dates are set. If the start is after the end, the end
        /// date is returned.
        /// </summary>
        private DateTime? calculaDataMedia()
        {
            if (!viewModel.EditaLavoura.Lavoura.DataDePlantioInicial.HasValue ||
                !viewModel.EditaLavoura.Lavoura.DataDePlantioFinal.HasValue)
            {
                return null;
            }
          
            if (viewModel.EditaLavoura.Lavoura.DataDePlantioInicial.Value > viewModel.EditaLavoura.Lavoura.DataDePlantioFinal.Value)
            {
                return viewModel.EditaLavoura.Lavoura.DataDePlantioFinal.Value;
            }
            else
            {
                // The day count is halved and then truncated by the int cast. For a start of 01/10
                // and an end of 20/10, there are 19 days, giving 9.5 and then 9, so the middle
                // date is 10/10.
                int intervaloDias = (int)((viewModel.EditaLavoura.Lavoura.DataDePlantioFinal.Value - viewModel.EditaLavoura.Lavoura.DataDePlantioInicial.Value).Days / 2d);
                return viewModel.EditaLavoura.Lavoura.DataDePlantioInicial.Value.AddDays(intervaloDias);
            }           
        }

        #endregion

        #region Métodos para eventos de controle

        private void view_Load(object sender, EventArgs e)
        {
            // Data sources must come before bindings, as noted on AtribuiDataSources.
            this.AtribuiDataSources();
            this.AtribuiDataBindings();

            // These handlers are attached in code after the bindings exist, so they are registered
            // after each binding's own Validating handling on the same controls.
            tbDataDePlantioInicial.Validating += tbDataDePlantioInicial_Validating;
            tbDataDePlantioFinal.Validating += tbDataDePlantioFinal_Validating;
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            // Saving is left entirely to the view model.
            viewModel.Salva();
        }

        private void tbDataDePlantioInicial_Validating(object sender, CancelEventArgs e)
        {
            // An empty mask displays as blanks and slashes, such as "  /  /    ". Turning the
            // slashes into spaces and trimming yields an empty string only when no digit was
            // typed.
            if (this.tbDataDePlantioInicial.Text.Replace('/', ' ').Trim() == String.Empty)
            {
                // The middle date cannot exist without both ends, so it is cleared too. ReadValue
                // then redraws the cleared box from the now-null property.
                viewModel.EditaLavoura.Lavoura.DataDePlantioInicial = null;
                viewModel.EditaLavoura.Lavoura.DataMedia = null;
                this.tbDataDePlantioInicial.DataBindings[0].ReadValue();
            }
            else
            {
                // The time part is dropped so that the day arithmetic in calculaDataMedia works on
                // whole dates.
                viewModel.EditaLavoura.Lavoura.DataDePlantioInicial = viewModel.EditaLavoura.Lavoura.DataDePlantioInicial?.Date;
                viewModel.EditaLavoura.Lavoura.DataMedia = this.calculaDataMedia();
            }

            // tbDataMedia is disabled, and its value was changed in code rather than through the
            // control, so it is re-read in both branches.
            this.tbDataMedia.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// This mirrors the start-date handler for the end date, with the same blank test and
        /// recomputation.
        /// </summary>
        private void tbDataDePlantioFinal_Validating(object sender, CancelEventArgs e)
        {
            if (this.tbDataDePlantioFinal.Text.Replace('/', ' ').Trim() == String.Empty)
            {
                viewModel.EditaLavoura.Lavoura.DataDePlantioFinal = null;
                viewModel.EditaLavoura.Lavoura.DataMedia = null;
                this.tbDataDePlantioFinal.DataBindings[0].ReadValue();
            }
            else
            {
                viewModel.EditaLavoura.Lavoura.DataDePlantioFinal = viewModel.EditaLavoura.Lavoura.DataDePlantioFinal?.Date;
                viewModel.EditaLavoura.Lavoura.DataMedia = this.calculaDataMedia();
            }

            this.tbDataMedia.DataBindings[0].ReadValue();
        }

        private void tbDataDePlantio_Enter(object sender, EventArgs e)
        {
            // BeginInvoke postpones SelectAll until the pending focus and mouse handling has run,
            // since that handling would otherwise reset the selection. The same handler serves
            // both planting-date boxes.
            this.BeginInvoke(new MethodInvoker(
                () => (sender as MaskedTextBox).SelectAll()
                ));
        }

        /// <summary>
        /// This handler is shared by the order, adjustment, germination, PMS, population and
        /// estimated-productivity boxes. A blank or whitespace-only entry is replaced with "0", so
        /// the bound value is a number rather than empty text.
        /// </summary>
        private void numericTextBox_Validating(object sender, CancelEventArgs e)
        {
            GRBase.components.NumericTextBox control = sender as GRBase.components.NumericTextBox;
            if (control.Text == null ||
                control.Text.Trim().Length == 0)
            {
                control.Text = "0";
            }
        }

        private void btIncluirVariedade_Click(object sender, EventArgs e)
        {
            // The view model decides how the new variety is added.
            viewModel.IncluiVariedade();
        }

        #endregion
    }
}
