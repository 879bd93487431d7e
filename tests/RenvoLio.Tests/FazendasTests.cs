/*
 * Drives the real farm list form FFazendas and its plot windows through Janelas. Private handlers
 * are called by name, private fields are read by reflection, and every modal window is answered by
 * Responde. Each test gets a new form, shown in the constructor and disposed afterwards. The
 * Backend fixture's Dados is shared by the whole class, so tests find rows by name or add their
 * own. Grid rows are bound FazendaDTO items; an unfiltered list ends with a totals row whose
 * IdFazenda is 0 and whose name holds the count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO;
using Xunit;
using static RenvoLio.Tests.Janelas;

namespace RenvoLio.Tests
{
    public class FazendasTests : IClassFixture<Backend>, IDisposable
    {
        private readonly Servidor.Dados dados;
        private readonly FFazendas tela = new FFazendas();

        public FazendasTests(Backend backend)
        {
            dados = backend.Servico.Dados;
            // Show followed by DoEvents lets the form's load handlers run, so the grid is filled
            // before any assertion.
            tela.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, which closes the form that test's constructor
        /// opened.
        /// </summary>
        public void Dispose() => tela.Dispose();

        private DataGridView grid => Campo<DataGridView>(tela, "grid");

        /// <summary>
        /// Every grid row in display order, the totals row included.
        /// </summary>
        private List<FazendasDTO.FazendaDTO> linhas => grid.Rows.Cast<DataGridViewRow>().Select(r => (FazendasDTO.FazendaDTO)r.DataBoundItem).ToList();

        private FazendasDTO.FazendaDTO selecionada => (FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;

        private void seleciona(string nome)
        {
            // Clearing first leaves the named row as the only selected one, so selecionada returns
            // it.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => ((FazendasDTO.FazendaDTO)r.DataBoundItem).NomeDaFazenda == nome).Selected = true;
        }

        [Fact]
        public void ListaProcuraOrdenaEAtualiza()
        {
            Assert.Equal("Agropecuária Boa Vista Ltda", linhas.Single(l => l.NomeDaFazenda == "Fazenda Boa Vista").NomeDaEmpresa);
            Assert.Equal("Unidade Sul", linhas.Single(l => l.NomeDaFazenda == "Fazenda Santa Clara").NomeDaUnidade);
            // The last row is the totals row, and its count matches the farms on the server.
            Assert.Equal("Total: " + dados.Fazendas.Count + " fazenda(s)", linhas.Last().NomeDaFazenda);

            var localizar = Campo<TextBox>(tela, "tbLocalizar");
            // Setting the text filters at once and ignores case: "santa" matches one farm, and no
            // totals row is left in the filtered list.
            localizar.Text = "santa";
            Assert.Equal(new[] { "Fazenda Santa Clara" }, linhas.Select(l => l.NomeDaFazenda));
            localizar.Text = "";
            // With the filter cleared, Down in the search box moves the selection from the first
            // row to the second.
            Chama(tela, "tbLocalizar_KeyDown", localizar, new KeyEventArgs(Keys.Down));
            Assert.Equal(linhas[1], selecionada);

            // Row index -1 marks a header click; column 1 sorts by company name, and the totals
            // row (IdFazenda 0) is left out of the order check.
            Chama(tela, "grid_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            var empresas = linhas.Where(l => l.IdFazenda != 0).Select(l => l.NomeDaEmpresa).ToList();
            Assert.Equal(empresas.OrderBy(e => e), empresas);

            // The farm is added only on the server; F5 on the form reloads it, and the totals row
            // stays last.
            dados.Fazendas.Add(new Servidor.Fazenda { Id = 40, Nome = "Fazenda Recente", IdEmpresa = 1, Ativa = true });
            Chama(tela, "view_KeyDown", tela, new KeyEventArgs(Keys.F5));
            Assert.Contains(linhas, l => l.NomeDaFazenda == "Fazenda Recente");
            Assert.Equal(0, linhas.Last().IdFazenda);
        }

        [Fact]
        public void IncluiEAlteraFazenda()
        {
            // Without preenche the editor is accepted empty, so its validation box is recorded;
            // the editor is still open after that and Responde cancels it.
            var mensagens = Responde(() => Clica(tela, "btIncluir_Click"));
            Assert.Equal("É necessário informar o nome!" + Environment.NewLine + "É necessário informar a empresa!", mensagens.Single());

            // Index 1 picks the second entry in each combo; the assertions show these are company
            // 2 and business unit 2.
            Responde(() => Clica(tela, "btIncluir_Click"), f =>
            {
                Campo<TextBox>(f, "tbNome").Text = "Fazenda Nova";
                Campo<ComboBox>(f, "cbEmpresa").SelectedIndex = 1;
                Campo<ComboBox>(f, "cbUnidade").SelectedIndex = 1;
            });
            // A new farm is placed just above the totals row and becomes the selected row.
            var nova = linhas[linhas.Count - 2];
            Assert.Equal(("Fazenda Nova", "Fazendas Reunidas Santa Clara S.A.", "Unidade Sul", "Sim"), (nova.NomeDaFazenda, nova.NomeDaEmpresa, nova.NomeDaUnidade, nova.Ativa));
            Assert.Equal(nova, selecionada);

            // F2 opens the selected farm for change; only the name is edited and the unit must be
            // kept.
            Responde(() => Chama(tela, "view_KeyDown", tela, new KeyEventArgs(Keys.F2)), f => Campo<TextBox>(f, "tbNome").Text = "Fazenda Renomeada");
            Assert.Equal(("Fazenda Renomeada", "Unidade Sul"), (selecionada.NomeDaFazenda, selecionada.NomeDaUnidade));
            var salva = dados.Fazendas.Single(f => f.Id == nova.IdFazenda);
            // The server record holds the renamed farm with the company and unit chosen when it
            // was created.
            Assert.Equal(("Fazenda Renomeada", 2, 2, true), (salva.Nome, salva.IdEmpresa, salva.IdUnidadeDeNegocio, salva.Ativa));
        }

        [Fact]
        public void IncluiFazendaDepoisDeUmaBuscaSemResultado()
        {
            // A search with no match empties the grid, totals row included.
            Campo<TextBox>(tela, "tbLocalizar").Text = "zzz";
            Assert.Empty(linhas);
            Responde(() => Clica(tela, "btIncluir_Click"), f =>
            {
                Campo<TextBox>(f, "tbNome").Text = "Fazenda Achada";
                Campo<ComboBox>(f, "cbEmpresa").SelectedIndex = 1;
            });
            // The new farm shows up even though it does not match the search text, and it is the
            // only row.
            Assert.Equal("Fazenda Achada", linhas.Single().NomeDaFazenda);
        }

        [Fact]
        public void ExcluiFazendaConfirmadaESemTalhoes()
        {
            seleciona("Fazenda Boa Vista");
            // The confirmation comes first; after Yes, the server refuses because the farm has
            // plots.
            var mensagens = Responde(() => Clica(tela, "btExcluir_Click"));
            Assert.Equal(new[] { "Confirma exclusão?", "A fazenda Fazenda Boa Vista tem talhões e não pode ser excluída." }, mensagens);
            Assert.Contains(linhas, l => l.NomeDaFazenda == "Fazenda Boa Vista");

            // A farm without plots is added on the server and the list is reloaded, so the delete
            // can succeed.
            dados.Fazendas.Add(new Servidor.Fazenda { Id = 50, Nome = "Fazenda Vazia", IdEmpresa = 1, Ativa = true });
            Clica(tela, "btAtualizar_Click");
            seleciona("Fazenda Vazia");
            Responde(() => Clica(tela, "btExcluir_Click"));
            Assert.DoesNotContain(linhas, l => l.IdFazenda == 50);
            Assert.DoesNotContain(dados.Fazendas, f => f.Id == 50);
            // The delete is recorded in the server history under the FAZENDA table.
            Assert.Contains(dados.Historico, h => h.Tabela == "FAZENDA" && h.Id == 50 && h.Operacao == "EXCLUSAO");
        }

        [Fact]
        public void DesativaEAtivaComAvisoQuandoJaEstaAssim()
        {
            seleciona("Fazenda Santa Clara");
            // The first click asks for confirmation; the second click on a farm that is already
            // inactive only shows a notice.
            var mensagens = Responde(() => { Clica(tela, "btDesativar_Click"); Clica(tela, "btDesativar_Click"); });
            Assert.Equal(new[] { "Deseja desativar a fazenda Fazenda Santa Clara?", "A fazenda selecionada já está inativa." }, mensagens);
            Assert.Equal("Não", selecionada.Ativa);
            Assert.False(dados.Fazendas.Single(f => f.Id == 2).Ativa);

            mensagens = Responde(() => { Clica(tela, "btReativar_Click"); Clica(tela, "btReativar_Click"); });
            Assert.Equal(new[] { "Reativar a fazenda Fazenda Santa Clara?", "A fazenda selecionada já está ativa." }, mensagens);
            Assert.Equal("Sim", selecionada.Ativa);
            Assert.True(dados.Fazendas.Single(f => f.Id == 2).Ativa);
        }

        [Fact]
        public void IncluiAlteraEExcluiTalhoesDaFazenda()
        {
            seleciona("Fazenda Santa Clara");
            // Captured inside the callback so that its private list of plots can be read after the
            // window closes.
            FTalhoes talhoes = null;
            // Responde answers the FTalhoes window and then the editor windows its handlers open:
            // a plot with IdTalhao 0 is being inserted, any other is being changed. The handlers
            // run inside the callback, so the same timer answers their nested windows.
            var mensagens = Responde(() => Clica(tela, "btVerTalhoes_Click"), f =>
            {
                if (f is FTalhoes t)
                {
                    talhoes = t;
                    // Insert plot A2, change the selected plot, then delete it; the only message
                    // box is the delete confirmation for A2.
                    Clica(t, "btIncluir_Click");
                    Clica(t, "btAlterar_Click");
                    Clica(t, "btExcluir_Click");
                }
                else if (((FEditaTalhao)f).Talhao.Talhao.IdTalhao == 0)
                {
                    Campo<TextBox>(f, "tbCodigo").Text = "A2";
                    Campo<TextBox>(f, "tbNome").Text = "Gleba Baixa";
                    // The decimal comma follows the pt-BR culture that Backend sets for every
                    // thread.
                    Campo<TextBox>(f, "tbAreaUtil").Text = "30,5";
                }
                else
                    Campo<TextBox>(f, "tbNome").Text = "Gleba Baixa Nova";
            });
            Assert.Equal("Confirma exclusão do talhão A2?", mensagens.Single());
            Assert.Equal(new[] { "A1" }, Campo<BindingList<EditaTalhaoDTO.TalhaoDTO>>(talhoes, "talhoes").Select(t => t.Codigo));
            Assert.Equal(new[] { "A1" }, dados.Talhoes.Where(t => t.IdFazenda == 2).Select(t => t.Codigo));
            // Each plot operation writes one history entry, in the order it ran.
            Assert.Equal(new[] { "INCLUSAO", "ALTERACAO", "EXCLUSAO" }, dados.Historico.Where(h => h.Tabela == "TALHAO").Select(h => h.Operacao));
        }

        [Fact]
        public void EditaTalhaoValidaERecusaCodigoRepetidoNaMesmaFazenda()
        {
            // TeorDeArgila 101 is outside the allowed 0 to 100 range, and code, name and area are
            // empty.
            var dto = new EditaTalhaoDTO { Talhao = new EditaTalhaoDTO.TalhaoDTO { IdFazenda = 1, TeorDeArgila = 101 } };
            using (var f = new FEditaTalhao(dto))
            {
                f.Show();
                var salvar = Campo<Button>(f, "btSalvar");
                Assert.Equal(string.Join(Environment.NewLine, "É necessário informar o código!", "É necessário informar o nome!",
                    "É necessário informar a área útil!", "O teor de argila deve estar entre 0 e 100%!"), Responde(salvar.PerformClick).Single());

                dto.Talhao.Codigo = "T01";
                dto.Talhao.Nome = "Outro";
                dto.Talhao.AreaUtil = 5;
                dto.Talhao.TeorDeArgila = 100;
                // Farm 1 already has a plot with code T01, so the save is refused.
                Assert.Equal("O código T01 já é usado por outro talhão desta fazenda.", Responde(salvar.PerformClick).Single());
                // A refused save leaves DialogResult at None, so the window stays open.
                Assert.Equal(DialogResult.None, f.DialogResult);

                // Farm 2 has no T01, so the same code is accepted there and the window closes with
                // OK.
                dto.Talhao.IdFazenda = 2;
                Assert.Empty(Responde(salvar.PerformClick));
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Contains(dados.Talhoes, t => t.IdTalhao == dto.Talhao.IdTalhao && t.IdFazenda == 2 && t.Codigo == "T01");
            }
        }

        [Fact]
        public void ExportaParaExcelEPdf()
        {
            // One second earlier than now, so files written within the same second of file-time
            // resolution still count.
            var antes = DateTime.Now.AddSeconds(-1);
            Responde(() => { Clica(tela, "mnExportarParaExcel_Click"); Clica(tela, "mnExportarParaPdf_Click"); });
            // Exports go to the temp folder under a fixed name prefix, and only files written
            // during this test are kept.
            var arquivos = Directory.GetFiles(Path.GetTempPath(), "023 - Fazendas_*").Where(a => File.GetLastWriteTime(a) >= antes).ToList();
            // The files are deleted before the assertion, so a failure does not leave them behind.
            arquivos.ForEach(File.Delete);
            Assert.Equal(new[] { ".pdf", ".xlsx" }, arquivos.Select(Path.GetExtension).OrderBy(e => e));
        }
    }
}
