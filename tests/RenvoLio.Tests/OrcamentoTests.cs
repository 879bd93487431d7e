/*
 * Drives the agricultural budget and input-demand screens end to end against a shared backend
 * fixture, checking that variable-cost edits are recalculated, saved and turned into demand, and
 * that the demand view models filter, sort, search and total correctly. Every test reads and
 * changes the same fixture data, so a test that alters it must restore it before asserting.
 * VistaDeTeste stands in for the user and answers each selection the view models ask for.
 */
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using RenvoLio.ViewModels;
using WebserviceClients.Rest;
using WebserviceClients.Services;
using Xunit;

namespace RenvoLio.Tests
{
    public class OrcamentoTests : IClassFixture<Backend>
    {
        private readonly Backend backend;

        public OrcamentoTests(Backend backend)
        {
            this.backend = backend;
            // xUnit builds a new instance for each test, so every test starts with agricultural
            // year 1 and safra "SAFRA" set as preferences.
            Login.SetPreferencia("ID_ANO_AGRICOLA", 1);
            Login.SetPreferencia("SAFRA", "SAFRA");
        }

        [Fact]
        public void OrcamentoRecalculaOsCustosSalvaEOCoeficienteViraDemanda()
        {
            // Loads the costs for year 1, "SAFRA" and account 5; the form then works on these
            // rows.
            var custos = RestClient.Post<CustosVariaveisDTO>("PlanejamentoAgricolaAPI/OrcamentosAgricolas/ConsultaCustosVariaveis",
                new { idAnoAgricola = 1, safra = "SAFRA", idContaContabil = 5 });
            using (var form = new FCustosVariaveis(custos))
            {
                form.Show();
                var soja = form.Itens[0];
                Assert.Equal("T01 - Talhão da Sede", soja.NomeDoTalhao);
                // Setting the first coefficient makes the row recalculate: 150 × 3.2 + 100 × 2.1 =
                // 480 + 210 = 690 for the crop cost, and 690 × 120.5 = 83145 for the total cost.
                soja.Coeficiente01 = 100;
                Assert.Equal(150 * 3.2m + 100 * 2.1m, soja.CustoDaLavoura);
                Assert.Equal(690 * 120.5m, soja.CustoTotal);
                // The last row is the summary; its costs add up the rows, e.g. 690 + 630 and 83145
                // + 50400.
                var sumario = form.Itens.Last();
                Assert.Equal(400m, sumario.Coeficiente01);
                Assert.Equal(690m + 630m, sumario.CustoDaLavoura);
                Assert.Equal(83145m + 50400m, sumario.CustoTotal);
                // Saving goes through the form's own "Salvar" button, so the save runs exactly as
                // a user click would.
                form.Controls.OfType<Button>().Single(b => b.Text == "Salvar").PerformClick();
            }
            // The edited coefficient must reach the backend data with crop 1, stock item 4 and
            // value 100, and the save must write a history entry for the COEFICIENTES table.
            Assert.Contains(backend.Servico.Dados.Coeficientes, k => k.IdLavoura == 1 && k.IdItemDeEstoque == 4 && k.Valor == 100);
            Assert.Equal(1, backend.Servico.Dados.Historico.Single(h => h.Tabela == "COEFICIENTES").Id);

            var demanda = new DemandaDeInsumosViewModel(new VistaDeTeste());
            // A fresh demand view model sees the saved coefficient as a quantity: 100 × 120.5.
            Assert.Contains(demanda.Detalhes, d => d.NomeDoItemDeEstoque == "Superfosfato simples" && d.NomeDaCultura == "Soja" && d.Quantidade == 100 * 120.5m);
        }

        [Fact]
        public void DemandaDeInsumosPorEmpresaFazendaECulturaComBusca()
        {
            // The first safra pick answers "SAFRINHA"; the test then switches back to "SAFRA" so
            // the later checks use the main data.
            var vista = new VistaDeTeste { EscolheItem = l => l.First(i => i.Caption == "SAFRINHA") };
            var vm = new DemandaDeInsumosViewModel(vista);
            vm.SelecionaSafra();
            Assert.Equal("SAFRINHA", vm.Safra);
            vista.EscolheItem = l => l.First(i => i.Caption == "SAFRA");
            vm.SelecionaSafra();
            vista.EscolheItens = l => l.Where(i => i.Caption == "Milho").Select(i => i.Id).ToList();
            vm.SelecionaCulturas();
            Assert.Equal("Milho", vm.NomesDasCulturas);

            var semente = vm.Detalhes.Single(d => d.NomeDoItemDeEstoque == "Semente de milho");
            Assert.Equal("Agropecuária Boa Vista Ltda/Fazenda Boa Vista/Milho", semente.NomeDaEmpresa + "/" + semente.NomeDaFazenda + "/" + semente.NomeDaCultura);
            // Seed row: quantity 20 × 80 = 1600 over 80 of area gives a dose of 20, and 1600 × 25
            // gives 40000.
            Assert.Equal((20 * 80m, 80m, 20m, 25m, 40000m), (semente.Quantidade, semente.Area, semente.DoseMedia, semente.PrecoUnitario, semente.CustoTotal));
            Assert.Equal(new[] { "Milho" }, vm.Detalhes.Take(vm.Detalhes.Count - 1).Select(d => d.NomeDaCultura).Distinct());
            Assert.IsType<DemandaDeInsumosViewModel.Sumario>(vm.Detalhes.Last());
            // The summary row, always last, carries the sum of every other row's total cost.
            Assert.Equal(vm.Detalhes.Take(vm.Detalhes.Count - 1).Sum(d => d.CustoTotal), vm.Detalhes.Last().CustoTotal);

            // A partial, lower-case search text still matches "Glifosato", leaving that row plus
            // the summary, whose total equals the single row's.
            vm.TextoBusca = "glifo";
            Assert.Equal("Glifosato", vm.Detalhes[0].NomeDoItemDeEstoque);
            Assert.Equal((2, vm.Detalhes[0].CustoTotal), (vm.Detalhes.Count, vm.Detalhes.Last().CustoTotal));
            // Clearing the search must restore the full list with exactly one summary row, still
            // at the end.
            vm.TextoBusca = "";
            Assert.Single(vm.Detalhes.OfType<DemandaDeInsumosViewModel.Sumario>());
            Assert.IsType<DemandaDeInsumosViewModel.Sumario>(vm.Detalhes.Last());
        }

        [Fact]
        public void DemandaConsolidadaSomaOInsumoDeTodasAsLavouras()
        {
            var vm = new DemandaConsolidadaDeInsumosViewModel(new VistaDeTeste());

            var glifosato = vm.Detalhes.Single(d => d.NomeDoItemDeEstoque == "Glifosato");
            // Consolidation adds the item over both crops: 2.5 × 120.5 + 3 × 80 = 541.25 over
            // 120.5 + 80 = 200.5 of area, a dose of 2.6995 at four decimal places.
            Assert.Equal(2.5m * 120.5m + 3m * 80m, glifosato.Quantidade);
            Assert.Equal(200.5m, glifosato.Area);
            Assert.Equal(2.6995m, glifosato.DoseMedia);
            Assert.Equal(28.9m, glifosato.PrecoUnitario);
            Assert.IsType<DemandaConsolidadaDeInsumosViewModel.Sumario>(vm.Detalhes.Last());
            vm.TextoBusca = "glifo";
            Assert.Equal((2, glifosato.CustoTotal), (vm.Detalhes.Count, vm.Detalhes.Last().CustoTotal));
        }

        [Fact]
        public void DemandaNaoContaLavourasInativas()
        {
            // Crop 2 is made inactive only while the view model loads and is reactivated before
            // the assertion, so a failing check can't leave the shared fixture changed for other
            // tests.
            PlanejamentoAgricola.AlteraSituacaoDeLavouras(Login.SessionId, new[] { 2 }, false);
            var vm = new DemandaConsolidadaDeInsumosViewModel(new VistaDeTeste());
            PlanejamentoAgricola.AlteraSituacaoDeLavouras(Login.SessionId, new[] { 2 }, true);
            Assert.Equal(2.5m * 120.5m, vm.Detalhes.Single(d => d.NomeDoItemDeEstoque == "Glifosato").Quantidade);
        }

        [Fact]
        public void OrdenaDeixaOsTotaisPorUltimo()
        {
            var demanda = new DemandaDeInsumosViewModel(new VistaDeTeste());
            // Sorting by cost must order the item rows descending and keep the summary out of the
            // sort, in last place.
            demanda.Ordena("CustoTotal");
            var custos = demanda.Detalhes.Take(demanda.Detalhes.Count - 1).Select(d => d.CustoTotal).ToList();
            Assert.Equal(custos.OrderByDescending(c => c), custos);
            Assert.IsType<DemandaDeInsumosViewModel.Sumario>(demanda.Detalhes.Last());

            var consolidada = new DemandaConsolidadaDeInsumosViewModel(new VistaDeTeste());
            consolidada.Ordena("NomeDoItemDeEstoque");
            Assert.Equal("Cloreto de potássio", consolidada.Detalhes.First().NomeDoItemDeEstoque);
            Assert.IsType<DemandaConsolidadaDeInsumosViewModel.Sumario>(consolidada.Detalhes.Last());
        }

        [Fact]
        public void DoseMediaEPrecoUnitarioSemAreaOuQuantidadeSaoZero()
        {
            var item = new ItemDeEstoqueDTO();
            // With no area the dose is 0 instead of a division by zero, while the price is 5 / 10
            // = 0.5; with no quantity, the consolidated price is 0.
            var demanda = new DemandaDeInsumosViewModel.Detalhe(new DemandaDeInsumoDTO { Quantidade = 10, CustoTotal = 5 }, null, null, null, item);
            Assert.Equal((0m, 0.5m), (demanda.DoseMedia, demanda.PrecoUnitario));
            var consolidada = new DemandaConsolidadaDeInsumosViewModel.Detalhe(new DemandaConsolidadaDeInsumoDTO { Area = 4, CustoTotal = 5 }, item);
            Assert.Equal((0m, 0m), (consolidada.DoseMedia, consolidada.PrecoUnitario));
        }

        [Fact]
        public void FiltroFicaDepoisDeAtualizarESaiAoMudarASafra()
        {
            // The auto-filter answer marks only the "Sementes" option as selected.
            var vista = new VistaDeTeste { EscolheOpcoes = o => o.ForEach(i => i.Selected = i.Caption == "Sementes") };
            var vm = new DemandaConsolidadaDeInsumosViewModel(vista);
            vm.Filtra("NomeDoGrupoDeEstoque");
            // Refreshing after filtering must keep the filter, leaving only the two seed items
            // plus their summary.
            vm.AtualizaView();

            Assert.True(vm.FiltroAtivado("NomeDoGrupoDeEstoque"));
            var linhas = vm.Detalhes.Take(vm.Detalhes.Count - 1).ToList();
            Assert.Equal(new[] { "Semente de milho", "Semente de soja" }, linhas.Select(d => d.NomeDoItemDeEstoque));
            Assert.Equal(linhas.Sum(d => d.CustoTotal), vm.Detalhes.Last().CustoTotal);

            // Picking a safra again clears the group filter.
            vm.SelecionaSafra();
            Assert.False(vm.FiltroAtivado("NomeDoGrupoDeEstoque"));
        }

        [Fact]
        public void GradeLeAsColunasDoDetalheMesmoQuandoOSumarioVeioPrimeiro()
        {
            // Choosing no company leaves "<Selecione>" and only the summary row, so the grid is
            // first bound with the summary as its first row.
            var vista = new VistaDeTeste { EscolheItens = l => l.Take(0).Select(i => i.Id).ToList() };
            var vm = new DemandaDeInsumosViewModel(vista);
            vm.SelecionaEmpresas();
            Assert.Equal("<Selecione>", vm.NomesDasEmpresas);
            Assert.Single(vm.Detalhes);
            using (var form = new Form())
            {
                var grid = new DataGridView { AutoGenerateColumns = false, Dock = DockStyle.Fill };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NomeDaCultura" });
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CustoTotal" });
                grid.DataSource = vm.Detalhes;
                form.Controls.Add(grid);
                form.Show();
                // Choosing all companies puts a detail row first; the grid cells must then show
                // that row's culture and cost.
                vista.EscolheItens = l => l.Select(i => i.Id).ToList();
                vm.SelecionaEmpresas();
                Assert.Equal(vm.Detalhes[0].NomeDaCultura, grid.Rows[0].Cells[0].Value);
                Assert.Equal(vm.Detalhes[0].CustoTotal, grid.Rows[0].Cells[1].Value);
            }
        }
    }
}
