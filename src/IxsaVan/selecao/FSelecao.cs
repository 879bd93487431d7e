using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Domain.selectable;

namespace IxsaVan.selecao
{
    public class FSelecao : Form
    {
        private readonly List<SelectableItem> itens;
        private readonly bool aceitaSemSelecao;
        private readonly ListBox lista;

        /// <summary>
        /// Starts empty, so callers get an empty list after Cancel.
        /// </summary>
        public List<SelectableItem> Selecionados { get; private set; } = new List<SelectableItem>();

        public FSelecao(string titulo, IEnumerable<SelectableItem> itens, bool multiplos, bool aceitaSemSelecao = false)
        {
            this.itens = itens.ToList();
            this.aceitaSemSelecao = aceitaSemSelecao;
            Text = titulo;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(340, 380);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ShowIcon = false;

            lista = multiplos ? new CheckedListBox { CheckOnClick = true } : new ListBox();
            lista.Dock = DockStyle.Fill;
            lista.IntegralHeight = false;
            lista.DisplayMember = nameof(SelectableItem.Caption);
            lista.Items.AddRange(this.itens.ToArray());

            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var cancelar = new Button { Text = "&Cancelar", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "&OK" };
            ok.Click += confirma;
            botoes.Controls.Add(cancelar);
            botoes.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancelar;

            if (lista is CheckedListBox marcaveis)
            {
                for (int i = 0; i < this.itens.Count; i++)
                    marcaveis.SetItemChecked(i, this.itens[i].Selected);
                // Starts checked only when there are items and every one is selected.
                var todos = new CheckBox { Text = "Todos", AutoSize = true, Checked = this.itens.Count > 0 && this.itens.All(i => i.Selected), Margin = new Padding(3, 6, 60, 3) };
                todos.CheckedChanged += (s, e) =>
                {
                    for (int i = 0; i < marcaveis.Items.Count; i++)
                        marcaveis.SetItemChecked(i, todos.Checked);
                };
                botoes.Controls.Add(todos);
            }
            else
            {
                if (this.itens.Count > 0)
                    lista.SelectedIndex = Math.Max(0, this.itens.FindIndex(i => i.Selected));
                lista.DoubleClick += confirma;
            }
            Controls.Add(lista);
            Controls.Add(botoes);
        }

        private void confirma(object sender, EventArgs e)
        {
            Selecionados = (lista is CheckedListBox marcaveis ? (System.Collections.IEnumerable)marcaveis.CheckedItems : lista.SelectedItems)
                .Cast<SelectableItem>().ToList();
            if (Selecionados.Count == 0 && !aceitaSemSelecao)
            {
                MessageBox.Show(this, "Selecione ao menos um item.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the checklist writes Selected back on every item, checked or not, so callers
            // holding the same items see the new choice; a single pick leaves the flags untouched.
            if (lista is CheckedListBox)
                itens.ForEach(i => i.Selected = Selecionados.Contains(i));
            DialogResult = DialogResult.OK;
        }
    }
}
