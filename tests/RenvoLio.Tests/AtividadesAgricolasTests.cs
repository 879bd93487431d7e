/*
 * Drives the agricultural activities screen and its form manager against the test backend, whose
 * Servidor.Dados store is read directly to check what a save wrote. xUnit builds a new instance
 * for each fact, so each test gets its own form, shown in the constructor and disposed in Dispose,
 * while the Backend fixture and its data are shared by all tests in the class. Tests that call
 * carrega work on a separate manager that loads its own filter, without the form. Rows are
 * compared as short strings built by linhas. Tests that change data or preferences put them back,
 * so the other tests still see the seeded state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Facilities.classes;
using Infra.Type;
using Xunit;
using static RenvoLio.Tests.Janelas;
using static DataTransfer.DTO.AtividadesAgricolasDTO;

namespace RenvoLio.Tests
{
    public class AtividadesAgricolasTests : IClassFixture<Backend>, IDisposable
    {
        /// <summary>
        /// Shared start of the refusal messages. Each expected text is this prefix plus its own
        /// ending, such as "atividades." or "seleções contíguas.".
        /// </summary>
        private const string so = "Esta operação só pode ser realizada com ";
        private readonly Servidor.Dados dados;
        private readonly FAtividadesAgricolas tela = new FAtividadesAgricolas();

        public AtividadesAgricolasTests(Backend backend)
        {
            dados = backend.Servico.Dados;
            tela.Show();
            // Processes the pending window messages so the form has finished showing before a test
            // reads manager or grid.
            Application.DoEvents();
        }

        public void Dispose() => tela.Dispose();

        private AtividadesAgricolasFormManager manager => Campo<AtividadesAgricolasFormManager>(tela, "manager");

        private DataGridView grid => Campo<DataGridView>(tela, "grid");

        /// <summary>
        /// A planting row becomes "L" plus its id and ignores Nivel; an activity becomes one dash
        /// per level plus its description. For example, planting 1 gives "L1" and Dessecação at
        /// level 2 gives "--Dessecação".
        /// </summary>
        private static List<string> linhas(AtividadesAgricolasFormManager m)
            => m.Itens.Select(i => i.IsLavoura ? "L" + i.IdLavoura : new string('-', i.Nivel) + i.Descricao).ToList();

        /// <summary>
        /// Uses the item's index in manager.Itens as the grid row index, so it relies on the grid
        /// rows being in the same order as the items. A line that is not present gives IndexOf -1,
        /// and Rows[-1] throws. The selection is cleared first so that only this row is selected
        /// when a button handler reads it.
        /// </summary>
        private void seleciona(string linha)
        {
            grid.ClearSelection();
            grid.Rows[linhas(manager).IndexOf(linha)].Selected = true;
        }

        /// <summary>
        /// Always uses agricultural year 1. According to the assertions, company 1 with "SAFRA"
        /// holds plantings 1 and 2, and company 2 with "SAFRINHA" holds planting 3.
        /// </summary>
        private static AtividadesAgricolasFormManager carrega(int empresa, string safra)
        {
            var m = new AtividadesAgricolasFormManager();
            m.Load(new FiltroDTO { IdEmpresa = empresa, IdAnoAgricola = 1, Safra = safra });
            return m;
        }

        [Fact]
        public void CarregaAsLavourasDoFiltroComSuasAtividadesEUmDiaPorColuna()
        {
            // The test expects company 1 back even though 99 is passed.
            Assert.Equal(1, BusinessDelegate.InicializaFiltroAtividadesAgricolas(Login.IdUsuario, 99).IdEmpresa);
            var m = carrega(1, "SAFRA");
            // Each planting is followed by its activities depth first. Dessecação is the only
            // level-2 row and sits under Preparo do solo.
            Assert.Equal(new[] { "L1", "-Preparo do solo", "--Dessecação", "-Plantio", "-Colheita", "L2", "-Plantio" }, linhas(m));
            // Index 5 is planting 2. Its caption joins the farm, the plot code and name, and the
            // crop.
            Assert.Equal("Fazenda Boa Vista - T02 Talhão do Rio - Milho", m.Itens[5].Caption);
            // There is one date per day: 20 Sep 2025 to 20 Feb 2026 inclusive is 11 + 31 + 30 + 31
            // + 31 + 20 = 154 days.
            Assert.Equal((new DateTime(2025, 9, 20), new DateTime(2026, 2, 20), 154, 30), (m.Dto.Datas.First(), m.Dto.Datas.Last(), m.Dto.Datas.Count, m.Dto.DuracaoMaximaDeAtividade));
            // Planting 1 ends on the last date of the range, 20 Feb; its first activity ends on 21
            // Sep.
            Assert.Equal((new DateTime(2025, 9, 21), new DateTime(2026, 2, 20)), (m.Itens[1].DataTermino, m.Itens[0].DataTermino));
            // The first two day columns, 20 and 21 Sep, are marked for Preparo do solo, and the
            // third is not, which matches its end on 21 Sep.
            Assert.Equal(new[] { true, true, false }, m.Itens[1].Colunas.Take(3).Select(c => c.HasAtividade));
            // The grid has 3 fixed columns plus one column per date: 3 + 154 = 157.
            Assert.Equal(3 + 154, grid.Columns.Count);
        }

        [Fact]
        public void IncluiEAlteraAtividadeComRecursosProprios()
        {
            seleciona("-Preparo do solo");
            // Confirming the editor without filling it gives a single message holding both
            // validation errors, joined by the platform newline. The 7 rows show that nothing was
            // added.
            Assert.Equal("Preenchimento da atividade é obrigatório.\nA duração da atividade deve ser superior a 1.".Replace("\n", Environment.NewLine),
                Responde(() => Clica(tela, "btIncluir_Click")).Single());
            Assert.Equal(7, manager.Itens.Count);

            // Activity Gradagem runs from 22 Sep 10:00 to 24 Sep 8:00. Leaving the end field runs
            // its handler. The own-resources box is ticked, an operator is picked, fleet code
            // TR-02 is typed and the second asset lookup is run.
            Responde(() => Clica(tela, "btIncluir_Click"), f =>
            {
                if (!(f is FEditaAtividadeAgricola)) return;
                Campo<ComboBox>(f, "cbAtividade").Text = "Gradagem";
                DateTimePicker inicio = Campo<DateTimePicker>(f, "tbDataInicio"), termino = Campo<DateTimePicker>(f, "tbDataTermino");
                (inicio.Checked, termino.Checked, inicio.Value, termino.Value) = (true, true, new DateTime(2025, 9, 22, 10, 0, 0), new DateTime(2025, 9, 24, 8, 0, 0));
                Clica(f, "tbDataTermino_Leave");
                Campo<CheckBox>(f, "chkRecursosProprios").Checked = true;
                Clica(f, "btSelecionaOperador_Click");
                Campo<TextBox>(f, "tbCodigoDeFrota").Text = "TR-02";
                Clica(f, "tbCodigoDeFrota_Leave");
                Clica(f, "btLocalizarImobilizado2_Click");
            });
            var nova = manager.Itens[3];
            // The new row lands at index 3, after Dessecação, the last row under the selected
            // Preparo do solo. Its duration counts whole days, 22, 23 and 24 Sep, so 3, and its
            // end drops the hour. It stays INSERT because it is not saved yet.
            Assert.Equal(("Gradagem", State.INSERT, 3, new DateTime(2025, 9, 24)), (nova.Descricao, nova.State, nova.Duracao, nova.DataTermino));
            // The test expects these three names and codes after the operator pick, the fleet code
            // TR-02 and the second lookup.
            Assert.Equal(("João da Silva", "Trator Massey Ferguson 4292", "PL-01"), (nova.NomeDoOperador, nova.NomeDoItemDeImobilizado, nova.CodigoDeFrotaDoItemDeImobilizado2));
            // The parent Preparo do solo now ends on 24 Sep instead of 21 Sep, so it covers the
            // new child.
            Assert.Equal(new DateTime(2025, 9, 24), manager.Itens[1].DataTermino);

            Responde(() => Clica(tela, "btEditar_Click"), f => Campo<ComboBox>(f, "cbAtividade").Text = "Gradagem leve");
            // The row was never saved, so editing it leaves it in INSERT rather than moving it to
            // an update state.
            Assert.Equal(("Gradagem leve", State.INSERT), (manager.Itens[3].Caption, manager.Itens[3].State));
        }

        [Fact]
        public void ExcluiRecuaMoveExpandeCopiaColaELocaliza()
        {
            seleciona("L1");
            // Indenting is refused when the selection is a planting row.
            Assert.Equal(so + "atividades.", Responde(() => Clica(tela, "btAumentarRecuo_Click")).Single());

            // Indenting Colheita puts it under Plantio. Outdenting undoes that, and moving up then
            // places Colheita above Plantio.
            seleciona("-Colheita");
            Clica(tela, "btAumentarRecuo_Click");
            Assert.Equal("--Colheita", linhas(manager)[4]);
            Clica(tela, "btDiminuirRecuo_Click");
            Clica(tela, "btMoverParaCima_Click");
            Assert.Equal(new[] { "-Preparo do solo", "--Dessecação", "-Colheita", "-Plantio" }, linhas(manager).Skip(1).Take(4));

            // Collapsing leaves only the two planting rows. Expanding again restores the rows so
            // that the later seleciona calls can find them.
            Clica(tela, "btColapsar_Click");
            Assert.Equal(2, manager.Itens.Count);
            Clica(tela, "btExpandir_Click");

            seleciona("-Plantio");
            Clica(tela, "btCopiar_Click");
            seleciona("L2");
            Clica(tela, "btColar_Click");
            Assert.Equal(new[] { "L2", "-Plantio", "-Plantio" }, linhas(manager).Skip(5));
            // The pasted copy is appended after planting 2's own Plantio. It belongs to planting
            // 2, has id 0 because it is not saved yet, and has order 2, the second row in that
            // planting.
            Assert.Equal((2, 0, 2), (manager.Itens[7].IdLavoura, manager.Itens[7].IdAtividade, manager.Itens[7].Ordem));

            seleciona("-Preparo do solo");
            Assert.Equal("Deseja realmente excluir?", Responde(() => Clica(tela, "btExcluir_Click")).Single());
            // Deleting Preparo do solo also removes its child Dessecação.
            Assert.Equal(new[] { "L1", "-Colheita", "-Plantio", "L2" }, linhas(manager).Take(4));

            var localizar = Campo<TextBox>(tela, "tbLocalizar");
            localizar.Text = "colh";
            // Runs the timer handler directly, so the search is applied without waiting for the
            // timer. The search "colh" finds Colheita, so matching ignores case.
            Clica(tela, "timerLocalizar_Tick");
            Assert.Equal(new[] { "Colheita" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (ItemDTO)r.DataBoundItem).Where(i => !i.IsLavoura).Select(i => i.Descricao));
            grid.ClearSelection();
            // There is no assertion here: pressing Down in the search box with no grid row
            // selected only has to run without throwing.
            Chama(tela, "tbLocalizar_KeyDown", localizar, new KeyEventArgs(Keys.Down));

            // The changes above were never saved, so closing the form asks for confirmation.
            Assert.Equal("Existem alterações não salvas. Deseja continuar e perder estas alterações?", Responde(tela.Close).Single());
        }

        [Fact]
        public void LocalizarPeloGridIgnoraTeclasDeControleEDevolveOBinding()
        {
            var localizar = Campo<TextBox>(tela, "tbLocalizar");
            // Only "p" and "l" reach the search box. The control characters are skipped; the
            // backspace, for example, would otherwise have erased the "l".
            foreach (var tecla in "pl\b\r\u0013")
                Chama(tela, "grid_KeyPress", grid, new KeyPressEventArgs(tecla));
            Assert.Equal("pl", localizar.Text);
            Clica(tela, "timerLocalizar_Tick");
            // "pl" matches the Plantio row of each planting and none of the other activities.
            Assert.Equal(new[] { "Plantio", "Plantio" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (ItemDTO)r.DataBoundItem).Where(i => !i.IsLavoura).Select(i => i.Descricao));
            // After filtering, the grid's binding must be resumed.
            Assert.False(((CurrencyManager)tela.BindingContext[grid.DataSource]).IsBindingSuspended);
        }

        [Fact]
        public void SalvaFilhaNovaDeMaeNovaEDesfaz()
        {
            var m = carrega(2, "SAFRINHA");
            var lavoura = m.Dto.Itens.Single();
            // A new parent for planting 3, Subsolagem, gets a new child, Calagem. Both are unsaved
            // (INSERT), and the parent is moved above the existing Semeadura a lanço before
            // saving.
            var mae = new ItemDTO(lavoura) { Descricao = "Subsolagem", DataInicio = new DateTime(2026, 2, 20), DataTermino = new DateTime(2026, 2, 21), Duracao = 2, State = State.INSERT };
            m.Add(mae);
            m.Add(new ItemDTO(mae) { Descricao = "Calagem", DataInicio = new DateTime(2026, 2, 21), DataTermino = new DateTime(2026, 2, 21), Duracao = 1, State = State.INSERT });
            m.MoveParaCima(new List<ItemDTO> { mae });
            Assert.True(m.Save());

            m = carrega(2, "SAFRINHA");
            Assert.Equal(new[] { "L3", "-Subsolagem", "--Calagem", "-Semeadura a lanço" }, linhas(m));
            // After the reload, the child points at the id the save gave its new parent.
            Assert.Equal(m.Itens[1].IdAtividade, m.Itens[2].IdAtividadeMae);

            // Deleting without saving counts as a change. The reload that follows builds a new
            // manager, so the deletion is dropped and the saved rows come back.
            m.Delete(new List<ItemDTO> { m.Itens[1] });
            Assert.True(m.HasAlteracoes());
            m = carrega(2, "SAFRINHA");

            var ids = m.Itens.Skip(1).Take(2).Select(i => i.IdAtividade).ToList();
            // Deleting the parent also deletes its child. Both ids must be gone from the store
            // after the save, and the child's history must show its insertion followed by its
            // exclusion.
            m.Delete(new List<ItemDTO> { m.Itens[1] });
            Assert.True(m.Save());
            Assert.Equal(new[] { "L3", "-Semeadura a lanço" }, linhas(carrega(2, "SAFRINHA")));
            Assert.DoesNotContain(dados.Atividades, a => ids.Contains(a.IdAtividade));
            Assert.Equal(new[] { "INCLUSAO", "EXCLUSAO" }, dados.Historico.Where(h => h.Id == ids[1]).Select(h => h.Operacao));
        }

        [Fact]
        public void MoverESalvarGuardaAOrdemDoGrafico()
        {
            var m = carrega(1, "SAFRA");
            // Moves Preparo do solo, together with its child, below Plantio and saves. The second
            // move puts it back, so the shared data returns to the order the other tests expect.
            m.MoveParaBaixo(new List<ItemDTO> { m.Itens[1] });
            Assert.True(m.Save());
            m = carrega(1, "SAFRA");
            Assert.Equal(new[] { "L1", "-Plantio", "-Preparo do solo", "--Dessecação", "-Colheita" }, linhas(m).Take(5));
            m.MoveParaCima(new List<ItemDTO> { m.Itens[2] });
            Assert.True(m.Save());
            Assert.Equal(new[] { "L1", "-Preparo do solo", "--Dessecação", "-Plantio", "-Colheita" }, linhas(carrega(1, "SAFRA")).Take(5));
        }

        [Fact]
        public void FiltroEscolhidoRecarregaELembraAEmpresa()
        {
            try
            {
                Responde(() => Clica(tela, "btFiltro_Click"), f =>
                {
                    Campo<ComboBox>(f, "cbEmpresa").SelectedValue = 2;
                    Campo<ComboBox>(f, "cbSafra").SelectedItem = "SAFRINHA";
                });
                Assert.Equal(new[] { "L3", "-Semeadura a lanço" }, linhas(manager));
                Assert.Equal(2, BusinessDelegate.InicializaFiltroAtividadesAgricolas(Login.IdUsuario, Login.GetPreferenciaAsInt("ID_EMPRESA")).IdEmpresa);
            }
            finally
            {
                Login.SetPreferencia("ID_EMPRESA", null);
            }
        }

        [Fact]
        public void PreferenciasFixamOPeriodoDoGrafico()
        {
            try
            {
                // Builds an answer for the preferences dialog: the first day is 25 Sep and the
                // last day is the given day of September.
                Action<Form> periodo(int ultimo) => f =>
                {
                    DateTimePicker primeiro = Campo<DateTimePicker>(f, "tbPrimeiroDia"), ultimoDia = Campo<DateTimePicker>(f, "tbUltimoDia");
                    (primeiro.Value, ultimoDia.Value, primeiro.Checked, ultimoDia.Checked) = (new DateTime(2025, 9, 25), new DateTime(2025, 9, ultimo), true, true);
                };
                // A last day of 24 Sep, before the first day of 25 Sep, is refused. With 30 Sep,
                // the range is 25 to 30 Sep, 6 days, so the grid has 3 + 6 columns.
                Assert.Equal("O último dia deve ser igual ou posterior ao primeiro dia.", Responde(() => Clica(tela, "btPreferencias_Click"), periodo(24)).Single());
                Responde(() => Clica(tela, "btPreferencias_Click"), periodo(30));
                Assert.Equal((new DateTime(2025, 9, 25), 6, 3 + 6), (manager.Dto.Datas.First(), manager.Dto.Datas.Count, grid.Columns.Count));
            }
            finally
            {
                // Clears both dates so the other tests get the full 154-day range again.
                Login.SetPreferencia(BusinessDelegate.PrimeiroDiaDoGrafico, null);
                Login.SetPreferencia(BusinessDelegate.UltimoDiaDoGrafico, null);
            }
        }

        [Fact]
        public void CalculaDatasComFilhaQueSoTemTerminoAntesDosInicios()
        {
            var lavoura = new ItemDTO { IsLavoura = true };
            lavoura.Itens.Add(new ItemDTO(lavoura) { DataInicio = new DateTime(2025, 10, 10), DataTermino = new DateTime(2025, 10, 12) });
            // This child has only an end date, 5 Oct, which is earlier than the other child's
            // start of 10 Oct. The planting's start comes out as 5 Oct, and its end is the latest
            // end, 12 Oct.
            lavoura.Itens.Add(new ItemDTO(lavoura) { DataTermino = new DateTime(2025, 10, 5) });
            new AtividadesAgricolasFormManager().CalculaDatas(new List<ItemDTO> { lavoura });
            Assert.Equal((new DateTime(2025, 10, 5), new DateTime(2025, 10, 12)), (lavoura.DataInicio, lavoura.DataTermino));
        }

        [Fact]
        public void PodeRecusaLavourasNiveisMisturadosSelecoesSeparadasEColarSemNada()
        {
            var m = manager;
            // In the seeded order, rows 0 to 4 are L1, Preparo do solo (level 1), Dessecação
            // (level 2), Plantio and Colheita.
            List<ItemDTO> itens(params int[] linhas) => linhas.Select(i => m.Itens[i]).ToList();
            var pode = new List<bool>();
            // Runs six checks and expects only five messages, because moving up the first activity
            // of planting 1 is refused without a message. Setting the clipboard text replaces
            // whatever the clipboard held.
            var mensagens = Responde(() =>
            {
                pode.Add(m.PodeAumentarOuDiminuirRecuo(itens(1, 2)));
                pode.Add(m.PodeMover(itens(1, 4)));
                pode.Add(m.PodeCopiar(itens(1, 4)));
                pode.Add(m.PodeExcluir(itens(0)));
                Clipboard.SetText("nada");
                pode.Add(m.PodeColar(m.Itens[3]));
                pode.Add(m.PodeMoverParaCima(itens(1)));
            });
            Assert.DoesNotContain(true, pode);
            Assert.Equal(new[] { so + "atividades do mesmo nível.", so + "seleções contíguas.", so + "seleções contíguas.", so + "atividades.", "Não há nada a colar." }, mensagens);
            // Rows 1 and 3 are accepted for moving down, even though row 2 (Dessecação, the child
            // of row 1) lies between them.
            Assert.True(m.PodeMoverParaBaixo(itens(1, 3)));
        }
    }
}
