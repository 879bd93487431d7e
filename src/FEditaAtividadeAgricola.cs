/*
 * Edits one agricultural activity through a modal dialog, working on a private copy so the
 * caller's ItemDTO changes only on a successful save. The constructor copies the item into dto
 * with loadDto, and the Load handler then binds the controls to that copy in init. Leave handlers
 * keep duration and end date in step, and CacheLocal lookups fill the operator and two asset
 * slots: a fuel-consuming machine and a non-fuel implement. Saving runs isValid, and only if it
 * passes does putDto write the copy back and close with OK. Cancelling never reaches putDto, so
 * the caller's item is left as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using static DataTransfer.DTO.AtividadesAgricolasDTO;
using Facilities.Caches;
using IxsaVan.generico;
using IxsaVan.selecao;
using Infra.Type;

namespace RenvoLio
{
    /// <summary>
    /// Relies on GenericFormModal for the message list used by addMessage, hasMessages and
    /// showMessages.
    /// </summary>
    public class FEditaAtividadeAgricola : GenericFormModal
    {
        #region "Atributus

            /// <summary>
            /// Upper bound on the activity's duration in days, given by the caller and enforced
            /// only in isValid.
            /// </summary>
            private readonly int duracaoMaxima;
            /// <summary>
            /// Working copy built by loadDto. Bindings and handlers write here, never into itemDto,
            /// until putDto runs.
            /// </summary>
            private EditaAtividadeAgricolaDTO dto;

            /// <summary>
            /// The caller's item. It is read in the constructor and written only by putDto after a
            /// valid save.
            /// </summary>
            private readonly ItemDTO itemDto;

          #endregion
          
        #region "Construtor
        
        /// <summary>
        /// InitializeComponent must run first, because the following lines read and set controls it
        /// creates. Insert mode needs both State INSERT and an empty Descricao, so an INSERT item
        /// that already has a description is shown as an alteration.
        /// </summary>
        public FEditaAtividadeAgricola(int duracaoMaxima, string descricaoDaLavoura, ItemDTO itemDto)
        {
            InitializeComponent();
            this.itemDto = itemDto;
            this.duracaoMaxima = duracaoMaxima;

            // Runs before the Load event, so dto exists by the time init binds controls to it.
            loadDto();

            // The designer sets Text to "026 - {0} de atividade", and the {0} is filled here. For
            // example, a new blank item gives "026 - Inclusão de atividade".
            Text = string.Format(Text, 
                itemDto.State == State.INSERT && string.IsNullOrEmpty(itemDto.Descricao)
                    ? "Inclusão"
                    : "Alteração");

            lbLavoura.Text = descricaoDaLavoura;

            // Uses the same condition as the title, so the button label always matches the mode in
            // the title.
            btSalvar.Text = itemDto.State == State.INSERT && string.IsNullOrEmpty(itemDto.Descricao)
                ? "Incluir"
                : "Alterar";

        }

        #endregion

        #region Private
        
        /// <summary>
        /// Copies field by field into a fresh object, so edits in the dialog do not reach itemDto.
        /// Each asset slot travels as an Id, fleet code and name triple, and later code keeps the
        /// three in step.
        /// </summary>
        private void loadDto()
        {
            dto = new EditaAtividadeAgricolaDTO();
            dto.AtividadeDto = new EditaAtividadeAgricolaDTO.AtividadeDTO();
            dto.AtividadeDto.Descricao = itemDto.Descricao;
            dto.AtividadeDto.DataInicio = itemDto.DataInicio;
            dto.AtividadeDto.Duracao = itemDto.Duracao;
            dto.AtividadeDto.DataTermino = itemDto.DataTermino;
            dto.AtividadeDto.RecursoProprio = itemDto.RecursoProprio;
            dto.AtividadeDto.IdOperador = itemDto.IdOperador;
            dto.AtividadeDto.NomeDoOperador = itemDto.NomeDoOperador;
            dto.AtividadeDto.IdItemDeImobilizado = itemDto.IdItemDeImobilizado;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = itemDto.CodigoDeFrotaDoItemDeImobilizado;
            dto.AtividadeDto.NomeDoItemDeImobilizado = itemDto.NomeDoItemDeImobilizado;
            dto.AtividadeDto.IdItemDeImobilizado2 = itemDto.IdItemDeImobilizado2;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = itemDto.CodigoDeFrotaDoItemDeImobilizado2;
            dto.AtividadeDto.NomeDoItemDeImobilizado2 = itemDto.NomeDoItemDeImobilizado2;
        }

        /// <summary>
        /// Runs from the Load handler after loadDto. If the operations cache is empty, the combo
        /// keeps no list items but still binds its free text to Descricao.
        /// </summary>
        private void init()
        {
            if (CacheLocal.OperacoesAgricolas.Any())
                cbAtividade.DataSource = CacheLocal.OperacoesAgricolas.Select(o => o.Nome).ToList();

            cbAtividade.DataBindings.Add("Text", dto.AtividadeDto, "Descricao", true, DataSourceUpdateMode.OnPropertyChanged);
            // The picker's checkbox mirrors whether the date has a value. Elsewhere an unchecked
            // picker means "no date", whatever its Value holds.
            tbDataInicio.Checked = dto.AtividadeDto.DataInicio.HasValue;
            tbDataInicio.DataBindings.Add("Value", dto.AtividadeDto, "DataInicio", true, DataSourceUpdateMode.OnPropertyChanged, DateTime.MinValue);
            tbDuracao.DataBindings.Add("Text", dto.AtividadeDto, "Duracao", true, DataSourceUpdateMode.OnPropertyChanged);
            tbDataTermino.Checked = dto.AtividadeDto.DataTermino.HasValue;
            tbDataTermino.DataBindings.Add("Value", dto.AtividadeDto, "DataTermino", true, DataSourceUpdateMode.OnPropertyChanged, DateTime.MinValue);

            // Setting Checked raises CheckedChanged only when the value changes from the
            // designer's false. When RecursoProprio is false no event fires, which is why the
            // handler is called explicitly below.
            chkRecursosProprios.Checked = dto.AtividadeDto.RecursoProprio;
            tbOperador.DataBindings.Add("Text", dto.AtividadeDto, "NomeDoOperador", true, DataSourceUpdateMode.OnPropertyChanged);

            tbCodigoDeFrota.DataBindings.Add("Text", dto.AtividadeDto, "CodigoDeFrotaDoItemDeImobilizado", true, DataSourceUpdateMode.OnPropertyChanged);
            tbNomeItemImobilizado.DataBindings.Add("Text", dto.AtividadeDto, "NomeDoItemDeImobilizado", true, DataSourceUpdateMode.OnPropertyChanged);

            tbCodigoDeFrota2.DataBindings.Add("Text", dto.AtividadeDto, "CodigoDeFrotaDoItemDeImobilizado2", true, DataSourceUpdateMode.OnPropertyChanged);
            tbNomeItemImobilizado2.DataBindings.Add("Text", dto.AtividadeDto, "NomeDoItemDeImobilizado2", true, DataSourceUpdateMode.OnPropertyChanged);

            // Applies the enable or clear state for the initial checkbox value. The handler
            // ignores sender and e, so nulls are acceptable. When RecursoProprio is false, this
            // wipes the operator and asset data just loaded into dto.
            chkRecursosProprios_CheckedChanged(null, null);
        }

        /// <summary>
        /// Writes the copy back to the caller's item. Dates keep only their date part, and a date
        /// whose picker is unchecked becomes null. Without own resources, the ids become null and
        /// the texts become string.Empty, regardless of what dto holds.
        /// </summary>
        private void putDto()
        {
           itemDto.Descricao = dto.AtividadeDto.Descricao;
           itemDto.DataInicio = tbDataInicio.Checked ? dto.AtividadeDto.DataInicio?.Date : null;
           itemDto.Duracao = dto.AtividadeDto.Duracao;
           itemDto.DataTermino = tbDataTermino.Checked ? dto.AtividadeDto.DataTermino?.Date : null;
           itemDto.RecursoProprio = chkRecursosProprios.Checked;
           itemDto.IdOperador = chkRecursosProprios.Checked ? dto.AtividadeDto.IdOperador : null;
           itemDto.NomeDoOperador = chkRecursosProprios.Checked ? dto.AtividadeDto.NomeDoOperador : string.Empty;
           itemDto.IdItemDeImobilizado = chkRecursosProprios.Checked ? dto.AtividadeDto.IdItemDeImobilizado : null;
           itemDto.CodigoDeFrotaDoItemDeImobilizado = chkRecursosProprios.Checked ? dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado : string.Empty;
           itemDto.NomeDoItemDeImobilizado = chkRecursosProprios.Checked ? dto.AtividadeDto.NomeDoItemDeImobilizado : string.Empty;
           itemDto.IdItemDeImobilizado2 = chkRecursosProprios.Checked ? dto.AtividadeDto.IdItemDeImobilizado2 : null;
           itemDto.CodigoDeFrotaDoItemDeImobilizado2 = chkRecursosProprios.Checked ? dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 : string.Empty;
           itemDto.NomeDoItemDeImobilizado2 = chkRecursosProprios.Checked ? dto.AtividadeDto.NomeDoItemDeImobilizado2 : string.Empty;
        }
        
        /// <summary>
        /// Collects every failing rule as a message instead of stopping at the first, then reports
        /// validity through hasMessages. With duracaoMaxima 30, a duration of 0 fails the lower
        /// check and 31 fails the upper one; 1 through 30 pass.
        /// </summary>
        private bool isValid()
        {
            if (string.IsNullOrEmpty(dto.AtividadeDto.Descricao))
                addMessage("Preenchimento da atividade é obrigatório.");

            if (dto.AtividadeDto.Duracao < 1)
                addMessage("A duração da atividade deve ser superior a 1.");

            if (dto.AtividadeDto.Duracao > duracaoMaxima)
                addMessage($"A duração da atividade deve ser menor ou igual a {duracaoMaxima}.");

            // Dates are compared only when both pickers are checked, so a single date or none
            // skips the order check.
            DateTime? inicio = tbDataInicio.Checked ? dto.AtividadeDto.DataInicio : null;

            DateTime? fim = tbDataTermino.Checked ? dto.AtividadeDto.DataTermino : null;

            // Compares full DateTime values, including any time of day either picker holds.
            if (fim.HasValue && inicio.HasValue && fim.Value < inicio.Value)
                addMessage("A data de términio deve ser igual ou superior a data de inicio.");
            
                return ! hasMessages();
        }
        
        #endregion
        
        #region "Handles
        /// <summary>
        /// init depends on dto from the constructor, so binding waits until the form loads.
        /// </summary>
        private void FEditaAtividadeAgricola_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// On failure it returns without setting DialogResult, so the modal stays open for
        /// correction.
        /// </summary>
        private void btSalvar_Click(object sender, EventArgs e)
        {
            if (!isValid())
            {
                showMessages();
                return;
            }

            // putDto runs only after validation, so the caller never receives an invalid item.
            putDto();

            // Assigning DialogResult closes the modal form and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Derives the end date from start and duration, counting both ends. For example, start
        /// 10/03 with duration 3 gives 10/03 + 2 = 12/03, and duration 1 gives the start day
        /// itself.
        /// </summary>
        private void tbDuracao_Leave(object sender, EventArgs e)
        {
            // Runs only when both pickers are checked, so an unset date is never filled in here.
            if (tbDataInicio.Checked && tbDataTermino.Checked)
            {
                tbDataTermino.Value = tbDataInicio.Value.AddDays(dto.AtividadeDto.Duracao - 1);
            }
        }

        private void tbDataTermino_Leave(object sender, EventArgs e)
        {
            if (tbDataInicio.Checked && tbDataTermino.Checked)
            {
                // Inverse of the duration rule: start 10/03 and end 12/03 give 2 whole days plus
                // 1, so 3. Only the date parts count, whatever time of day either picker holds.
                dto.AtividadeDto.Duracao = tbDataTermino.Value.Date.Subtract(tbDataInicio.Value.Date).Days + 1;
            }
        }

        /// <summary>
        /// Offers only active operators, sorted by name. The using declaration disposes the dialog
        /// at the end of the method.
        /// </summary>
        private void btSelecionaOperador_Click(object sender, EventArgs e)
        {
            using FSelecionaOperador form = new FSelecionaOperador(
                CacheLocal.Operadores.Where(operador => operador.IsAtivo)
                    .OrderBy(operador => operador.Nome).ToList()
            )
            {
                Owner = this
            };

            // On cancel nothing changes. On OK the name goes through the bound text box, and the
            // Id is written to dto directly because no control is bound to it.
            if (form.ShowDialog() == DialogResult.OK)
            {
                tbOperador.Text = form.OperadorSelecionado.Nome;
                dto.AtividadeDto.IdOperador = form.OperadorSelecionado.Id;
            }
        }

        /// <summary>
        /// The first slot accepts only items that consume fuel and whose TipoDeUso is "Agrícola".
        /// The second slot uses the complementary filter.
        /// </summary>
        private void btLocalizarImobilizado_Click(object sender, EventArgs e)
        {
            using var form = new FSelecionaItemDeImobilizado(CacheLocal.ItensDeImobilizado.Where(c => c.ConsomeCombustivel && c.TipoDeUso == "Agrícola").ToList());

            if (form.ShowDialog() != DialogResult.OK)
                return;

            // Sets both dto and the text boxes, so the Id, code and name of the slot stay
            // consistent.
            dto.AtividadeDto.IdItemDeImobilizado = form.ItemSelecionado.Id;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = form.ItemSelecionado.CodigoDeFrota;
            tbCodigoDeFrota.Text = form.ItemSelecionado.CodigoDeFrota;

            dto.AtividadeDto.NomeDoItemDeImobilizado = form.ItemSelecionado.Caption;
            tbNomeItemImobilizado.Text = form.ItemSelecionado.Caption;
        }

        /// <summary>
        /// Resets the first slot's triple to null Id and empty texts, the same state putDto writes
        /// when resources are not own.
        /// </summary>
        private void btLimparImobilizado_Click(object sender, EventArgs e)
        {
            dto.AtividadeDto.IdItemDeImobilizado = null;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = string.Empty;
            tbCodigoDeFrota.Text = string.Empty;

            dto.AtividadeDto.NomeDoItemDeImobilizado = string.Empty;
            tbNomeItemImobilizado.Text = string.Empty;
        }

        /// <summary>
        /// A blank or whitespace code returns early and leaves the slot's previous values
        /// untouched.
        /// </summary>
        private void tbCodigoDeFrota_Leave(object sender, EventArgs e)
        {
            if (tbCodigoDeFrota.Text == null || tbCodigoDeFrota.Text.Trim().Length <= 0)
            {
                return;
            }

            // Matches the untrimmed text exactly. The box uppercases typed characters, so codes in
            // the cache must match that case.
            var itemDeImobilizado = CacheLocal.ItensDeImobilizado.FirstOrDefault(c => c.ConsomeCombustivel && c.TipoDeUso == "Agrícola" && c.CodigoDeFrota == tbCodigoDeFrota.Text);

            if (itemDeImobilizado != null)
            {
                dto.AtividadeDto.IdItemDeImobilizado = itemDeImobilizado.Id;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = itemDeImobilizado.CodigoDeFrota;
                tbCodigoDeFrota.Text = itemDeImobilizado.CodigoDeFrota;

                dto.AtividadeDto.NomeDoItemDeImobilizado = itemDeImobilizado.Caption;
                tbNomeItemImobilizado.Text = itemDeImobilizado.Caption;
            }
            else
            {
                // An unknown code clears the whole triple, so no Id stays paired with a code that
                // does not match it.
                dto.AtividadeDto.IdItemDeImobilizado = null;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = string.Empty;
                tbCodigoDeFrota.Text = string.Empty;

                dto.AtividadeDto.NomeDoItemDeImobilizado = string.Empty;
                tbNomeItemImobilizado.Text = string.Empty;

                // Puts the cursor back in the code box after a rejected code, so the user can
                // retype it.
                tbCodigoDeFrota.Focus();
            }
        }

        /// <summary>
        /// Same as the first slot but restricted to items that do not consume fuel.
        /// </summary>
        private void btLocalizarImobilizado2_Click(object sender, EventArgs e)
        {
            using var form = new FSelecionaItemDeImobilizado(CacheLocal.ItensDeImobilizado.Where(c => !c.ConsomeCombustivel && c.TipoDeUso == "Agrícola").ToList());

            if (form.ShowDialog() != DialogResult.OK)
                return;

            dto.AtividadeDto.IdItemDeImobilizado2 = form.ItemSelecionado.Id;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = form.ItemSelecionado.CodigoDeFrota;
            tbCodigoDeFrota2.Text = form.ItemSelecionado.CodigoDeFrota;

            dto.AtividadeDto.NomeDoItemDeImobilizado2 = form.ItemSelecionado.Caption;
            tbNomeItemImobilizado2.Text = form.ItemSelecionado.Caption;
        }

        private void btLimparImobilizado2_Click(object sender, EventArgs e)
        {
            dto.AtividadeDto.IdItemDeImobilizado2 = null;
            dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = string.Empty;
            tbCodigoDeFrota2.Text = string.Empty;

            dto.AtividadeDto.NomeDoItemDeImobilizado2 = string.Empty;
            tbNomeItemImobilizado2.Text = string.Empty;
        }

        /// <summary>
        /// Mirrors tbCodigoDeFrota_Leave for the second slot, with the non-fuel filter.
        /// </summary>
        private void tbCodigoDeFrota2_Leave(object sender, EventArgs e)
        {
            if (tbCodigoDeFrota2.Text == null || tbCodigoDeFrota2.Text.Trim().Length <= 0)
            {
                return;
            }

            var itemDeImobilizado = CacheLocal.ItensDeImobilizado.FirstOrDefault(c => !c.ConsomeCombustivel && c.TipoDeUso == "Agrícola" && c.CodigoDeFrota == tbCodigoDeFrota2.Text);

            if (itemDeImobilizado != null)
            {
                dto.AtividadeDto.IdItemDeImobilizado2 = itemDeImobilizado.Id;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = itemDeImobilizado.CodigoDeFrota;
                tbCodigoDeFrota2.Text = itemDeImobilizado.CodigoDeFrota;

                dto.AtividadeDto.NomeDoItemDeImobilizado2 = itemDeImobilizado.Caption;
                tbNomeItemImobilizado2.Text = itemDeImobilizado.Caption;
            }
            else
            {
                dto.AtividadeDto.IdItemDeImobilizado2 = null;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = string.Empty;
                tbCodigoDeFrota2.Text = string.Empty;

                dto.AtividadeDto.NomeDoItemDeImobilizado2 = string.Empty;
                tbNomeItemImobilizado2.Text = string.Empty;

                tbCodigoDeFrota2.Focus();
            }
        }

        /// <summary>
        /// Also called from init with null arguments. Checking only re-enables the controls; values
        /// cleared by an earlier uncheck are not restored.
        /// </summary>
        private void chkRecursosProprios_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRecursosProprios.Checked)
            {
                btSelecionaOperador.Enabled = true;
                btLimparOperador.Enabled = true;

                tbCodigoDeFrota.Enabled = true;
                btLocalizarImobilizado.Enabled = true;
                btLimparImobilizado.Enabled = true;

                tbCodigoDeFrota2.Enabled = true;
                btLocalizarImobilizado2.Enabled = true;
                btLimparImobilizado2.Enabled = true;
            }
            else
            {
                // Clearing dto here, and not only the controls, keeps hidden Ids from surviving
                // into putDto. putDto discards them anyway when the box is unchecked.
                dto.AtividadeDto.IdOperador = null;
                tbOperador.Text = string.Empty;
                btSelecionaOperador.Enabled = false;
                btLimparOperador.Enabled = false;

                dto.AtividadeDto.IdItemDeImobilizado = null;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado = string.Empty;
                tbCodigoDeFrota.Text = string.Empty;

                dto.AtividadeDto.NomeDoItemDeImobilizado = string.Empty;
                tbNomeItemImobilizado.Text = string.Empty;
                
                tbCodigoDeFrota.Enabled = false;
                btLocalizarImobilizado.Enabled = false;
                btLimparImobilizado.Enabled = false;

                dto.AtividadeDto.IdItemDeImobilizado2 = null;
                dto.AtividadeDto.CodigoDeFrotaDoItemDeImobilizado2 = string.Empty;

                dto.AtividadeDto.NomeDoItemDeImobilizado2 = string.Empty;
                tbCodigoDeFrota2.Text = string.Empty;
                tbNomeItemImobilizado2.Text = string.Empty;

                tbCodigoDeFrota2.Enabled = false;
                btLocalizarImobilizado2.Enabled = false;
                btLimparImobilizado2.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the operator's Id in dto and the displayed name. This button is disabled while
        /// own resources is unchecked.
        /// </summary>
        private void btLimparOperador_Click(object sender, EventArgs e)
        {
            dto.AtividadeDto.IdOperador = null;
            tbOperador.Text = string.Empty;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private IxsaVan.components.NumericTextBox tbDuracao;
        private System.Windows.Forms.DateTimePicker tbDataInicio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.DateTimePicker tbDataTermino;
        private System.Windows.Forms.Label lbLavoura;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAtividade;
        private System.Windows.Forms.CheckBox chkRecursosProprios;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btLimparImobilizado2;
        private System.Windows.Forms.TextBox tbCodigoDeFrota2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbNomeItemImobilizado2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btLocalizarImobilizado2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btLimparImobilizado;
        private System.Windows.Forms.TextBox tbNomeItemImobilizado;
        private System.Windows.Forms.Button btLocalizarImobilizado;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbCodigoDeFrota;
        private System.Windows.Forms.TextBox tbOperador;
        private System.Windows.Forms.Button btSelecionaOperador;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btLimparOperador;

        /// <summary>
        /// Disposes components only when disposing is true, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Text carries the {0} slot that the constructor fills. AcceptButton
        /// makes Enter trigger btSalvar_Click. btCancelar closes with Cancel through its
        /// DialogResult, without running putDto.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditaAtividadeAgricola));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btLimparOperador = new System.Windows.Forms.Button();
            this.tbOperador = new System.Windows.Forms.TextBox();
            this.btSelecionaOperador = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btLimparImobilizado2 = new System.Windows.Forms.Button();
            this.tbCodigoDeFrota2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbNomeItemImobilizado2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btLocalizarImobilizado2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btLimparImobilizado = new System.Windows.Forms.Button();
            this.tbNomeItemImobilizado = new System.Windows.Forms.TextBox();
            this.btLocalizarImobilizado = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbCodigoDeFrota = new System.Windows.Forms.TextBox();
            this.chkRecursosProprios = new System.Windows.Forms.CheckBox();
            this.cbAtividade = new System.Windows.Forms.ComboBox();
            this.tbDuracao = new IxsaVan.components.NumericTextBox();
            this.tbDataTermino = new System.Windows.Forms.DateTimePicker();
            this.tbDataInicio = new System.Windows.Forms.DateTimePicker();
            this.lbLavoura = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btSalvar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btLimparOperador);
            this.groupBox1.Controls.Add(this.tbOperador);
            this.groupBox1.Controls.Add(this.btSelecionaOperador);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.chkRecursosProprios);
            this.groupBox1.Controls.Add(this.cbAtividade);
            this.groupBox1.Controls.Add(this.tbDuracao);
            this.groupBox1.Controls.Add(this.tbDataTermino);
            this.groupBox1.Controls.Add(this.tbDataInicio);
            this.groupBox1.Controls.Add(this.lbLavoura);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 388);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btLimparOperador
            // 
            this.btLimparOperador.FlatAppearance.BorderSize = 0;
            this.btLimparOperador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLimparOperador.Image = ((System.Drawing.Image)(resources.GetObject("btLimparOperador.Image")));
            this.btLimparOperador.Location = new System.Drawing.Point(490, 177);
            this.btLimparOperador.Name = "btLimparOperador";
            this.btLimparOperador.Size = new System.Drawing.Size(21, 21);
            this.btLimparOperador.TabIndex = 18;
            this.btLimparOperador.TabStop = false;
            this.btLimparOperador.UseVisualStyleBackColor = true;
            this.btLimparOperador.Click += new System.EventHandler(this.btLimparOperador_Click);
            // 
            // tbOperador
            // 
            this.tbOperador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbOperador.Enabled = false;
            this.tbOperador.Location = new System.Drawing.Point(119, 177);
            this.tbOperador.MaxLength = 40;
            this.tbOperador.Name = "tbOperador";
            this.tbOperador.Size = new System.Drawing.Size(340, 21);
            this.tbOperador.TabIndex = 16;
            this.tbOperador.Text = " ";
            // 
            // btSelecionaOperador
            // 
            this.btSelecionaOperador.FlatAppearance.BorderSize = 0;
            this.btSelecionaOperador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelecionaOperador.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionaOperador.Image")));
            this.btSelecionaOperador.Location = new System.Drawing.Point(465, 177);
            this.btSelecionaOperador.Name = "btSelecionaOperador";
            this.btSelecionaOperador.Size = new System.Drawing.Size(21, 21);
            this.btSelecionaOperador.TabIndex = 17;
            this.btSelecionaOperador.UseVisualStyleBackColor = true;
            this.btSelecionaOperador.Click += new System.EventHandler(this.btSelecionaOperador_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Operador:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btLimparImobilizado2);
            this.groupBox2.Controls.Add(this.tbCodigoDeFrota2);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.tbNomeItemImobilizado2);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.btLocalizarImobilizado2);
            this.groupBox2.Location = new System.Drawing.Point(5, 291);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(579, 82);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Implemento designado";
            // 
            // btLimparImobilizado2
            // 
            this.btLimparImobilizado2.FlatAppearance.BorderSize = 0;
            this.btLimparImobilizado2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLimparImobilizado2.Image = ((System.Drawing.Image)(resources.GetObject("btLimparImobilizado2.Image")));
            this.btLimparImobilizado2.Location = new System.Drawing.Point(552, 47);
            this.btLimparImobilizado2.Name = "btLimparImobilizado2";
            this.btLimparImobilizado2.Size = new System.Drawing.Size(21, 21);
            this.btLimparImobilizado2.TabIndex = 5;
            this.btLimparImobilizado2.TabStop = false;
            this.btLimparImobilizado2.UseVisualStyleBackColor = true;
            this.btLimparImobilizado2.Click += new System.EventHandler(this.btLimparImobilizado2_Click);
            // 
            // tbCodigoDeFrota2
            // 
            this.tbCodigoDeFrota2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCodigoDeFrota2.Location = new System.Drawing.Point(114, 20);
            this.tbCodigoDeFrota2.MaxLength = 20;
            this.tbCodigoDeFrota2.Name = "tbCodigoDeFrota2";
            this.tbCodigoDeFrota2.Size = new System.Drawing.Size(170, 21);
            this.tbCodigoDeFrota2.TabIndex = 1;
            this.tbCodigoDeFrota2.WordWrap = false;
            this.tbCodigoDeFrota2.Leave += new System.EventHandler(this.tbCodigoDeFrota2_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(18, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Número de frota:";
            // 
            // tbNomeItemImobilizado2
            // 
            this.tbNomeItemImobilizado2.Enabled = false;
            this.tbNomeItemImobilizado2.Location = new System.Drawing.Point(114, 47);
            this.tbNomeItemImobilizado2.MaxLength = 20;
            this.tbNomeItemImobilizado2.Name = "tbNomeItemImobilizado2";
            this.tbNomeItemImobilizado2.Size = new System.Drawing.Size(405, 21);
            this.tbNomeItemImobilizado2.TabIndex = 3;
            this.tbNomeItemImobilizado2.WordWrap = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(51, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Descrição:";
            // 
            // btLocalizarImobilizado2
            // 
            this.btLocalizarImobilizado2.FlatAppearance.BorderSize = 0;
            this.btLocalizarImobilizado2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLocalizarImobilizado2.Image = IxsaVan.Properties.Resources.procurar;
            this.btLocalizarImobilizado2.Location = new System.Drawing.Point(525, 47);
            this.btLocalizarImobilizado2.Name = "btLocalizarImobilizado2";
            this.btLocalizarImobilizado2.Size = new System.Drawing.Size(21, 21);
            this.btLocalizarImobilizado2.TabIndex = 4;
            this.btLocalizarImobilizado2.TabStop = false;
            this.btLocalizarImobilizado2.UseVisualStyleBackColor = true;
            this.btLocalizarImobilizado2.Click += new System.EventHandler(this.btLocalizarImobilizado2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btLimparImobilizado);
            this.groupBox3.Controls.Add(this.tbNomeItemImobilizado);
            this.groupBox3.Controls.Add(this.btLocalizarImobilizado);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.tbCodigoDeFrota);
            this.groupBox3.Location = new System.Drawing.Point(6, 203);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(578, 82);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Máquina designada";
            // 
            // btLimparImobilizado
            // 
            this.btLimparImobilizado.FlatAppearance.BorderSize = 0;
            this.btLimparImobilizado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLimparImobilizado.Image = ((System.Drawing.Image)(resources.GetObject("btLimparImobilizado.Image")));
            this.btLimparImobilizado.Location = new System.Drawing.Point(551, 47);
            this.btLimparImobilizado.Name = "btLimparImobilizado";
            this.btLimparImobilizado.Size = new System.Drawing.Size(21, 21);
            this.btLimparImobilizado.TabIndex = 5;
            this.btLimparImobilizado.TabStop = false;
            this.btLimparImobilizado.UseVisualStyleBackColor = true;
            this.btLimparImobilizado.Click += new System.EventHandler(this.btLimparImobilizado_Click);
            // 
            // tbNomeItemImobilizado
            // 
            this.tbNomeItemImobilizado.Enabled = false;
            this.tbNomeItemImobilizado.Location = new System.Drawing.Point(113, 47);
            this.tbNomeItemImobilizado.MaxLength = 20;
            this.tbNomeItemImobilizado.Name = "tbNomeItemImobilizado";
            this.tbNomeItemImobilizado.Size = new System.Drawing.Size(405, 21);
            this.tbNomeItemImobilizado.TabIndex = 3;
            this.tbNomeItemImobilizado.WordWrap = false;
            // 
            // btLocalizarImobilizado
            // 
            this.btLocalizarImobilizado.FlatAppearance.BorderSize = 0;
            this.btLocalizarImobilizado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLocalizarImobilizado.Image = IxsaVan.Properties.Resources.procurar;
            this.btLocalizarImobilizado.Location = new System.Drawing.Point(524, 47);
            this.btLocalizarImobilizado.Name = "btLocalizarImobilizado";
            this.btLocalizarImobilizado.Size = new System.Drawing.Size(21, 21);
            this.btLocalizarImobilizado.TabIndex = 4;
            this.btLocalizarImobilizado.TabStop = false;
            this.btLocalizarImobilizado.UseVisualStyleBackColor = true;
            this.btLocalizarImobilizado.Click += new System.EventHandler(this.btLocalizarImobilizado_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(50, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Descrição:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(17, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Número de frota:";
            // 
            // tbCodigoDeFrota
            // 
            this.tbCodigoDeFrota.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCodigoDeFrota.Location = new System.Drawing.Point(113, 20);
            this.tbCodigoDeFrota.MaxLength = 20;
            this.tbCodigoDeFrota.Name = "tbCodigoDeFrota";
            this.tbCodigoDeFrota.Size = new System.Drawing.Size(170, 21);
            this.tbCodigoDeFrota.TabIndex = 1;
            this.tbCodigoDeFrota.WordWrap = false;
            this.tbCodigoDeFrota.Leave += new System.EventHandler(this.tbCodigoDeFrota_Leave);
            // 
            // chkRecursosProprios
            // 
            this.chkRecursosProprios.AutoSize = true;
            this.chkRecursosProprios.Location = new System.Drawing.Point(119, 153);
            this.chkRecursosProprios.Name = "chkRecursosProprios";
            this.chkRecursosProprios.Size = new System.Drawing.Size(112, 17);
            this.chkRecursosProprios.TabIndex = 10;
            this.chkRecursosProprios.Text = "Recursos próprios";
            this.chkRecursosProprios.UseVisualStyleBackColor = true;
            this.chkRecursosProprios.CheckedChanged += new System.EventHandler(this.chkRecursosProprios_CheckedChanged);
            // 
            // cbAtividade
            // 
            this.cbAtividade.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbAtividade.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbAtividade.DisplayMember = "Caption";
            this.cbAtividade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAtividade.FormattingEnabled = true;
            this.cbAtividade.Location = new System.Drawing.Point(119, 41);
            this.cbAtividade.Name = "cbAtividade";
            this.cbAtividade.Size = new System.Drawing.Size(409, 21);
            this.cbAtividade.TabIndex = 3;
            this.cbAtividade.ValueMember = "Id";
            // 
            // tbDuracao
            // 
            this.tbDuracao.AllowedDecimalPlaces = 0;
            this.tbDuracao.AllowGroupSeparator = false;
            this.tbDuracao.AllowNegative = false;
            this.tbDuracao.AllowSpace = false;
            this.tbDuracao.CustomFormat = null;
            this.tbDuracao.Location = new System.Drawing.Point(119, 95);
            this.tbDuracao.MaxLength = 3;
            this.tbDuracao.Name = "tbDuracao";
            this.tbDuracao.Size = new System.Drawing.Size(49, 21);
            this.tbDuracao.TabIndex = 7;
            this.tbDuracao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDuracao.Leave += new System.EventHandler(this.tbDuracao_Leave);
            // 
            // tbDataTermino
            // 
            this.tbDataTermino.CustomFormat = "dd/MM/yyyy";
            this.tbDataTermino.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbDataTermino.Location = new System.Drawing.Point(119, 122);
            this.tbDataTermino.Name = "tbDataTermino";
            this.tbDataTermino.ShowCheckBox = true;
            this.tbDataTermino.Size = new System.Drawing.Size(99, 21);
            this.tbDataTermino.TabIndex = 9;
            this.tbDataTermino.Leave += new System.EventHandler(this.tbDataTermino_Leave);
            // 
            // tbDataInicio
            // 
            this.tbDataInicio.CustomFormat = "dd/MM/yyyy";
            this.tbDataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbDataInicio.Location = new System.Drawing.Point(119, 68);
            this.tbDataInicio.Name = "tbDataInicio";
            this.tbDataInicio.ShowCheckBox = true;
            this.tbDataInicio.Size = new System.Drawing.Size(99, 21);
            this.tbDataInicio.TabIndex = 5;
            // 
            // lbLavoura
            // 
            this.lbLavoura.Location = new System.Drawing.Point(119, 19);
            this.lbLavoura.Name = "lbLavoura";
            this.lbLavoura.Size = new System.Drawing.Size(409, 13);
            this.lbLavoura.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Data de término:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Duração (dias):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Data de início:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Atividade: *";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lavoura:";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(529, 406);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(448, 406);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 1;
            this.btSalvar.Text = "Incluir";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // FEditaAtividadeAgricola
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(616, 438);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditaAtividadeAgricola";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "026 - {0} de atividade";
            this.Load += new System.EventHandler(this.FEditaAtividadeAgricola_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
