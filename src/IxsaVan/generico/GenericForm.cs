/*
 * Base form that implements the view interface the view models call for cursors, warnings,
 * confirmations, item selection dialogs and transaction history. It also offers helpers for
 * filtering, sorting and selecting rows in bound grids. On load it walks the whole control tree
 * once and hooks every simple binding, so source change notifications re-read the control and
 * combo picks are written back. Message boxes and dialogs are owned by this form only while it is
 * visible. Messages queued with addMessage are shown together by showMessages, which empties the
 * queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO;
using Domain.selectable;
using IxsaVan.selecao;
using WebserviceClients.Rest;

namespace IxsaVan.generico
{
    public class GenericForm : Form, IView, INotifyPropertyChanged
    {
        private readonly List<string> mensagens = new List<string>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null while the form is hidden, so dialogs opened before it is shown get no owner.
        /// </summary>
        private IWin32Window dono => Visible ? this : null;

        protected void NotifyPropertyChanged(string nomeDaPropriedade)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomeDaPropriedade));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so bindings created by Load handlers are already in place
            // when the tree is walked.
            acompanhaFontes(this);
        }

        // Mono's simple bindings ignore INotifyPropertyChanged and never write a combo's
        // SelectedItem back: a bound control is read again when its source announces a change
        // (unless the user is typing in it, and without writing its formatted value back), and
        // a combo's chosen item is written when the user picks it.
        private void acompanhaFontes(Control controle)
        {
            foreach (Binding binding in controle.DataBindings)
            {
                // Adds one handler per binding whose source raises change events; releBinding
                // ignores changes to other properties.
                if (binding.DataSource is INotifyPropertyChanged fonte)
                    fonte.PropertyChanged += (s, e) => releBinding(binding, e.PropertyName);
                if (binding.PropertyName == "SelectedItem" && controle is ComboBox combo)
                    combo.SelectionChangeCommitted += (s, e) => binding.WriteValue();
            }
            // Recurses so bindings on controls inside panels and group boxes are hooked too.
            foreach (Control filho in controle.Controls)
                acompanhaFontes(filho);
        }

        private static void releBinding(Binding binding, string propriedade)
        {
            // Re-reads only when the changed property is the one this binding shows: a change to
            // Nome refreshes the box bound to Nome but not the one bound to PesoEspecifico.
            if (propriedade != binding.BindingMemberInfo.BindingField || (binding.Control.Focused && binding.Control is TextBoxBase)) return;
            var modo = binding.DataSourceUpdateMode;
            binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            binding.ReadValue();
            // The previous mode is restored, so user edits still reach the source as configured.
            binding.DataSourceUpdateMode = modo;
        }

        public virtual void AtribuiDataSources() { }

        public virtual void AtribuiDataBindings() { }

        public virtual void AplicaModoConsulta()
        {
            AplicaModoConsulta(this);
        }

        /// <summary>
        /// Text boxes and grids become read-only, plain buttons are hidden, and check boxes, radio
        /// buttons, lists, combos, pickers, spinners and trackbars are disabled. Any other control
        /// is treated as a container and descended into, and controls that match a rule are not
        /// descended into.
        /// </summary>
        protected void AplicaModoConsulta(Control controle)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is TextBoxBase texto)
                    texto.ReadOnly = true;
                else if (c is DataGridView grid)
                    grid.ReadOnly = true;
                else if (c is Button)
                    c.Visible = false;
                else if (c is ButtonBase || c is ListControl || c is DateTimePicker || c is UpDownBase || c is TrackBar)
                    c.Enabled = false;
                else
                    AplicaModoConsulta(c);
            }
        }

        public void showWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
            // Setting Cursor.Current as well shows the cursor at once, not only when the mouse
            // next moves over the form.
            Cursor.Current = Cursors.WaitCursor;
        }

        public void showDefaultCursor()
        {
            Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        public void showMessage(Exception ex)
        {
            // Unwraps reflection and task wrappers so the user sees the inner message. For
            // example, an AggregateException around a TargetInvocationException around an
            // InvalidOperationException shows the last one's message.
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
                ex = ex.InnerException;
            showMessage(ex.Message);
        }

        public void showMessage(string msg)
        {
            // The cursor is reset first so a wait cursor from a running operation does not stay
            // over the message box.
            showDefaultCursor();
            MessageBox.Show(dono, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void showInfo(string msg)
        {
            showDefaultCursor();
            MessageBox.Show(dono, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public bool Confirma(string pergunta)
        {
            showDefaultCursor();
            return MessageBox.Show(dono, pergunta, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        protected void addMessage(string mensagem)
        {
            mensagens.Add(mensagem);
        }

        protected bool hasMessages()
        {
            return mensagens.Count > 0;
        }

        protected void showMessages()
        {
            var texto = string.Join(Environment.NewLine, mensagens);
            // The queue is cleared before showing, so the next validation round starts empty.
            mensagens.Clear();
            showMessage(texto);
        }

        public SelectableItem SelecionaItem(string titulo, ExtendedSelectableList itens)
        {
            showDefaultCursor();
            // Returns the first selection, or null when the dialog is cancelled.
            using (var form = new FSelecao(titulo, itens, false))
                return form.ShowDialog(dono) == DialogResult.OK ? form.Selecionados.FirstOrDefault() : null;
        }

        public List<int> SelecionaMultiplosItens(string titulo, ExtendedSelectableList itens, List<int> idsSelecionados, bool aceitaSemSelecao = false)
        {
            showDefaultCursor();
            // Pre-marks the given ids before the dialog opens; null keeps the list's own marks.
            if (idsSelecionados != null)
                itens.ApplySelectedIds(idsSelecionados);
            using (var form = new FSelecao(titulo, itens, true, aceitaSemSelecao))
                return form.ShowDialog(dono) == DialogResult.OK ? form.Selecionados.Select(i => i.Id).ToList() : null;
        }

        public bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes)
        {
            showDefaultCursor();
            using (var form = new FSelecao("Filtro", opcoes, true))
                return form.ShowDialog(dono) == DialogResult.OK;
        }

        public void ApresentaHistoricoDeTransacoes(string tabela, int id, string nome)
        {
            try
            {
                showWaitCursor();
                // Sends the table name and id; the cursor is reset before the dialog opens so the
                // wait cursor does not stay over it.
                var historico = RestClient.Post<List<HistoricoDTO>>("Historico/Consulta", new { tabela, id });
                showDefaultCursor();
                using (var form = new FHistoricoDeTransacoes(nome, historico))
                    form.ShowDialog(dono);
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

        protected BindingList<T> CurrentSource<T>(DataGridView grid)
        {
            // Looks through a BindingSource. If the source is some other list, its items are
            // copied into a new BindingList that becomes the grid's source, so later changes to
            // the returned list show in the grid. A null source gives an empty list.
            var fonte = grid.DataSource is BindingSource bs ? bs.List : grid.DataSource;
            if (fonte is BindingList<T> lista)
                return lista;
            lista = new BindingList<T>((fonte as IEnumerable)?.Cast<T>().ToList() ?? new List<T>());
            grid.DataSource = lista;
            return lista;
        }

        protected void ApplyFilter<T>(DataGridView grid, IEnumerable<T> itens, string texto)
        {
            // Rebinds the grid to the items in which every space-separated word of texto appears,
            // ignoring case, in some searchable property. Searchable properties are those behind
            // visible bound columns, or all of T's properties when no column maps to one. For
            // example, "soja 2" keeps an item with Nome "Soja" and Codigo "12". Null or blank text
            // keeps all items.
            var todas = TypeDescriptor.GetProperties(typeof(T));
            var propriedades = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName))
                .Select(c => todas.Find(c.DataPropertyName, true)).Where(p => p != null).ToList();
            if (propriedades.Count == 0)
                propriedades = todas.Cast<PropertyDescriptor>().ToList();
            var palavras = (texto ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            grid.DataSource = new BindingList<T>((itens ?? Enumerable.Empty<T>())
                .Where(item => palavras.All(palavra => propriedades.Any(p =>
                    (Convert.ToString(p.GetValue(item)) ?? "").IndexOf(palavra, StringComparison.CurrentCultureIgnoreCase) >= 0)))
                .ToList());
        }

        protected void SortGrid<T>(DataGridView grid, string propriedade, SortOrder ordem)
        {
            // Rebinds the grid to a sorted copy and moves the sort glyph to the column bound to
            // the property. Unknown or null property names do nothing.
            var descritor = TypeDescriptor.GetProperties(typeof(T)).Find(propriedade ?? "", true);
            if (descritor == null) return;
            // Captured before rebinding, because the new source loses the selection.
            var atual = grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].DataBoundItem : null;
            var fonte = CurrentSource<T>(grid);
            var ordenados = ordem == SortOrder.Descending
                ? fonte.OrderByDescending(i => descritor.GetValue(i))
                : fonte.OrderBy(i => descritor.GetValue(i));
            grid.DataSource = new BindingList<T>(ordenados.ToList());
            foreach (DataGridViewColumn coluna in grid.Columns)
                if (coluna.SortMode != DataGridViewColumnSortMode.NotSortable)
                    coluna.HeaderCell.SortGlyphDirection = coluna.DataPropertyName == propriedade ? ordem : SortOrder.None;
            SelectRow(grid, atual);
        }

        protected void SelectRow(DataGridView grid, object item)
        {
            SelectRows(grid, item);
        }

        protected void SelectRows(DataGridView grid, params object[] itens)
        {
            // Rows are matched by the bound object itself, so the items must be the same instances
            // held in the source; hidden rows are skipped.
            var linhas = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && itens.Contains(r.DataBoundItem)).ToList();
            if (linhas.Count == 0) return;
            var celula = linhas[0].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            // The current cell is set before ClearSelection because moving it changes the
            // selection; it also brings the first match into view.
            if (celula != null)
                grid.CurrentCell = celula;
            grid.ClearSelection();
            foreach (var linha in linhas)
                linha.Selected = true;
        }

        protected void RemoveRow<T>(DataGridView grid, IList<T> fonte, T item)
        {
            // After removal, the item now at the same index is selected, or the new last one. For
            // example, removing index 2 of 3 selects index 1. Items not in the list change
            // nothing.
            int indice = fonte.IndexOf(item);
            if (indice < 0) return;
            fonte.RemoveAt(indice);
            if (fonte.Count > 0)
                SelectRow(grid, fonte[Math.Min(indice, fonte.Count - 1)]);
        }

        protected void exportToPdf(DataGridView grid, string titulo, string subtitulo, string aplicativo, bool paisagem = true)
        {
            try
            {
                showWaitCursor();
                // Builds a PDF of the grid and opens it, landscape by default. A failure becomes a
                // warning, and the cursor is reset either way.
                ExportacaoDeGrid.Abre(ExportacaoDeGrid.Pdf(grid, titulo, subtitulo, aplicativo, paisagem));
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
    }
}
