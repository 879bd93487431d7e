/*
 * Tests the planting list and planting editor view models and the editor form against the
 * in-process backend. VistaDeLavouras doubles both views. EditaLavoura builds a fresh double for
 * each edit, so the editor's DialogResult and messages stay apart from the list's. lista saves the
 * filter preference on the server before building the list, because the list view model takes its
 * year and season from there. All tests share the fixture's Dados.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using Newtonsoft.Json;
using RenvoLio.Interfaces;
using RenvoLio.ViewModels;
using WebserviceClients.Services;
using Xunit;

namespace RenvoLio.Tests
{
    /// <summary>Double of the planting list and of the planting editor.</summary>
    public class VistaDeLavouras : VistaDeTeste, ILavourasView, ILavouraView
    {
        /// <summary>
        /// Receives the editor's view model. The default does nothing, so the editor's DialogResult
        /// keeps its default and the edit counts as not saved.
        /// </summary>
        public Action<LavouraViewModel> Edita { get; set; } = m => { };
        /// <summary>
        /// Null stands for a cancelled dialog; any value is saved on the server for the chosen
        /// plantings and returned.
        /// </summary>
        public decimal? Percentagem { get; set; }
        public bool Esperando { get; private set; }
        /// <summary>
        /// Only OK tells EditaLavoura that the editor saved.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        public new void showWaitCursor() => Esperando = true;
        public new void showDefaultCursor() => Esperando = false;

        public bool EditaLavoura(EditaLavouraDTO editaLavoura)
        {
            // A separate double for the editor, so a test's Edita delegate sees only the editor's
            // own state.
            var editor = new VistaDeLavouras();
            Edita(new LavouraViewModel(editor, editaLavoura));
            return editor.DialogResult == DialogResult.OK;
        }

        // What FEditaPercentagemColhida does on Salvar.
        public decimal? EditaPercentagemColhida(List<int> idsLavouras, decimal percentagemSugerida)
        {
            // Saves the percentage the way the real dialog does when Salvar is clicked, before the
            // list updates its rows.
            if (Percentagem.HasValue)
                PlanejamentoAgricola.AtualizaPercentagemColhida(Login.SessionId, idsLavouras.ToArray(), Percentagem.Value);
            return Percentagem;
        }

        public bool EditaVariedade(VariedadeDTO variedade)
        {
            // Id 99 marks the new variety so a test can find it in the editor's list.
            variedade.Id = 99;
            variedade.Nome = "Nova " + variedade.NomeDaCultura;
            return true;
        }
    }

    public class LavourasTests : IClassFixture<Backend>
    {
        private readonly VistaDeLavouras vista = new VistaDeLavouras();

        private readonly Servidor.Dados dados;

        public LavourasTests(Backend backend) => dados = backend.Servico.Dados;

        private LavourasViewModel lista(int ano, string safra = "SAFRA")
        {
            // The list view model reads this preference when it is built, so the year and season
            // here decide which plantings load.
            Login.SetPreferencia("FiltroDeLavouras", JsonConvert.SerializeObject(new FiltroDeLavourasDTO { IdAnoAgricola = ano, Safra = safra }));
            return new LavourasViewModel(vista);
        }

        /// <summary>
        /// Places a planting on company 2, farm 2 and plot 3; the assertions read this back as plot
        /// "A1 - Gleba Alta" of Fazenda Santa Clara.
        /// </summary>
        private static void naGlebaAlta(LavouraViewModel m, int cultura)
        {
            m.EditaLavoura.Lavoura.IdEmpresa = 2;
            m.IdFazenda = 2;
            m.IdTalhao = 3;
            m.IdCultura = cultura;
        }

        private static LavourasViewModel.Detalhe linha(LavourasViewModel vm, int id) => vm.Detalhes.First(d => d.IdLavoura == id);

        [Fact]
        public void FiltroAplicaLembraECancelaVoltandoAoAnoAplicado()
        {
            var vm = lista(2);
            // Changing the year only shows the filter buttons; the loaded year stays the applied
            // one until AplicaFiltros runs.
            vm.IdAnoAgricola = 1;
            Assert.True(vm.IsBotoesDoFiltroVisiveis);
            Assert.Equal("2025/2026", vm.AnoAgricola.AnoFormatado);
            // Cancelling puts the year back to the one last applied.
            vm.CancelaFiltros();
            Assert.False(vm.IsBotoesDoFiltroVisiveis);
            Assert.Equal(2, vm.IdAnoAgricola);
            Assert.Equal("2026/2027", vm.AnoAgricola.AnoFormatado);

            vm.IdAnoAgricola = 1;
            // Applying reloads the plantings for year 1 and hides the buttons.
            vm.AplicaFiltros();
            Assert.False(vm.IsBotoesDoFiltroVisiveis);
            Assert.Contains(vm.Detalhes, d => d.IdLavoura == 1);
            Assert.DoesNotContain(vm.Detalhes, d => d.IdLavoura == 4);
            // A new list built afterwards starts on year 1, because applying saved the filter on
            // the server.
            Assert.Equal(1, new LavourasViewModel(vista).IdAnoAgricola);
        }

        [Fact]
        public void ListaComTotaisPorUltimoAoOrdenarEFiltrar()
        {
            var vm = lista(1);
            // Plantings 1 and 2 come first, followed by the totals row, whose IdLavoura is null.
            Assert.Equal(new int?[] { 1, 2, null }, vm.Detalhes.Select(d => d.IdLavoura));
            Assert.Equal("T01 - Talhão da Sede", vm.Detalhes[0].CodigoENomeTalhao);

            // Sorting reorders only the planting rows; the totals row stays last.
            vm.Ordena("Produtividade");
            Assert.IsType<LavourasViewModel.Sumario>(vm.Detalhes.Last());
            Assert.Equal(new int?[] { 2, 1, null }, vm.Detalhes.Select(d => d.IdLavoura));
            Assert.Equal(200.5m, vm.Detalhes.Last().Area);
            // The totals row's production is the sum of both plantings' productions.
            Assert.Equal(433800 + 720000, vm.Detalhes.Last().Producao);

            // Unchecks Milho in the options of the column filter.
            vista.EscolheOpcoes = o => o.First(i => i.Caption == "Milho").Selected = false;
            vm.Filtra("NomeCultura");
            Assert.True(vm.FiltroAtivado("NomeCultura"));
            Assert.False(vm.FiltroAtivado("Area"));
            Assert.Equal(new int?[] { 1, null }, vm.Detalhes.Select(d => d.IdLavoura));
            // The totals row is recomputed from the rows left after the filter: only planting 1's
            // 120.5 area.
            Assert.Equal(120.5m, vm.Detalhes.Last().Area);

            // A reload keeps the column filter in force.
            vm.Atualiza();
            Assert.Equal(new int?[] { 1, null }, vm.Detalhes.Select(d => d.IdLavoura));
        }

        [Fact]
        public void ListaQueFalhaAoCarregarVoltaAAvisarOGrid()
        {
            var vm = lista(1);
            // A null row makes the server fail while loading; it is removed in finally because the
            // data is shared.
            dados.Lavouras.Add(null);
            try
            {
                vm.Atualiza();
            }
            finally
            {
                dados.Lavouras.Remove(null);
            }
            Assert.Single(vista.Mensagens);
            Assert.Empty(vm.Detalhes);
            // After the failure the list is left empty with change notification back on, so the
            // grid will show later reloads.
            Assert.True(vm.Detalhes.RaiseListChangedEvents);
        }

        [Fact]
        public void TotaisPonderadosPelaArea()
        {
            var detalhes = new Infra.Type.ExtendedBindingList<LavourasViewModel.Detalhe>
            {
                new LavourasViewModel.Detalhe(null, new LavouraDTO { Area = 10, Produtividade = 50, PercentagemColhida = 100, Producao = 500 }),
                new LavourasViewModel.Detalhe(null, new LavouraDTO { Area = 30, Produtividade = 70, PercentagemColhida = 50, Producao = 2100 })
            };
            // A totals row built over two plantings. Area sums to 10 + 30 = 40 and production to
            // 500 + 2100 = 2600.
            detalhes.Add(new LavourasViewModel.Sumario(detalhes));
            var sumario = detalhes.Last();
            Assert.Equal(40, sumario.Area);
            // Productivity is weighted by area: (10 × 50 + 30 × 70) / 40 = 2600 / 40 = 65.
            Assert.Equal(65, sumario.Produtividade);
            Assert.Equal(2600, sumario.Producao);
            // The harvested percentage is weighted the same way: (10 × 100 + 30 × 50) / 40 = 2500
            // / 40 = 62.5.
            Assert.Equal(62.5m, sumario.PercentagemColhida);
        }

        [Fact]
        public void IncluiEAlteraLavouraNoEditor()
        {
            var vm = lista(2);
            vista.Edita = m =>
            {
                naGlebaAlta(m, 1);
                m.IdVariedade = 2;
                m.EditaLavoura.Lavoura.Produtividade = 3000;
                m.Salva();
            };
            vm.IncluiLavoura();
            var nova = vm.Detalhes[vm.Detalhes.Count - 2];
            Assert.Equal("A1 - Gleba Alta", nova.CodigoENomeTalhao);
            // The area comes from the chosen plot, since the edit sets no area.
            Assert.Equal(200, nova.Area);
            // Production is area × productivity: 200 × 3000 = 600000.
            Assert.Equal(600000, nova.Producao);
            Assert.Equal(new[] { "Fazenda Santa Clara", "20.765.432-1", "Soja", "BRS 1010", "Fazendas Reunidas Santa Clara S.A." },
                new[] { nova.NomeDaFazenda, nova.NumeroDaInscricaoEstadual, nova.NomeCultura, nova.NomeVariedade, nova.NomeEmpresa });
            // The local planting cache gets the new planting, described by its plot.
            Assert.Contains(CacheLocal.Lavouras, l => l.Id == nova.IdLavoura && l.Descricao == "A1 - Gleba Alta");

            // Changing the area to 150 recomputes production to 150 × 3000 = 450000.
            vista.Edita = m => { m.Area = 150; m.Salva(); };
            vm.AlteraLavoura(new[] { vm.Detalhes.IndexOf(nova) });
            Assert.Equal(150, nova.Area);
            // The change shows in the same row object, and it survives a reload from the server.
            Assert.Equal(450000, nova.Producao);
            vm.Atualiza();
            Assert.Equal(150, linha(vm, nova.IdLavoura.Value).Area);
            Assert.Equal("Soja", linha(vm, nova.IdLavoura.Value).NomeCultura);
        }

        [Fact]
        public void EditorRecusaSemAreaOuTalhaoECalculaSementes()
        {
            var editor = new VistaDeLavouras();
            var m = new LavouraViewModel(editor, new EditaLavouraDTO { Lavoura = new EditaLavouraDTO.LavouraDTO { TipoDeCultura = "COMERCIAL" } });
            m.IdCultura = 1;
            m.Salva();
            Assert.Equal("É necessário informar a área!" + Environment.NewLine + "É necessário informar o talhão!", editor.Mensagens.Single());
            Assert.NotEqual(DialogResult.OK, editor.DialogResult);

            var l = m.EditaLavoura.Lavoura;
            l.Populacao = 300000;
            l.Pms = 160;
            l.Coeficiente = 1.1m;
            // Seeds stay 0 while germination is still zero.
            Assert.Equal(0, l.Sementes);
            l.Germinacao = 90;
            m.Area = 100;
            // The expected values fit population × PMS × coefficient ÷ germination ÷ 10000: 300000
            // × 160 × 1.1 ÷ 90 ÷ 10000 ≈ 58.67, and the total is that times the area of 100, ≈
            // 5866.67.
            Assert.Equal(58.67m, decimal.Round(l.Sementes, 2));
            Assert.Equal(5866.67m, decimal.Round(l.SementesTotal, 2));

            // Switching the type narrows the crops to cover crops and clears the chosen crop.
            l.TipoDeCultura = "COBERTURA";
            Assert.Equal(new[] { "Milheto" }, m.Culturas.Select(c => c.Nome));
            Assert.Equal(0, m.IdCultura);
        }

        [Fact]
        public void EditorMostraOQueOModeloCalcula()
        {
            var editaLavoura = WebserviceClients.Rest.RestClient.Get<EditaLavouraDTO>("PlanejamentoAgricolaAPI/EditaLavoura", 1);
            using (var form = new Views.LavouraView(editaLavoura))
            {
                form.Show();
                // Local helper that expects exactly one control with the given name anywhere in
                // the form.
                Control controle(string nome) => form.Controls.Find(nome, true).Single();
                Assert.Equal("T01 - Talhão da Sede", controle("cbTalhoes").Text);
                controle("tbGerminacao").Text = "80";
                // The texts follow pt-BR formatting: decimal comma and dot as thousands separator.
                // 66,0 × area 120.5 gives 7.953.
                Assert.Equal("66,0", controle("tbSementes").Text);
                Assert.Equal("7.953", controle("tbSementesTotal").Text);
                var tipo = (ComboBox)controle("cbTipo");
                tipo.SelectedItem = "COBERTURA";
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so it is
                // raised by reflection to make the form pass the type to the model.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tipo, new object[] { EventArgs.Empty });
                Assert.Equal("COBERTURA", editaLavoura.Lavoura.TipoDeCultura);
                Assert.Equal("Milheto", controle("cbCultura").Text);
            }
        }

        [Fact]
        public void IncluiVariedadeDaCulturaEscolhida()
        {
            var editor = new VistaDeLavouras();
            var m = new LavouraViewModel(editor, new EditaLavouraDTO { Lavoura = new EditaLavouraDTO.LavouraDTO { TipoDeCultura = "COMERCIAL" } });
            // With no crop chosen, the editor only shows a message.
            m.IncluiVariedade();
            Assert.Single(editor.Mensagens);
            m.IdCultura = 2;
            m.IncluiVariedade();
            Assert.Equal(99, m.IdVariedade);
            // The new variety becomes the selected one, and its name comes from the double's
            // EditaVariedade.
            Assert.Equal("Nova Milho", m.EditaLavoura.Lavoura.NomeDaVaridade);
            Assert.Contains(m.Variedades, v => v.Id == 99 && v.IdCultura == 2);
        }

        [Fact]
        public void ExcluiUmaLavouraSoComConfirmacao()
        {
            var vm = lista(2);
            // The row index of planting 4 is taken before any delete, while the rows are still in
            // load order.
            int indice = vm.Detalhes.IndexOf(linha(vm, 4));
            // Two selected rows are refused with a message before any confirmation is asked.
            vm.ExcluiLavoura(new[] { 0, 1 });
            Assert.Equal("Para esta operação selecione apenas uma lavoura!", vista.Mensagens.Single());
            vista.Resposta = false;
            vm.ExcluiLavoura(new[] { indice });
            Assert.Contains(vm.Detalhes, d => d.IdLavoura == 4);
            vista.Resposta = true;
            vm.ExcluiLavoura(new[] { indice });
            Assert.DoesNotContain(vm.Detalhes, d => d.IdLavoura == 4);
            // After the delete, the totals row is still last.
            Assert.IsType<LavourasViewModel.Sumario>(vm.Detalhes.Last());
            vm.Atualiza();
            Assert.DoesNotContain(vm.Detalhes, d => d.IdLavoura == 4);
        }

        [Fact]
        public void AutoFiltroSegueAsLavourasIncluidasEExcluidas()
        {
            var vm = lista(2);
            vista.Edita = m => { naGlebaAlta(m, 2); m.Salva(); };
            // Two plantings are added and the first of them is deleted; the filter options must
            // come from the rows as they are now.
            vm.IncluiLavoura();
            vm.IncluiLavoura();
            // Count - 2 is the last planting row, just above the totals row.
            vm.ExcluiLavoura(new[] { vm.Detalhes.Count - 2 });
            var esperadas = vm.Detalhes.Select(d => d.IdLavoura).ToList();
            var culturas = new List<string>();
            // Records the option captions without unchecking any, so the filter leaves every row
            // in place.
            vista.EscolheOpcoes = o => culturas.AddRange(o.Select(i => i.Caption));
            vm.Filtra("NomeCultura");
            Assert.Contains("Milho", culturas);
            // Opening the filter without changes keeps exactly the same rows, the totals row
            // included.
            Assert.Equal(esperadas, vm.Detalhes.Select(d => d.IdLavoura));
        }

        [Fact]
        public void LancaPercentagemColhidaDasSelecionadas()
        {
            var vm = lista(1, "SAFRINHA");
            // The first two rows are the plantings of year 1's SAFRINHA, and the totals row is
            // recomputed from them.
            vista.Percentagem = 40;
            vm.LancaPercentagemColhida(new[] { 0, 1 });
            Assert.Equal(40, vm.Detalhes[0].PercentagemColhida);
            Assert.Equal(40, vm.Detalhes.Last().PercentagemColhida);
            vm.Atualiza();
            // After a reload planting 3 still shows 40, so the value was saved on the server.
            Assert.Equal(40, linha(vm, 3).PercentagemColhida);
        }

        [Fact]
        public void InativaEAtivaAsSelecionadas()
        {
            var vm = lista(1, "SAFRINHA");
            // Rows 0 and 1 are the plantings of year 1's SAFRINHA; planting 3 is read back after a
            // reload.
            vm.InativaLavouras(new[] { 0, 1 });
            Assert.Equal("INATIVA", vm.Detalhes[0].Situacao);
            vm.Atualiza();
            Assert.Equal("INATIVA", linha(vm, 3).Situacao);
            // Only row 0 is activated, and the reload shows that planting 3 is active again.
            vm.AtivaLavouras(new[] { 0 });
            vm.Atualiza();
            Assert.Equal("ATIVA", linha(vm, 3).Situacao);
        }

        [Fact]
        public void AlteraLavouraCanceladaVoltaOCursor()
        {
            var vm = lista(1);
            vm.AlteraLavoura(new[] { 0 });
            // The default Edita does not save, and the wait cursor is still turned back off.
            Assert.False(vista.Esperando);
        }
    }
}
