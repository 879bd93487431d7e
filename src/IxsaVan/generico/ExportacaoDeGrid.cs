/*
 * Exports a DataGridView to a PDF with PdfSharpCore. It takes the visible columns in display order
 * and the visible, non-new rows, using each cell's formatted text. The file is written to the temp
 * folder under a timestamped name and can be opened with the shell. Inside Pdf, local functions
 * share the graphics object, the y cursor, the width, the scale and the page count. novaPagina
 * sets these up and draws the header; linha draws one row and moves y down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace IxsaVan.generico
{
    internal static class ExportacaoDeGrid
    {
        private const string Familia = "DejaVu Sans";

        internal static List<DataGridViewColumn> Colunas(DataGridView grid)
        {
            // Ordering by DisplayIndex follows any column reordering done in the grid.
            return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
        }

        internal static List<DataGridViewRow> Linhas(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
        }

        internal static string Texto(DataGridViewRow linha, DataGridViewColumn coluna)
        {
            // FormattedValue applies the grid's formats, such as "#,##0.00". Booleans become "Sim"
            // or "Não", and images become empty text.
            var valor = linha.Cells[coluna.Index].FormattedValue;
            if (valor is bool b) return b ? "Sim" : "Não";
            return valor is Image ? "" : Convert.ToString(valor);
        }

        internal static string ArquivoTemporario(string titulo, string extensao)
        {
            // Invalid file-name characters become '_'. An empty title becomes "Relatorio",
            // followed by a _yyyyMMdd_HHmmssfff stamp and the extension.
            var nome = new string((titulo ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray()).Trim();
            return Path.Combine(Path.GetTempPath(), (nome.Length > 0 ? nome : "Relatorio") + DateTime.Now.ToString("_yyyyMMdd_HHmmssfff") + extensao);
        }

        internal static void Abre(string arquivo)
        {
            try
            {
                // UseShellExecute opens the file with the application associated with its type.
                Process.Start(new ProcessStartInfo(arquivo) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // The file stays on disk if opening fails, and its path is shown to the user.
                MessageBox.Show("O arquivo foi gravado em " + arquivo + ", mas não pôde ser aberto: " + ex.Message,
                    "Exportação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        internal static string Pdf(DataGridView grid, string titulo, string subtitulo, string aplicativo, bool paisagem)
        {
            // Sizes are in points: 30 for the margin and 14 for each row's height.
            const double margem = 30, altura = 14;
            var fonteTitulo = new XFont(Familia, 13, XFontStyle.Bold);
            var fonte = new XFont(Familia, 7.5);
            var fonteNegrito = new XFont(Familia, 7.5, XFontStyle.Bold);
            var colunas = Colunas(grid);
            var documento = new PdfDocument();
            documento.Info.Title = titulo ?? "";
            XGraphics g = null;
            // Set by novaPagina and read by the local functions below.
            double y = 0, largura = 0, escala = 1;
            int pagina = 0;

            void celula(string texto, double x, double w, XFont f, DataGridViewContentAlignment alinhamento)
            {
                texto = texto ?? "";
                // Drops characters from the end until the text fits the cell width minus 4 points
                // of padding. No ellipsis is added.
                while (texto.Length > 0 && g.MeasureString(texto, f).Width > w - 4)
                    texto = texto.Substring(0, texto.Length - 1);
                var nome = alinhamento.ToString();
                // Alignments whose names contain "Right" or "Center", such as MiddleRight, map to
                // those; all others, including NotSet, align left.
                var formato = nome.Contains("Right") ? XStringFormats.CenterRight : nome.Contains("Center") ? XStringFormats.Center : XStringFormats.CenterLeft;
                g.DrawString(texto, f, XBrushes.Black, new XRect(x + 2, y, w - 4, altura), formato);
            }

            void linha(Func<DataGridViewColumn, string> texto, XFont f, bool cabecalho)
            {
                double x = margem;
                foreach (var coluna in colunas)
                {
                    // Grid widths are scaled to fill the page. For example, columns of
                    // 80+210+90+70 = 450 in portrait A4 (about 535 points usable) give a scale of
                    // about 1.19, so 80 becomes about 95.
                    double w = coluna.Width * escala;
                    celula(texto(coluna), x, w, f, cabecalho ? DataGridViewContentAlignment.MiddleCenter : coluna.DefaultCellStyle.Alignment);
                    x += w;
                }
                y += altura;
                // The header line is gray and body lines are light gray.
                g.DrawLine(cabecalho ? XPens.Gray : XPens.LightGray, margem, y, margem + largura, y);
            }

            void novaPagina()
            {
                var folha = documento.AddPage();
                folha.Size = PdfSharpCore.PageSize.A4;
                folha.Orientation = paisagem ? PdfSharpCore.PageOrientation.Landscape : PdfSharpCore.PageOrientation.Portrait;
                // Releases the previous page's graphics before drawing on the new page.
                g?.Dispose();
                g = XGraphics.FromPdfPage(folha);
                largura = folha.Width.Point - 2 * margem;
                // Max(1, …) avoids dividing by zero when there are no columns or their widths are
                // all zero.
                escala = largura / Math.Max(1, colunas.Sum(c => c.Width));
                y = margem;
                g.DrawString(titulo ?? "", fonteTitulo, XBrushes.Black, new XRect(margem, y, largura, 18), XStringFormats.CenterLeft);
                y += 18;
                if (!string.IsNullOrEmpty(subtitulo))
                {
                    celula(subtitulo, margem - 2, largura + 4, fonte, DataGridViewContentAlignment.MiddleLeft);
                    y += altura;
                }
                var rodape = folha.Height.Point - margem;
                g.DrawString(aplicativo + " - " + DateTime.Now.ToString("g"), fonte, XBrushes.Gray, new XRect(margem, rodape, largura, altura), XStringFormats.CenterLeft);
                // The pre-increment makes the first page read "Página 1".
                g.DrawString("Página " + ++pagina, fonte, XBrushes.Gray, new XRect(margem, rodape, largura, altura), XStringFormats.CenterRight);
                y += 6;
                // The gray background is drawn first so the header text lands on top of it.
                g.DrawRectangle(XBrushes.Gainsboro, margem, y, largura, altura);
                linha(c => c.HeaderText, fonteNegrito, true);
            }

            novaPagina();
            foreach (var registro in Linhas(grid))
            {
                // Starts a new page when the next row would cross the line one row-height above
                // the bottom margin, where the footer sits.
                if (y + altura > g.PageSize.Height - margem - altura)
                    novaPagina();
                linha(c => Texto(registro, c), fonte, false);
            }
            // Releases the last page's graphics before the document is saved.
            g.Dispose();
            var arquivo = ArquivoTemporario(titulo, ".pdf");
            documento.Save(arquivo);
            return arquivo;
        }
    }
}
