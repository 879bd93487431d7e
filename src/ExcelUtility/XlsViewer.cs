/*
 * Writes the rows of a DataGridView to a temporary .xlsx file and opens it: the title in row 1,
 * the application and current time in row 2, headers in row 4 and data from row 5. Any failure
 * while building or saving shows a warning and returns without opening a file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using IxsaVan.generico;

namespace ExcelUtility
{
    public static class XlsViewer
    {
        public static void View(DataGridView grid, string aplicativo, string titulo)
        {
            // Declared outside the try because the open at the end uses it.
            string arquivo;
            try
            {
                arquivo = ExportacaoDeGrid.ArquivoTemporario(titulo, ".xlsx");
                var colunas = ExportacaoDeGrid.Colunas(grid);
                using (var pasta = new XLWorkbook())
                {
                    // Excel sheet names may not contain []*?/\: or exceed 31 characters; an empty
                    // result falls back to "Planilha".
                    var nome = new string((titulo ?? "").Where(c => "[]*?/\\:".IndexOf(c) < 0).Take(31).ToArray()).Trim();
                    var planilha = pasta.Worksheets.Add(nome.Length > 0 ? nome : "Planilha");
                    planilha.Cell(1, 1).Value = titulo;
                    planilha.Cell(1, 1).Style.Font.Bold = true;
                    planilha.Cell(2, 1).Value = aplicativo + " - " + DateTime.Now.ToString("g");
                    for (int c = 0; c < colunas.Count; c++)
                    {
                        planilha.Cell(4, c + 1).Value = colunas[c].HeaderText;
                        planilha.Cell(4, c + 1).Style.Font.Bold = true;
                        // Grid width divided by 7, with a floor of 8: a 200-wide column gets about
                        // 28.6 and a 40-wide one gets 8.
                        planilha.Column(c + 1).Width = Math.Max(8, colunas[c].Width / 7.0);
                    }
                    int l = 5;
                    foreach (var linha in ExportacaoDeGrid.Linhas(grid))
                    {
                        for (int c = 0; c < colunas.Count; c++)
                        {
                            // Cells are fetched by the grid column's own Index, which can differ
                            // from c.
                            var valor = linha.Cells[colunas[c].Index].Value;
                            var celula = planilha.Cell(l, c + 1);
                            if (valor is DateTime || valor is decimal || valor is double || valor is float || valor is int || valor is long || valor is short)
                            {
                                celula.Value = valor;
                                var formato = colunas[c].DefaultCellStyle.Format ?? "";
                                // Turns .NET N-formats into Excel ones: N2 gives "#,##0.00" and N0
                                // gives "#,##0".
                                if (formato.Length == 2 && formato[0] == 'N' && char.IsDigit(formato[1]))
                                    formato = "#,##0" + (formato[1] > '0' ? "." + new string('0', formato[1] - '0') : "");
                                // Dates keep the column format only if it contains "yy", else they
                                // use dd/MM/yyyy. A number format is applied only if it holds 0 or
                                // #.
                                if (valor is DateTime)
                                    celula.Style.DateFormat.Format = formato.Contains("yy") ? formato : "dd/MM/yyyy";
                                else if (formato.IndexOfAny(new[] { '0', '#' }) >= 0)
                                    celula.Style.NumberFormat.Format = formato;
                            }
                            else
                                celula.SetValue(ExportacaoDeGrid.Texto(linha, colunas[c]));
                        }
                        l++;
                    }
                    pasta.SaveAs(arquivo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível exportar para o Excel: " + ex.Message, aplicativo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExportacaoDeGrid.Abre(arquivo);
        }
    }
}
