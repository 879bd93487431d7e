/*
 * Tests the crop list and crop editor view models, and the crop and variety forms, against the
 * in-process backend that the Backend fixture starts for this class. VistaDeCulturas stands in for
 * the list view. It records the wait-cursor state and the crop whose varieties were asked for, and
 * it hands every edit request to the replaceable Edita delegate, so each test decides there what
 * the editor does. Tests read and change backend.Servico.Dados directly to set up or check server
 * state. That fixture is shared by every test in the class, so each test works with names and ids
 * it adds or looks up rather than with fixed counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using RenvoLio.Interfaces;
using RenvoLio.ViewModels;
using WebserviceClients.Rest;
using Xunit;

namespace RenvoLio.Tests
{
    public class VistaDeCulturas : VistaDeTeste, ICulturasView
    {
        /// <summary>
        /// Set by showWaitCursor and cleared by showDefaultCursor; a test that ends with this still
        /// true has found a path that left the wait cursor on.
        /// </summary>
        public bool CursorDeEspera { get; private set; }
        /// <summary>
        /// By default an edit returns false, so the list treats it as cancelled unless a test puts
        /// its own delegate here.
        /// </summary>
        public Func<CulturaDTO, bool, bool> Edita { get; set; } = (c, consulta) => false;
        /// <summary>
        /// Stays null until the list asks for a crop's varieties, then holds that crop's id.
        /// </summary>
        public int? Variedades { get; private set; }

        /// <summary>
        /// These members hide the base class's members of the same name; because this class lists
        /// ICulturasView again, calls made through the interface reach these versions.
        /// </summary>
        public new void showWaitCursor() => CursorDeEspera = true;
        public new void showDefaultCursor() => CursorDeEspera = false;
        public bool EditaCultura(CulturaDTO cultura, bool isModoConsulta) => Edita(cultura, isModoConsulta);
        public void ApresentaVariedades(int idCultura) => Variedades = idCultura;
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so vista and its recorded messages start fresh
    /// each time while the backend data carries over.
    /// </summary>
    public class CulturasTests : IClassFixture<Backend>
    {
        private readonly Backend backend;
        private readonly VistaDeCulturas vista = new VistaDeCulturas();

        public CulturasTests(Backend backend) => this.backend = backend;

        /// <summary>
        /// Searches the whole control tree of the form by name and casts the first match; it throws
        /// if no control has that name.
        /// </summary>
        private static T controle<T>(Control form, string nome) where T : Control => (T)form.Controls.Find(nome, true)[0];

        /// <summary>
        /// Crop names in the order the list view model currently shows them.
        /// </summary>
        private static List<string> nomes(CulturasViewModel vm) => vm.CulturasVM.Select(c => c.Nome).ToList();

        /// <summary>
        /// Adds a crop straight to the server's list, outside the API, with an id taken from the
        /// server's ProximoId for the CULTURAS key.
        /// </summary>
        private int acrescentaNoServidor(string nome)
        {
            int id = backend.Servico.ProximoId(backend.Servico.Dados.Culturas, c => c.Id, "CULTURAS");
            // The name, unit, specific weight and Comercial = 1 fill every field the editor
            // requires, so a crop added here looks the same as one saved through the editor.
            backend.Servico.Dados.Culturas.Add(new CulturaDTO { Id = id, Nome = nome, Ativo = true, Comercial = 1, IdUnidadeDeMedida = 1, PesoEspecifico = 700 });
            return id;
        }

        [Fact]
        public void ListaOrdenaEAtualiza()
        {
            // The constructor loads the list already sorted ascending by name, and only crops
            // linked to a CMV account get a description.
            var vm = new CulturasViewModel(vista);
            Assert.Equal(nomes(vm).OrderBy(n => n), nomes(vm));
            Assert.Equal("4.1.01.001 - CMV de grãos", vm.CulturasVM.First(c => c.Nome == "Soja").DescricaoDaContaDeCmv);
            Assert.Null(vm.CulturasVM.First(c => c.Nome == "Milheto").DescricaoDaContaDeCmv);

            // Ordena on the column the list is already sorted by reverses the order to descending.
            vm.Ordena("Nome");
            Assert.Equal(nomes(vm).OrderByDescending(n => n), nomes(vm));

            // The crop is added on the server after the list has loaded, so only the reload can
            // bring it in; it is expected in the first row.
            acrescentaNoServidor("Aveia");
            vm.Atualiza();
            Assert.Equal("Aveia", vm.CulturasVM[0].Nome);
        }

        [Fact]
        public void IncluiAlteraEConsultaPeloEditorERegistraOHistorico()
        {
            var vm = new CulturasViewModel(vista);
            // Picks the CMV account by its caption from whatever list the editor offers when
            // SelecionaContaDeCmv asks the view to choose.
            vista.EscolheItem = l => l.First(i => i.Caption == "4.1.01.001 - CMV de grãos");
            // Runs the real editor on the DTO the list passes in. Returning c.Id != 0 reports
            // success only if Salva gave the new crop an id.
            vista.Edita = (c, consulta) =>
            {
                var editor = new CulturaViewModel(vista, c, consulta) { Nome = "Trigo", IdUnidadeDeMedida = 3, PesoEspecifico = 780 };
                editor.SelecionaContaDeCmv();
                editor.Salva();
                return c.Id != 0;
            };
            vm.IncluiCultura();
            var trigo = vm.CulturasVM.Single(c => c.Nome == "Trigo");
            Assert.Equal("4.1.01.001 - CMV de grãos", trigo.DescricaoDaContaDeCmv);
            // The stored IdContaCmv is the id of the account chosen by caption above, which shows
            // that the choice reached the server and not only the row's description.
            Assert.Equal(3, backend.Servico.Dados.Culturas.Single(c => c.Id == trigo.IdCultura).IdContaCmv);

            vista.Edita = (c, consulta) =>
            {
                var editor = new CulturaViewModel(vista, c, consulta) { Nome = "Trigo BR" };
                Assert.Equal("4.1.01.001 - CMV de grãos", editor.DescricaoDaContaDeCmv);
                editor.RemoveContaDeCmv();
                editor.Salva();
                return true;
            };
            // The list works by row index, so IndexOf turns the row object into its current
            // position.
            vm.AlteraCultura(vm.CulturasVM.IndexOf(trigo));
            // The same row object is checked, so the edit updates the existing row in place rather
            // than replacing it.
            Assert.Equal("Trigo BR", trigo.Nome);
            Assert.Null(trigo.DescricaoDaContaDeCmv);
            Assert.Null(backend.Servico.Dados.Culturas.Single(c => c.Id == trigo.IdCultura).IdContaCmv);

            // ConsultaLog passes the view a "table/id" key for the history window.
            vm.ConsultaLog(vm.CulturasVM.IndexOf(trigo));
            Assert.Equal("CULTURAS/" + trigo.IdCultura, vista.Historico);
            // The server keeps one history entry per save, in order: the insert first, then the
            // change.
            var historico = RestClient.Post<List<HistoricoDTO>>("Historico/Consulta", new { tabela = "CULTURAS", id = trigo.IdCultura });
            Assert.Equal(new[] { "INCLUSAO", "ALTERACAO" }, historico.Select(h => h.Operacao));

            bool? emConsulta = null;
            // Records the consulta flag the list passes to the editor and returns it as the edit
            // result.
            vista.Edita = (c, consulta) => (emConsulta = consulta).Value;
            vm.ConsultaCultura(vm.CulturasVM.IndexOf(trigo));
            Assert.True(emConsulta);
            // The whole insert, change and read-only flow must finish without showing any message
            // box.
            Assert.Empty(vista.Mensagens);
        }

        [Fact]
        public void EditorEmConsultaDesabilitaEntradasEMostraFechar()
        {
            // Crop 1 is fetched through the service client and opened read-only, which is the
            // second constructor argument.
            var soja = WebserviceClients.Services.PlanejamentoAgricola.ConsultaCultura(Login.SessionId, 1);
            using (var view = new CulturaView(soja, true))
            {
                // Showing the form creates its controls and runs its binding, so the texts and
                // states below are filled in.
                view.Show();
                Assert.Equal("Fechar", controle<Button>(view, "btCancelar").Text);
                Assert.False(controle<Button>(view, "btSalvar").Visible);
                Assert.True(controle<TextBox>(view, "tbNome").ReadOnly);
                Assert.False(controle<ComboBox>(view, "cbUnidadeDeMedida").Enabled);
                Assert.Equal("kg", controle<ComboBox>(view, "cbUnidadeDeMedida").Text);
                // The revenue account text is built from the account's code and name, like the CMV
                // description in the list.
                Assert.Equal("3.1.01.001 - Receita de venda de grãos", controle<TextBox>(view, "tbContaDeReceita").Text);
            }
        }

        [Fact]
        public void SalvaExigeNomeUnidadePesoEUmTipo()
        {
            // A new DTO with every required field empty, to trigger every validation rule at once.
            var cultura = new CulturaDTO { Ativo = true };
            var editor = new CulturaViewModel(vista, cultura, false);
            int antes = backend.Servico.Dados.Culturas.Count;
            editor.Salva();
            // All four problems come in a single message box, one per line, and the server list is
            // left unchanged.
            Assert.Equal(new[] { "Nome não informado!", "Unidade de medida não informada!", "Peso específico não informado!",
                "Informe ao menos um tipo (comercial ou cobertura)!" }, vista.Mensagens.Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            Assert.Equal(antes, backend.Servico.Dados.Culturas.Count);

            editor.Nome = "Centeio";
            editor.IdUnidadeDeMedida = 1;
            editor.PesoEspecifico = 700;
            // Cobertura alone is enough to meet the rule that at least one type is set.
            editor.IsCobertura = true;
            editor.Salva();
            // Still only the message from the first attempt, so the second save passed validation.
            Assert.Single(vista.Mensagens);
            // Salva writes the new id back into the DTO it was given, which is what lets this
            // lookup find the crop.
            Assert.Equal(1, backend.Servico.Dados.Culturas.Single(c => c.Id == cultura.Id && c.Nome == "Centeio").Cobertura);
        }

        [Fact]
        public void ExcluiComConfirmacaoARelinhaCertaDepoisDeOrdenar()
        {
            // Two crops with no varieties or plantings are added so that deleting them is allowed.
            int idCevada = acrescentaNoServidor("Cevada");
            acrescentaNoServidor("Sorgo");
            var vm = new CulturasViewModel(vista);

            int antes = backend.Servico.Dados.Culturas.Count;
            // The view double answers the delete confirmation with No, so nothing is removed.
            vista.Resposta = false;
            vm.ExcluiCultura(0);
            Assert.Equal(antes, backend.Servico.Dados.Culturas.Count);

            vista.Resposta = true;
            // After sorting descending, row positions no longer match the order in which the crops
            // loaded; the delete must remove the crop shown at the given index.
            vm.Ordena("Nome");
            vm.ExcluiCultura(nomes(vm).IndexOf("Cevada"));
            Assert.DoesNotContain(backend.Servico.Dados.Culturas, c => c.Id == idCevada);
            Assert.DoesNotContain("Cevada", nomes(vm));
            // Reads the private culturas field by reflection to check that the backing list lost
            // the same crop as the displayed rows.
            var culturas = (CulturasDTO)typeof(CulturasViewModel).GetField("culturas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vm);
            Assert.Equal(nomes(vm).OrderBy(n => n), culturas.Itens.Select(i => i.Nome).OrderBy(n => n));

            // Soja has varieties or plantings, so the server refuses the delete and the row stays.
            vm.ExcluiCultura(nomes(vm).IndexOf("Soja"));
            Assert.Equal("A cultura tem variedades ou lavouras e não pode ser excluída!", vista.Mensagens.Single());
            Assert.Contains("Soja", nomes(vm));
        }

        [Fact]
        public void CulturaNovaNaoTomaOIdDeUmaExcluida()
        {
            // A crop is added and then deleted so that its id is the highest one used.
            int id = acrescentaNoServidor("Painço");
            var vm = new CulturasViewModel(vista);
            vm.ExcluiCultura(nomes(vm).IndexOf("Painço"));
            var nova = new CulturaDTO { Ativo = true };
            new CulturaViewModel(vista, nova, false) { Nome = "Aveia preta", IdUnidadeDeMedida = 1, PesoEspecifico = 700, IsCobertura = true }.Salva();
            // The new crop gets the next id after the deleted one rather than reusing it.
            Assert.Equal(id + 1, nova.Id);
        }

        [Fact]
        public void CulturaQueSumiuDoServidorAvisaEDevolveOCursor()
        {
            // The crop is removed on the server after the list has loaded, so the row points at a
            // crop that no longer exists.
            int id = acrescentaNoServidor("Fava");
            var vm = new CulturasViewModel(vista);
            backend.Servico.Dados.Culturas.RemoveAll(c => c.Id == id);
            vm.AlteraCultura(nomes(vm).IndexOf("Fava"));
            // The wait cursor is set back to default even though the edit failed.
            Assert.False(vista.CursorDeEspera);
            vm.ConsultaCultura(nomes(vm).IndexOf("Fava"));
            Assert.False(vista.CursorDeEspera);
            Assert.Equal(new[] { "Cultura não encontrada!", "Cultura não encontrada!" }, vista.Mensagens);
        }

        [Fact]
        public void SemDireitosNaoIncluiAlteraNemExclui()
        {
            // The view model is built while logged in as admin; the flags below must follow
            // whoever is logged in at the time of the call.
            var vm = new CulturasViewModel(vista);
            int antes = vm.CulturasVM.Count;
            bool editou = false;
            vista.Edita = (c, consulta) => editou = true;
            try
            {
                // Switches the shared session to a user without rights.
                Login.Entra("consulta");
                Assert.False(vm.IsInclusaoHabilitada || vm.IsAlteracaoHabilitada || vm.IsExclusaoHabilitada);
                vm.IncluiCultura();
                vm.AlteraCultura(0);
                vm.ExcluiCultura(0);
            }
            finally
            {
                // The login is shared by later tests, so admin is restored even when an assertion
                // fails.
                Login.Entra("admin");
            }
            Assert.False(editou);
            Assert.Equal(antes, vm.CulturasVM.Count);
        }

        [Fact]
        public void VariedadesTrocaDeCulturaIncluiDesativaEExclui()
        {
            var vm = new CulturasViewModel(vista);
            // ConsultaVariedades passes the view the crop id of the chosen row.
            vm.ConsultaVariedades(nomes(vm).IndexOf("Soja"));
            Assert.Equal(1, vista.Variedades);

            // Clearing the local crop cache makes FVariedades fetch crops from the server again.
            CacheLocal.Culturas = null;
            using (var form = new FVariedades(1))
            {
                form.Show();
                var grid = controle<DataGridView>(form, "grid");
                Assert.Equal(new[] { "BRS 1010", "TMG 7062" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((VariedadeDTO)r.DataBoundItem).Nome));
                // Setting IdCultura on the open form reloads the grid with the varieties of that
                // crop.
                form.IdCultura = 2;
                Assert.Equal("AG 8088", ((VariedadeDTO)grid.Rows[0].DataBoundItem).Nome);

                var toolBar = controle<ToolStrip>(form, "toolBar");
                // The server's TimeStamp is read before inactivating, so the check below proves
                // the server stored the change.
                long antes = backend.Servico.Dados.Variedades.Single(v => v.Id == 3).TimeStamp;
                toolBar.Items["btInativar"].PerformClick();
                Assert.Equal("Não", ((VariedadeDTO)grid.Rows[0].DataBoundItem).IsAtivaString);
                Assert.NotEqual(antes, backend.Servico.Dados.Variedades.Single(v => v.Id == 3).TimeStamp);
            }

            var nova = new VariedadeDTO { IdCultura = 2, Nome = "DKB 390", Ciclo = 130, Ativo = true };
            using (var editor = new FEditaVariedade(nova))
            {
                editor.Show();
                // Clicking Salvar in the variety editor saves through the API and writes the new
                // id back into the DTO.
                controle<Button>(editor, "btSalvar").PerformClick();
            }
            Assert.NotEqual(0, nova.Id);
            // The server fills NomeDaCultura from the variety's IdCultura.
            Assert.Equal("Milho", RestClient.Get<VariedadeDTO>("PlanejamentoAgricolaAPI/Variedades/Variedade", nova.Id).NomeDaCultura);

            // Deleting the new variety leaves AG 8088 as the only variety of crop 2.
            RestClient.Post("PlanejamentoAgricolaAPI/Variedades/Exclui", nova.Id);
            Assert.Equal(new[] { "AG 8088" }, RestClient.Get<List<VariedadeDTO>>("PlanejamentoAgricolaAPI/Variedades/VariedadesDaCultura", 2).Select(v => v.Nome));
            // Variety 3 is used in plantings, so the server refuses the delete, and RestClient
            // raises an Exception carrying the server's message.
            var erro = Assert.Throws<Exception>(() => RestClient.Post("PlanejamentoAgricolaAPI/Variedades/Exclui", 3));
            Assert.Equal("A variedade é usada em lavouras e não pode ser excluída!", erro.Message);
        }
    }
}
