/*
 * View model for a consolidated input-demand screen. It holds four selections: agricultural year,
 * safra, companies and cultures. Any change to a selection clears the filter manager and reloads
 * rows from the planning web service. Each returned demand is joined with its stock item from the
 * cache to form a Detalhe row, and the rows are ordered by group and item name. The list is kept
 * with a Sumario total row at the end. Sorting and searching lift that row out and put it back, so
 * it stays last.
 */
using DataTransfer.DTO;
using Domain.selectable;
using Domain.service;
using Facilities.Caches;
using Facilities.classes;
using GRBase.generico;
using GRBase.viewModel;
using Infra.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using WebserviceClients.Services;
using static Infra.TypeExtension.MyString;

namespace RenvoLio.ViewModels
{
    public class DemandaConsolidadaDeInsumosViewModel : VmBase
    {
        private readonly IView view;
        /// <summary>
        /// Created on the first load by carregaDemandas. Each selection method sets it to null, so
        /// the next load builds a fresh manager without filters. While it exists, a reload passes
        /// the new data to it so active filters survive.
        /// </summary>
        private FilterManager<Detalhe> filterManager;
        /// <summary>
        /// Kept in a field so carregaDemandas can reapply the search after each reload.
        /// </summary>
        private string textoBusca;

        /// <summary>
        /// Null until first read. IdsCulturas then fills it with every cached culture, and
        /// SelecionaCulturas replaces it with the user's choice.
        /// </summary>
        private List<int> idsCulturas;
        private List<int> idsEmpresas;

        public string TextoBusca
        {
            get => textoBusca;
            set
            {
                // Returning early on an equal value avoids a needless notification and a second
                // search over the same text.
                if (string.Equals(textoBusca, value, StringComparison.Ordinal)) return;
                textoBusca = value;
                notify(() => TextoBusca);
                // The summary rows are taken out of the list while Search runs, then added back,
                // so the total row ends up last again.
                var sumario = Detalhes.OfType<Sumario>().ToList();
                sumario.ForEach(Detalhes.RemoveItem);
                Detalhes.Search(textoBusca);
                sumario.ForEach(Detalhes.AddItem);
            }
        }

        public int IdAnoAgricola
        {
            // Stored in the login preferences under this key instead of a field, so every read
            // goes through Login.
            get => Login.GetPreferenciaAsInt("ID_ANO_AGRICOLA");
            set
            {
                if (IdAnoAgricola == value) return;
                Login.SetPreferencia("ID_ANO_AGRICOLA", value);
                // AnoAgricolaFormatado is derived from this id, so it is notified as well.
                notify(() => AnoAgricolaFormatado);
                notify(() => IdAnoAgricola);
            }
        }

        public string Safra
        {
            get => Login.GetPreferencia("SAFRA");
            set
            {
                if (string.Equals(Safra, value, StringComparison.Ordinal)) return;
                Login.SetPreferencia("SAFRA", value);
                notify(() => Safra);
            }
        }

        /// <summary>
        /// On first read this defaults to every company in the cache, so an untouched screen loads
        /// data for all companies.
        /// </summary>
        public List<int> IdsEmpresas =>
            idsEmpresas ?? (idsEmpresas = Cache.EmpresaCache.Empresas.Select(e => e.Id).ToList());

        public List<int> IdsCulturas =>
            idsCulturas ?? (idsCulturas = CacheLocal.Culturas.Select(c => c.Id).ToList());

        /// <summary>
        /// Shows "Informar" when the id finds no year in the cache.
        /// </summary>
        public string AnoAgricolaFormatado => Cache.AnoAgricolaCache.Consulta(IdAnoAgricola)?.AnoFormatado ?? "Informar";

        public string NomesDasCulturas
        {
            get
            {
                var nomes = CacheLocal.Culturas
                    .Where(c => IdsCulturas.Contains(c.Id))
                    .Select(c => c.Nome)
                    .ToList();
                if (!nomes.Any()) return "<Selecione>";
                // With 5 selected cultures this returns "5 culturas". With 3 it joins their names
                // with ", ". Exactly 4 names are still listed.
                return nomes.Count > 4 ? $"{nomes.Count} culturas" : nomes.FromList(", ");
            }
        }

        public string NomesDasEmpresas
        {
            get
            {
                var nomes = Cache.EmpresaCache.Empresas
                    .Where(c => IdsEmpresas.Contains(c.Id))
                    .Select(c => c.Nome)
                    .ToList();
                if (!nomes.Any()) return "<Selecione>";
                return nomes.Count > 4 ? $"{nomes.Count} produtores" : nomes.FromList(", ");
            }
        }

        public string ModeloSafras => Cache.ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS");

        public ExtendedBindingList<Detalhe> Detalhes { get; }

        /// <summary>
        /// Loading starts inside the constructor, so the view must already accept cursor and
        /// message calls.
        /// </summary>
        public DemandaConsolidadaDeInsumosViewModel(IView view)
        {
            this.view = view;
            Detalhes = new ExtendedBindingList<Detalhe>();
            AtualizaView();
        }

        /// <summary>
        /// Refreshes the shared caches before reloading, so the item lookups in carregaDemandas use
        /// current data. Errors go to the view.
        /// </summary>
        public void AtualizaView()
        {
            try
            {
                view.showWaitCursor();
                Cache.Atualiza(new List<CacheBase>
                {
                    Cache.GrupoDeEstoqueCache,
                    Cache.ItemDeEstoqueCache,
                    Cache.UnidadeDeMedidaCache,
                    Cache.AnoAgricolaCache,
                    Cache.EmpresaCache
                });
                CacheLocal.Culturas = null;
                carregaDemandas();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Ordena(string nomeDaPropriedade)
        {
            try
            {
                view.showWaitCursor();
                // The summary rows are removed before sorting so they cannot land in the middle,
                // then appended again.
                var sumario = Detalhes.OfType<Sumario>().ToList();
                sumario.ForEach(Detalhes.RemoveItem);
                Detalhes.Sort(nomeDaPropriedade);
                sumario.ForEach(Detalhes.AddItem);
                view.showDefaultCursor();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Opens the auto-filter dialog on a clone of the column's options, so cancelling leaves
        /// the real options untouched. On confirm, the clone is copied back into the original
        /// through the ref call. The filters are then reapplied and the list rebuilt with a new
        /// summary. Depends on filterManager having been created by an earlier load.
        /// </summary>
        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                var options = filterManager.GetOptions(nomeDaPropriedade);
                var clonedOption = CloneObject<SelectableList>.Clone(options);
                if (!view.SelecionaOpcoesDeAutoFiltro(clonedOption)) return;
                CloneObject<SelectableList>.Clone(clonedOption, ref options);
                filterManager.ApplyFilters();
                Detalhes.Replace(filterManager.FilteredData.ToList());
                Detalhes.AddItem(new Sumario(this));
                // Clearing the text runs the TextoBusca setter, which searches with an empty
                // string unless the text was already empty.
                TextoBusca = string.Empty;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Returns false before the first load, while no manager exists.
        /// </summary>
        public bool FiltroAtivado(string nomeDaPropriedade) => filterManager != null && filterManager.IsFiltered(nomeDaPropriedade);

        public void SelecionaAnoAgricola()
        {
            try
            {
                view.showWaitCursor();
                var factory = new ExtendedSelectableListFactory();
                var list = factory.Create(Cache.AnoAgricolaCache.AnosAgricolas);
                var selection = view.SelecionaItem("Seleção de ano agrícola", list);
                // A null selection means the dialog was cancelled. Nothing reloads, and the
                // finally block still restores the cursor.
                if (selection == null) return;
                IdAnoAgricola = selection.Id;
                notify(() => AnoAgricolaFormatado);
                // Discards filters built on the previous year's data, so carregaDemandas creates a
                // new manager.
                filterManager = null;
                carregaDemandas();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaSafra()
        {
            try
            {
                view.showWaitCursor();
                var factory = new ExtendedSelectableListFactory();
                // The safra choices come from the names for the current MODELO_SAFRAS parameter.
                // The chosen Caption is stored as the text value.
                var options = Constants.VO.SafraVO.Nomes(ModeloSafras);
                var list = factory.Create(options);
                var selection = view.SelecionaItem("Seleção de safra", list);
                if (selection == null) return;
                Safra = selection.Caption;
                filterManager = null;
                carregaDemandas();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaEmpresas()
        {
            try
            {
                view.showWaitCursor();
                var factory = new ExtendedSelectableListFactory();
                var list = factory.Create(Cache.EmpresaCache.Empresas);
                // Pre-marks the current ids in the dialog. The list it returns replaces the field
                // as a whole.
                list.ApplySelectedIds(IdsEmpresas);
                var selection = view.SelecionaMultiplosItens("Seleção de empresas", list, IdsEmpresas);
                if (selection == null) return;
                idsEmpresas = selection;
                notify(() => NomesDasEmpresas);
                filterManager = null;
                carregaDemandas();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaCulturas()
        {
            try
            {
                view.showWaitCursor();
                var factory = new ExtendedSelectableListFactory();
                var list = factory.Create(CacheLocal.Culturas);
                list.ApplySelectedIds(IdsCulturas);
                var selection = view.SelecionaMultiplosItens("Seleção de culturas", list, IdsCulturas);
                if (selection == null) return;
                idsCulturas = selection;
                notify(() => NomesDasCulturas);
                filterManager = null;
                carregaDemandas();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void carregaDemandas()
        {
            try
            {
                view.showWaitCursor();
                // Reading IdsEmpresas and IdsCulturas here fills them with their defaults if they
                // are still null.
                var demandas = PlanejamentoAgricola2.ListaDemandaConsolidadaDeInsumos(Login.SessionId, IdAnoAgricola, Safra, IdsEmpresas.ToArray(), IdsCulturas.ToArray());
                var lstDetalhes = new List<Detalhe>();
                foreach (var demanda in demandas)
                {
                    var itemDeEstoque = Cache.ItemDeEstoqueCache.Consulta(demanda.IdItemDeEstoque);
                    // A demand whose stock item is missing from the cache is skipped and gets no
                    // row.
                    if (itemDeEstoque == null) continue;
                    var detalhe = new Detalhe(demanda, itemDeEstoque);
                    lstDetalhes.Add(detalhe);
                }
                lstDetalhes = lstDetalhes
                    .OrderBy(d => d.NomeDoGrupoDeEstoque)
                    .ThenBy(d => d.NomeDoItemDeEstoque)
                    .ToList();

                // Shows the full sorted list first. A newly created manager has no filters, so
                // this list stays.
                Detalhes.Replace(lstDetalhes);

                if (filterManager == null)
                    filterManager = new FilterManager<Detalhe>(lstDetalhes);
                else
                {
                    // With an existing manager, the reloaded data is filtered again and replaces
                    // the full list shown just above.
                    filterManager.ReplaceOriginalData(lstDetalhes);
                    Detalhes.Replace(filterManager.FilteredData.ToList());
                }

                // Reapplies the current search with exato set to false.
                if (!string.IsNullOrEmpty(textoBusca))
                    Detalhes.Search(textoBusca, exato: false);

                // Added after filtering and searching so the total row is always last.
                Detalhes.AddItem(new Sumario(this));
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }

        /// <summary>
        /// One grid row pairing a demand with its stock item. The members are virtual so Sumario
        /// can blank them. The parameterless constructor leaves both fields null and is the one
        /// Sumario's constructor calls.
        /// </summary>
        public class Detalhe : VmBase
        {
            private readonly DemandaConsolidadaDeInsumoDTO demanda;
            private readonly ItemDeEstoqueDTO itemDeEstoque;

            public virtual string NomeDoGrupoDeEstoque => itemDeEstoque.Grupo.Nome;
            public virtual string NomeDoItemDeEstoque => itemDeEstoque.Nome;
            public virtual string AbreviaturaDaUnidadeDeMedida => itemDeEstoque.Unidade.Abreviatura;
            public virtual decimal? Quantidade => demanda.Quantidade;
            public virtual decimal? Area => demanda.Area;
            /// <summary>
            /// Quantity divided by area, rounded to 4 places, or 0 when the area is zero. For
            /// example, 10 over 3 gives 3.3333. decimal.Round rounds midpoints to even by default.
            /// </summary>
            public virtual decimal? DoseMedia => demanda.Area == 0 ? 0 : decimal.Round(demanda.Quantidade / demanda.Area, 4);
            /// <summary>
            /// Total cost divided by quantity, rounded to 2 places, or 0 when the quantity is zero.
            /// For example, 100 over 3 gives 33.33.
            /// </summary>
            public virtual decimal? PrecoUnitario => demanda.Quantidade == 0 ? 0 : decimal.Round(demanda.CustoTotal / demanda.Quantidade, 2);
            public virtual decimal? CustoTotal => demanda.CustoTotal;

            public Detalhe() { }

            public Detalhe(DemandaConsolidadaDeInsumoDTO demanda, ItemDeEstoqueDTO itemDeEstoque)
            {
                this.demanda = demanda;
                this.itemDeEstoque = itemDeEstoque;
            }
        }

        /// <summary>
        /// Total row. Every column is empty except CustoTotal, which it computes from the owner's
        /// current rows.
        /// </summary>
        public class Sumario : Detalhe
        {
            private readonly DemandaConsolidadaDeInsumosViewModel owner;

            public override string NomeDoGrupoDeEstoque => string.Empty;
            public override string NomeDoItemDeEstoque => string.Empty;
            public override string AbreviaturaDaUnidadeDeMedida => string.Empty;
            public override decimal? Quantidade => null;
            public override decimal? Area => null;
            public override decimal? DoseMedia => null;
            public override decimal? PrecoUnitario => null;
            /// <summary>
            /// Sums CustoTotal over rows whose exact type is Detalhe, which leaves out this row and
            /// any other subclass. It is recomputed on every read, and LINQ's nullable Sum skips
            /// nulls.
            /// </summary>
            public override decimal? CustoTotal => owner.Detalhes.Where(d => d.GetType() == typeof(Detalhe)).Select(d => d.CustoTotal).Sum();

            public Sumario(DemandaConsolidadaDeInsumosViewModel owner)
            {
                this.owner = owner;
            }
        }
    }
}
