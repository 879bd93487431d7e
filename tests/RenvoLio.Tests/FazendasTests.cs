using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO;
using Xunit;

namespace RenvoLio.Tests
{
    public class FazendasTests : IClassFixture<Backend>, IDisposable
    {
        private readonly Servidor.Dados dados;
        private readonly FFazendas tela = new FFazendas();

        public FazendasTests(Backend backend)
        {
            dados = backend.Servico.Dados;
            tela.Show();
            Application.DoEvents();
        }

        public void Dispose() => tela.Dispose();

        private static object chama(object alvo, string metodo, params object[] args)
            => alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(alvo, args);

        private static void clica(object alvo, string metodo) => chama(alvo, metodo, null, EventArgs.Empty);

        private static T campo<T>(object alvo, string nome)
            => (T)alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alvo);

        /// <summary>
        /// Runs acao and answers each modal window it opens: preenche gets the window, then its
        /// accept button is clicked (a window still open after that is cancelled). Returns the
        /// message boxes' texts.
        /// </summary>
        private static List<string> responde(Action acao, Action<Form> preenche = null)
        {
            var mensagens = new List<string>();
            var vistas = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null || !vistas.Add(f)) return;
                    f.BeginInvoke((Action)(() =>
                    {
                        var texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                        if (texto != null) mensagens.Add(texto); else preenche?.Invoke(f);
                        (f.AcceptButton as Button)?.PerformClick();
                        if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                    }));
                };
                timer.Start();
                acao();
            }
            return mensagens;
        }

        private DataGridView grid => campo<DataGridView>(tela, "grid");

        private List<FazendasDTO.FazendaDTO> linhas => grid.Rows.Cast<DataGridViewRow>().Select(r => (FazendasDTO.FazendaDTO)r.DataBoundItem).ToList();

        private FazendasDTO.FazendaDTO selecionada => (FazendasDTO.FazendaDTO)grid.SelectedRows[0].DataBoundItem;

        private void seleciona(string nome)
        {
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => ((FazendasDTO.FazendaDTO)r.DataBoundItem).NomeDaFazenda == nome).Selected = true;
        }

        [Fact]
        public void ListaProcuraOrdenaEAtualiza()
        {
            Assert.Equal("Agropecuária Boa Vista Ltda", linhas.Single(l => l.NomeDaFazenda == "Fazenda Boa Vista").NomeDaEmpresa);
            Assert.Equal("Unidade Sul", linhas.Single(l => l.NomeDaFazenda == "Fazenda Santa Clara").NomeDaUnidade);
            Assert.Equal("Total: " + dados.Fazendas.Count + " fazenda(s)", linhas.Last().NomeDaFazenda);

            var localizar = campo<TextBox>(tela, "tbLocalizar");
            localizar.Text = "santa";
            Assert.Equal(new[] { "Fazenda Santa Clara" }, linhas.Select(l => l.NomeDaFazenda));
            localizar.Text = "";
            chama(tela, "tbLocalizar_KeyDown", localizar, new KeyEventArgs(Keys.Down));
            Assert.Equal(linhas[1], selecionada);

            chama(tela, "grid_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            var empresas = linhas.Where(l => l.IdFazenda != 0).Select(l => l.NomeDaEmpresa).ToList();
            Assert.Equal(empresas.OrderBy(e => e), empresas);

            dados.Fazendas.Add(new Servidor.Fazenda { Id = 40, Nome = "Fazenda Recente", IdEmpresa = 1, Ativa = true });
            chama(tela, "view_KeyDown", tela, new KeyEventArgs(Keys.F5));
            Assert.Contains(linhas, l => l.NomeDaFazenda == "Fazenda Recente");
            Assert.Equal(0, linhas.Last().IdFazenda);
        }

        [Fact]
        public void IncluiEAlteraFazenda()
        {
            var mensagens = responde(() => clica(tela, "btIncluir_Click"));
            Assert.Equal("É necessário informar o nome!" + Environment.NewLine + "É necessário informar a empresa!", mensagens.Single());

            responde(() => clica(tela, "btIncluir_Click"), f =>
            {
                campo<TextBox>(f, "tbNome").Text = "Fazenda Nova";
                campo<ComboBox>(f, "cbEmpresa").SelectedIndex = 1;
                campo<ComboBox>(f, "cbUnidade").SelectedIndex = 1;
            });
            var nova = linhas[linhas.Count - 2];
            Assert.Equal(("Fazenda Nova", "Fazendas Reunidas Santa Clara S.A.", "Unidade Sul", "Sim"), (nova.NomeDaFazenda, nova.NomeDaEmpresa, nova.NomeDaUnidade, nova.Ativa));
            Assert.Equal(nova, selecionada);

            responde(() => chama(tela, "view_KeyDown", tela, new KeyEventArgs(Keys.F2)), f => campo<TextBox>(f, "tbNome").Text = "Fazenda Renomeada");
            Assert.Equal(("Fazenda Renomeada", "Unidade Sul"), (selecionada.NomeDaFazenda, selecionada.NomeDaUnidade));
            var salva = dados.Fazendas.Single(f => f.Id == nova.IdFazenda);
            Assert.Equal(("Fazenda Renomeada", 2, 2, true), (salva.Nome, salva.IdEmpresa, salva.IdUnidadeDeNegocio, salva.Ativa));
        }

        [Fact]
        public void ExcluiFazendaConfirmadaESemTalhoes()
        {
            seleciona("Fazenda Boa Vista");
            var mensagens = responde(() => clica(tela, "btExcluir_Click"));
            Assert.Equal(new[] { "Confirma exclusão?", "A fazenda Fazenda Boa Vista tem talhões e não pode ser excluída." }, mensagens);
            Assert.Contains(linhas, l => l.NomeDaFazenda == "Fazenda Boa Vista");

            dados.Fazendas.Add(new Servidor.Fazenda { Id = 50, Nome = "Fazenda Vazia", IdEmpresa = 1, Ativa = true });
            clica(tela, "btAtualizar_Click");
            seleciona("Fazenda Vazia");
            responde(() => clica(tela, "btExcluir_Click"));
            Assert.DoesNotContain(linhas, l => l.IdFazenda == 50);
            Assert.DoesNotContain(dados.Fazendas, f => f.Id == 50);
            Assert.Contains(dados.Historico, h => h.Tabela == "FAZENDA" && h.Id == 50 && h.Operacao == "EXCLUSAO");
        }

        [Fact]
        public void DesativaEAtivaComAvisoQuandoJaEstaAssim()
        {
            seleciona("Fazenda Santa Clara");
            var mensagens = responde(() => { clica(tela, "btDesativar_Click"); clica(tela, "btDesativar_Click"); });
            Assert.Equal(new[] { "Deseja desativar a fazenda Fazenda Santa Clara?", "A fazenda selecionada já está inativa." }, mensagens);
            Assert.Equal("Não", selecionada.Ativa);
            Assert.False(dados.Fazendas.Single(f => f.Id == 2).Ativa);

            mensagens = responde(() => { clica(tela, "btReativar_Click"); clica(tela, "btReativar_Click"); });
            Assert.Equal(new[] { "Reativar a fazenda Fazenda Santa Clara?", "A fazenda selecionada já está ativa." }, mensagens);
            Assert.Equal("Sim", selecionada.Ativa);
            Assert.True(dados.Fazendas.Single(f => f.Id == 2).Ativa);
        }

        [Fact]
        public void IncluiAlteraEExcluiTalhoesDaFazenda()
        {
            seleciona("Fazenda Santa Clara");
            FTalhoes talhoes = null;
            var mensagens = responde(() => clica(tela, "btVerTalhoes_Click"), f =>
            {
                if (f is FTalhoes t)
                {
                    talhoes = t;
                    clica(t, "btIncluir_Click");
                    clica(t, "btAlterar_Click");
                    clica(t, "btExcluir_Click");
                }
                else if (((FEditaTalhao)f).Talhao.Talhao.IdTalhao == 0)
                {
                    campo<TextBox>(f, "tbCodigo").Text = "A2";
                    campo<TextBox>(f, "tbNome").Text = "Gleba Baixa";
                    campo<TextBox>(f, "tbAreaUtil").Text = "30,5";
                }
                else
                    campo<TextBox>(f, "tbNome").Text = "Gleba Baixa Nova";
            });
            Assert.Equal("Confirma exclusão do talhão A2?", mensagens.Single());
            Assert.Equal(new[] { "A1" }, campo<BindingList<EditaTalhaoDTO.TalhaoDTO>>(talhoes, "talhoes").Select(t => t.Codigo));
            Assert.Equal(new[] { "A1" }, dados.Talhoes.Where(t => t.IdFazenda == 2).Select(t => t.Codigo));
            Assert.Equal(new[] { "INCLUSAO", "ALTERACAO", "EXCLUSAO" }, dados.Historico.Where(h => h.Tabela == "TALHAO").Select(h => h.Operacao));
        }

        [Fact]
        public void EditaTalhaoValidaERecusaCodigoRepetidoNaMesmaFazenda()
        {
            var dto = new EditaTalhaoDTO { Talhao = new EditaTalhaoDTO.TalhaoDTO { IdFazenda = 1, TeorDeArgila = 101 } };
            using (var f = new FEditaTalhao(dto))
            {
                f.Show();
                var salvar = campo<Button>(f, "btSalvar");
                Assert.Equal(string.Join(Environment.NewLine, "É necessário informar o código!", "É necessário informar o nome!",
                    "É necessário informar a área útil!", "O teor de argila deve estar entre 0 e 100%!"), responde(salvar.PerformClick).Single());

                dto.Talhao.Codigo = "T01";
                dto.Talhao.Nome = "Outro";
                dto.Talhao.AreaUtil = 5;
                dto.Talhao.TeorDeArgila = 100;
                Assert.Equal("O código T01 já é usado por outro talhão desta fazenda.", responde(salvar.PerformClick).Single());
                Assert.Equal(DialogResult.None, f.DialogResult);

                dto.Talhao.IdFazenda = 2;
                Assert.Empty(responde(salvar.PerformClick));
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Contains(dados.Talhoes, t => t.IdTalhao == dto.Talhao.IdTalhao && t.IdFazenda == 2 && t.Codigo == "T01");
            }
        }

        [Fact]
        public void ExportaParaExcelEPdf()
        {
            var antes = DateTime.Now.AddSeconds(-1);
            responde(() => { clica(tela, "mnExportarParaExcel_Click"); clica(tela, "mnExportarParaPdf_Click"); });
            var arquivos = Directory.GetFiles(Path.GetTempPath(), "023 - Fazendas_*").Where(a => File.GetLastWriteTime(a) >= antes).ToList();
            arquivos.ForEach(File.Delete);
            Assert.Equal(new[] { ".pdf", ".xlsx" }, arquivos.Select(Path.GetExtension).OrderBy(e => e));
        }
    }
}
