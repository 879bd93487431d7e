/*
 * A modal form that edits or displays a CulturaDTO through a CulturaViewModel. The constructor
 * builds the designer controls and then the view model. The Load handler fills the unit-of-measure
 * list, binds each control to a view-model property, and switches to consulta mode when the view
 * model requests it. Button clicks forward saving and account selection or removal to the view
 * model. The Cultura property returns the view model's DTO to the caller.
 */
using IxsaVan.generico;
using DataTransfer.DTO;
using RenvoLio.ViewModels;
using System;
using System.Windows.Forms;

namespace RenvoLio
{
    public partial class CulturaView : GenericFormModal
    {
        /// <summary>
        /// Built once in the constructor and never replaced; every binding and button handler goes
        /// through this instance.
        /// </summary>
        private readonly CulturaViewModel viewModel;

        public CulturaDTO Cultura
        {
            get { return viewModel.Cultura; }
        }

        public CulturaView(CulturaDTO cultura, bool isModoConsulta)
        {
            InitializeComponent();
            // Comes after InitializeComponent so the controls already exist when the view model
            // receives this form.
            viewModel = new CulturaViewModel(this, cultura, isModoConsulta);
        }

        public override void AtribuiDataSources()
        {
            // Must run before AtribuiDataBindings. Otherwise the SelectedValue binding has no
            // items whose Id (the ValueMember) can match IdUnidadeDeMedida.
            cbUnidadeDeMedida.DataSource = viewModel.UnidadesDeMedida;
        }

        public override void AtribuiDataBindings()
        {
            // OnPropertyChanged pushes each edit to the view model as soon as it happens, not when
            // the control loses focus.
            ckIsAtiva.DataBindings.Add(
                "Checked", viewModel, "IsAtiva", true, DataSourceUpdateMode.OnPropertyChanged);

            tbNome.DataBindings.Add(
                "Text", viewModel, "Nome", true, DataSourceUpdateMode.OnPropertyChanged);

            cbUnidadeDeMedida.DataBindings.Add(
                "SelectedValue", viewModel, "IdUnidadeDeMedida", true, DataSourceUpdateMode.OnPropertyChanged);

            ckIsComercial.DataBindings.Add(
                "Checked", viewModel, "IsComercial", true, DataSourceUpdateMode.OnPropertyChanged);

            ckIsCobertura.DataBindings.Add(
                "Checked", viewModel, "IsCobertura", true, DataSourceUpdateMode.OnPropertyChanged);

            // The six-decimal format matches AllowedDecimalPlaces = 6, so 1.5 displays as
            // 1.500000. A DBNull source value shows as 0. PesoEspecifico below uses "#,##0" to
            // match its zero decimal places.
            tbFatorDeConversao.DataBindings.Add(
                "Text", viewModel, "FatorDeConversaoBushelSaca", true, DataSourceUpdateMode.OnPropertyChanged, 0, "#,##0.000000");

            tbPesoEspecifico.DataBindings.Add(
                "Text", viewModel, "PesoEspecifico", true, DataSourceUpdateMode.OnPropertyChanged, 0, "#,##0");

            // These text boxes are disabled, so they only display the descriptions the view model
            // sets when an account is selected or removed.
            tbContaCulturasEmFormacao.DataBindings.Add(
                "Text", viewModel, "DescricaoDaContaDeCulturasEmFormacao");

            tbContaCmv.DataBindings.Add(
                "Text", viewModel, "DescricaoDaContaDeCmv");

            tbContaDeReceita.DataBindings.Add(
                "Text", viewModel, "DescricaoDaContaDeReceita");
        }

        public override void AplicaModoConsulta()
        {
            // After the base read-only handling, Cancelar is made visible and relabelled "Fechar"
            // so the dialog can still be closed.
            base.AplicaModoConsulta(this);
            btCancelar.Visible = true;
            btCancelar.Text = "Fechar";
        }

        private void CulturaView_Load(object sender, EventArgs e)
        {
            AtribuiDataSources();
            AtribuiDataBindings();
            // Checked only after the bindings exist, so consulta mode applies to fully bound
            // controls.
            if (viewModel.IsModoConsulta)
            {
                AplicaModoConsulta();
            }
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            viewModel.Salva();
        }

        /// <summary>
        /// Each select and remove handler only forwards to the view model. The matching text box
        /// refreshes through its binding.
        /// </summary>
        private void btSelecionarContaCulturasEmFormacao_Click(object sender, EventArgs e)
        {
            viewModel.SelecionaContaDeCulturasEmFormacao();
        }

        private void btSelecionarContaCmv_Click(object sender, EventArgs e)
        {
            viewModel.SelecionaContaDeCmv();
        }

        private void btSelecionarContaDeReceita_Click(object sender, EventArgs e)
        {
            viewModel.SelecionaContaDeReceita();
        }

        private void btRemoverContaCulturasEmFormacao_Click(object sender, EventArgs e)
        {
            viewModel.RemoveContaDeCulturasEmFormacao();
        }

        private void btRemoverContaCmv_Click(object sender, EventArgs e)
        {
            viewModel.RemoveContaDeCmv();
        }

        private void btRemoverContaDeReceita_Click(object sender, EventArgs e)
        {
            viewModel.RemoveContaDeReceita();
        }
    }
}
