/*
 * Shows a record's transaction history in a read-only dialog centred on its owner. The grid has
 * automatic columns turned off, so only the date/time, operation and user properties of each entry
 * appear, and a null list shows as an empty grid. The close button is the footer's only button and
 * also the cancel button, so Esc closes the dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.DTO;

namespace IxsaVan.generico
{
    public class FHistoricoDeTransacoes : Form
    {
        public FHistoricoDeTransacoes(string nome, List<HistoricoDTO> historico)
        {
            Text = "Histórico de transações - " + nome;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(560, 340);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ShowIcon = false;

            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            // Day comes first, then month and four-digit year, followed by 24-hour time to the
            // second.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(HistoricoDTO.DataHora), HeaderText = "Data/hora", DefaultCellStyle = { Format = "dd/MM/yyyy HH:mm:ss" } });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(HistoricoDTO.Operacao), HeaderText = "Operação" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(HistoricoDTO.Usuario), HeaderText = "Usuário" });
            grid.DataSource = historico ?? new List<HistoricoDTO>();

            var fechar = new Button { Text = "&Fechar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var rodape = new Panel { Dock = DockStyle.Bottom, Height = 31, Padding = new Padding(4) };
            rodape.Controls.Add(fechar);
            CancelButton = fechar;
            Controls.Add(grid);
            // The footer is added after the grid, so it is docked first and takes the bottom
            // strip; Fill then gives the grid the rest of the space.
            Controls.Add(rodape);
        }
    }
}
