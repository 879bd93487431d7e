/*
 * Loads input-demand records from a web service for the chosen agricultural year, season,
 * companies and crops. Each record is joined with cached company, farm, crop and stock-item data
 * and shown as a row, ordered by stock group and then item, with a summary row at the end that
 * totals cost. The year and season are stored in login preferences, while the company and crop
 * selections are held in memory and default to every cached entry. Changing any selection discards
 * the filter state and reloads. Sorting, filtering and searching work on the bound list, and each
 * takes care that the summary row stays last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Constants.VO;
using DataTransfer.DTO;
using Domain.entity;
using Domain.selectable;
using Domain.service;
using Facilities.Caches;
using Facilities.classes;
using IxsaVan.generico;
using IxsaVan.viewModel;
using Infra.Type;
using Infra.TypeExtension;
using WebserviceClients.Services;

namespace RenvoLio.ViewModels
{
    public class DemandaDeInsumosViewModel : VmBase
    {
        /// <summary>
        /// The screen used for cursors, messages and selection dialogs; every public action reports
        /// its exceptions through it instead of throwing.
        /// </summary>
        private readonly IView view;
        /// <summary>
        /// Lookup by id for farms and crops so rows can be built without scanning. Built in the
        /// constructor and rebuilt on each AtualizaView.
        /// </summary>
        Dictionary<int, Fazenda> fazendas;
        Dictionary<int, CulturaDTO> culturas;
        /// <summary>
        /// Null until the first successful load and again after any selection change.
        /// carregaDemandas creates it when it is null and otherwise keeps its filter choices over
        /// the new data.
        /// </summary>
        FilterManager<Detalhe> filterManager;
        string textoBusca;

        public string TextoBusca
        {
            get => textoBusca;
            set
            {
                // Ordinal comparison, so a change only in case still counts as new text and runs
                // the search again.
                if (string.Equals(textoBusca, value, StringComparison.Ordinal))
                    return;

                textoBusca = value;
                notify(nameof(TextoBusca));
                // The summary row is taken out before the search and put back after, as in Ordena.
                var sumario = Detalhes.OfType<Sumario>().ToList();
                sumario.ForEach(Detalhes.RemoveItem);
                Detalhes.Search(textoBusca);
                sumario.ForEach(Detalhes.AddItem);
            }
        }

        public int IdAnoAgricola
        {
            // Kept in login preferences, so the choice survives new instances. It is 0 when never
            // set, and AnoAgricolaFormatado then finds nothing and shows "Informar".
            get => Login.GetPreferenciaAsInt("ID_ANO_AGRICOLA", defaultValue: 0);
            set
            {
                if (IdAnoAgricola == value) return;

                Login.SetPreferencia("ID_ANO_AGRICOLA", value);
                notify(nameof(AnoAgricolaFormatado));
                notify(nameof(IdAnoAgricola));
            }
        }

        public string Safra
        {
            get => Login.GetPreferencia("SAFRA", "Informar");
            set
            {
                if (string.Equals(Safra, value, StringComparison.Ordinal)) return;

                Login.SetPreferencia("SAFRA", value);
                notify(nameof(Safra));
            }
        }

        List<int> idsEmpresas;
        /// <summary>
        /// Lazy default: the first read takes every company in the cache. A later selection
        /// replaces the list, even with an empty one, because SelecionaEmpresas accepts no
        /// selection.
        /// </summary>
        public List<int> IdsEmpresas => idsEmpresas ?? (idsEmpresas = Cache.EmpresaCache.Empresas.Select(e => e.Id).ToList());

        List<int> idsCulturas;
        public List<int> IdsCulturas => idsCulturas ?? (idsCulturas = CacheLocal.Culturas.Select(c => c.Id).ToList());

        public string AnoAgricolaFormatado
        {
            get
            {
                AnoAgricolaDTO anoAgricola = Cache.AnoAgricolaCache.Consulta(IdAnoAgricola);

                if (anoAgricola != null)
                    return anoAgricola.AnoFormatado;

                return "Informar";
            }
        }

        public string NomesDasCulturas
        {
            get
            {
                // Reads IdsCulturas, so before any load or selection it names every crop.
                List<string> nomes = CacheLocal.Culturas.Where(c => IdsCulturas.Contains(c.Id)).Select(c => c.Nome).ToList();

                if (!nomes.Any()) return "<Selecione>";
                // Up to four names are listed. For example, five selected crops give "5 culturas".
                if (nomes.Count <= 4) return nomes.ToSeparatedString(", ");

                return $"{nomes.Count} culturas";
            }
        }

        public string NomesDasEmpresas
        {
            get
            {
                // Reads IdsEmpresas, so before any load or selection it names every company.
                List<string> nomes = Cache.EmpresaCache.Empresas.Where(c => IdsEmpresas.Contains(c.Id)).Select(c => c.Nome).ToList();

                if (!nomes.Any()) return "<Selecione>";
                // Same rule as for crops but worded for producers: five companies give "5
                // produtores", and four or fewer are joined with commas.
                if (nomes.Count > 4) return $"{nomes.Count} produtores";

                return nomes.FromList(", ");
            }
        }

        public string ModeloSafras => Cache.ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS");

        public ExtendedBindingList<Detalhe> Detalhes { get; }

        public DemandaDeInsumosViewModel(IView view)
        {
            this.view = view;

            // Filled here only so the fields are not null. AtualizaView, called below, rebuilds
            // both after clearing CacheLocal.
            fazendas = CacheLocal.Fazendas.ToDictionary(f => f.Id);
            culturas = CacheLocal.Culturas.ToDictionary(c => c.Id);

            Detalhes = new ExtendedBindingList<Detalhe>();

            AtualizaView();
        }

        public void AtualizaView()
        {
            try
            {
                view.showWaitCursor();

                // The caches are refreshed before loading because carregaDemandas reads companies
                // and stock items from them, and rows whose stock item is missing are dropped.
                Cache.Atualiza(new List<CacheBase>()
                {
                    Cache.GrupoDeEstoqueCache,
                    Cache.ItemDeEstoqueCache,
                    Cache.UnidadeDeMedidaCache,
                    Cache.AnoAgricolaCache,
                    Cache.EmpresaCache
                });

                // Setting these to null makes CacheLocal load again, and the dictionaries are
                // rebuilt from it, so farms and crops added since the screen opened are named.
                CacheLocal.Culturas = null;
                CacheLocal.Fazendas = null;
                fazendas = CacheLocal.Fazendas.ToDictionary(f => f.Id);
                culturas = CacheLocal.Culturas.ToDictionary(c => c.Id);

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

        /// <summary>
        /// Always sorts descending by the named property, whatever order is already shown.
        /// </summary>
        public void Ordena(string nomeDaPropriedade)
        {
            try
            {
                view.showWaitCursor();
                // Sorting is always descending. The summary row is taken out first and put back
                // after, so it stays at the bottom.
                var sumario = Detalhes.OfType<Sumario>().ToList();
                sumario.ForEach(Detalhes.RemoveItem);
                Detalhes.Sort(nomeDaPropriedade, ListSortDirection.Descending);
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

        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                SelectableList filtros = filterManager.GetOptions(nomeDaPropriedade);
                // The user edits a copy, so cancelling the dialog leaves the stored options and
                // the active filter unchanged.
                SelectableList filtrosAlterados = CloneObject<SelectableList>.Clone(filtros);
                if (!view.SelecionaOpcoesDeAutoFiltro(filtrosAlterados)) return;

                // pega de volta apenas os filtros selecionados
                CloneObject<SelectableList>.Clone(filtrosAlterados, ref filtros);

                filterManager.ApplyFilters();
                // Replace drops the old summary row along with the rows, so a new one is appended
                // after the filtered data.
                Detalhes.Replace(filterManager.FilteredData.ToList());
                Detalhes.AddItem(new Sumario(this));
                // Setting TextoBusca runs its setter, so a search left over from before can't hide
                // rows the new filter lets through.
                TextoBusca = string.Empty;
            }
            catch (Exception error)
            {
                view.showMessage(error);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public bool FiltroAtivado(string nomeDaPropriedade)
        {
            // Before the first load there is no filter manager, so no column reports an active
            // filter.
            if (filterManager == null) return false;

            return filterManager.IsFiltered(nomeDaPropriedade);
        }

        public void SelecionaAnoAgricola()
        {
            try
            {
                view.showWaitCursor();

                ExtendedSelectableList selectableItems = new ExtendedSelectableListFactory().Create(Cache.AnoAgricolaCache.AnosAgricolas);
                SelectableItem selecionado = view.SelecionaItem("Seleção de ano agrícola", selectableItems);

                if (selecionado == null) return;

                // The setter stores the id and notifies. Because the setter already notifies
                // AnoAgricolaFormatado, the next line repeats that notification.
                IdAnoAgricola = selecionado.Id;
                notify("AnoAgricolaFormatado");

                // Filter options were built from the old data, so they are dropped and rebuilt
                // from the new load. The same holds in the other selection methods.
                filterManager = null;
                carregaDemandas();
            }
            catch (Exception error)
            {
                view.showMessage(error);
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

                ExtendedSelectableList selectableItems = new ExtendedSelectableListFactory().Create(SafraVO.Nomes(ModeloSafras));
                SelectableItem selecionado = view.SelecionaItem("Seleção de safra", selectableItems);

                if (selecionado == null) return;

                // The season is stored by its caption, not by id, and that text is what the
                // service receives.
                Safra = selecionado.Caption;

                filterManager = null;
                carregaDemandas();
            }
            catch (Exception error)
            {
                view.showMessage(error);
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

                ExtendedSelectableList selectableItems = new ExtendedSelectableListFactory().Create(Cache.EmpresaCache.Empresas);
                selectableItems.ApplySelectedIds(IdsEmpresas);
                List<int> ids = view.SelecionaMultiplosItens("Seleção de empresas", selectableItems, IdsEmpresas, aceitaSemSelecao: true);

                if (ids == null) return;

                // An empty list is accepted here and then shown as "<Selecione>". The lazy default
                // does not refill it, because the field is no longer null.
                idsEmpresas = ids;
                notify("NomesDasEmpresas");

                filterManager = null;
                carregaDemandas();
            }
            catch (Exception error)
            {
                view.showMessage(error);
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

                ExtendedSelectableList selectableItems = new ExtendedSelectableListFactory().Create(CacheLocal.Culturas);
                selectableItems.ApplySelectedIds(IdsCulturas);
                List<int> ids = view.SelecionaMultiplosItens("Seleção de culturas", selectableItems, IdsCulturas, aceitaSemSelecao: true);

                if (ids == null) return;

                idsCulturas = ids;
                notify("NomesDasCulturas");

                filterManager = null;
                carregaDemandas();
            }
            catch (Exception error)
            {
                view.showMessage(error);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        void carregaDemandas()
        {
            try
            {
                view.showWaitCursor();

                // The service is filtered by year, season, companies and crops on the server. The
                // rows below only join that result with local data.
                DemandaDeInsumoDTO[] demandas = PlanejamentoAgricola2.ListaDemandaDeInsumos(
                    Login.SessionId, IdAnoAgricola, Safra, IdsEmpresas.ToArray(), IdsCulturas.ToArray());

                List<Detalhe> detalhes = new List<Detalhe>();
                foreach (DemandaDeInsumoDTO demanda in demandas)
                {
                    // Company, farm and crop may be null when they are not found. Detalhe then
                    // shows an empty name rather than failing.
                    EmpresaDTO empresa = Cache.EmpresaCache.Consulta(demanda.IdEmpresa);
                    // The farm and crop dictionaries are rebuilt by AtualizaView.
                    Fazenda fazenda = fazendas.ContainsKey(demanda.IdFazenda) ? fazendas[demanda.IdFazenda] : null;
                    CulturaDTO cultura = culturas.ContainsKey(demanda.IdCultura) ? culturas[demanda.IdCultura] : null;
                    ItemDeEstoqueDTO itemDeEstoque = Cache.ItemDeEstoqueCache.Consulta(demanda.IdItemDeEstoque);

                    // Rows need a stock item for their group, name and unit, so demands whose item
                    // is not cached are skipped, not shown with blanks.
                    if (itemDeEstoque == null) continue;

                    Detalhe detalhe = new Detalhe(demanda, empresa, fazenda, cultura, itemDeEstoque);
                    detalhes.Add(detalhe);
                }

                // Fixed initial order: by group name, then by item name within a group, whatever
                // the last Ordena chose.
                detalhes = detalhes.OrderBy(d => d.NomeDoGrupoDeEstoque).ThenBy(d => d.NomeDoItemDeEstoque).ToList();
                Detalhes.Replace(detalhes);

                if (filterManager == null)
                    filterManager = new FilterManager<Detalhe>(detalhes);
                else
                {
                    // Keeps the user's filter choices and applies them to the new rows. The
                    // filtered result replaces the unfiltered list set just above.
                    filterManager.ReplaceOriginalData(detalhes);
                    Detalhes.Replace(filterManager.FilteredData.ToList());
                }

                // Searches only the default properties, while the TextoBusca setter uses Search
                // without that argument.
                if (!string.IsNullOrEmpty(textoBusca))
                    Detalhes.Search(textoBusca, searchInAllProperties: false);

                // The summary row is always added last. Its total is worked out when read, so it
                // follows later changes to the list.
                Detalhes.AddItem(new Sumario(this));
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
        /// One row per demand record. The values come from the record and the joined lookups at
        /// read time, and the getters are virtual so Sumario can blank them.
        /// </summary>
        public class Detalhe : VmBase
        {
            readonly DemandaDeInsumoDTO demanda;
            readonly ItemDeEstoqueDTO itemDeEstoque;
            readonly EmpresaDTO empresa;
            readonly Fazenda fazenda;
            readonly CulturaDTO cultura;

            public virtual string NomeDaEmpresa
            {
                get
                {
                    if (empresa != null) return empresa.Nome;
                    return string.Empty;
                }
            }

            public virtual string NomeDaFazenda
            {
                get
                {
                    if (fazenda != null) return fazenda.Nome;
                    return string.Empty;
                }
            }

            public virtual string NomeDaCultura
            {
                get
                {
                    if (cultura != null) return cultura.Nome;
                    return string.Empty;
                }
            }

            /// <summary>
            /// Assumes the stock item is present. carregaDemandas makes sure of that, and Sumario
            /// overrides this getter and the one for the unit.
            /// </summary>
            public virtual string NomeDoGrupoDeEstoque => itemDeEstoque.Grupo.Nome;

            public virtual string NomeDoItemDeEstoque => itemDeEstoque.Nome;

            public virtual string AbreviaturaDaUnidadeDeMedida => itemDeEstoque.Unidade.Abreviatura;

            public virtual decimal? Quantidade => demanda.Quantidade;

            public virtual decimal? Area => demanda.Area;

            /// <summary>
            /// Quantity per unit of area, rounded to 4 places. For example, 150 over 40 gives 3.75,
            /// and an area of 0 gives 0 instead of a division error.
            /// </summary>
            public virtual decimal? DoseMedia => demanda.Area == 0 ? 0 : decimal.Round(demanda.Quantidade / demanda.Area, 4);

            /// <summary>
            /// Total cost over quantity, rounded to 2 places. For example, 1000 over 3 gives
            /// 333.33, and a quantity of 0 gives 0.
            /// </summary>
            public virtual decimal? PrecoUnitario => demanda.Quantidade == 0 ? 0 : decimal.Round(demanda.CustoTotal / demanda.Quantidade, 2);

            public virtual decimal? CustoTotal => demanda.CustoTotal;

            /// <summary>
            /// Used by Sumario, which leaves all fields null. Every getter that would read them
            /// unguarded is overridden there, and NomeDaCultura already gives empty text for a null
            /// crop.
            /// </summary>
            public Detalhe() { }

            public Detalhe(DemandaDeInsumoDTO demanda, EmpresaDTO empresa, Fazenda fazenda, CulturaDTO cultura, ItemDeEstoqueDTO itemDeEstoque)
            {
                this.demanda = demanda;
                this.empresa = empresa;
                this.fazenda = fazenda;
                this.cultura = cultura;
                this.itemDeEstoque = itemDeEstoque;
            }
        }

        /// <summary>
        /// Last row of the list. It blanks the text and per-row numbers and shows only the total
        /// cost.
        /// </summary>
        public class Sumario : Detalhe
        {
            readonly DemandaDeInsumosViewModel owner;

            public override string NomeDaEmpresa => string.Empty;

            public override string NomeDaFazenda => string.Empty;

            public override string NomeDoGrupoDeEstoque => string.Empty;

            public override string NomeDoItemDeEstoque => string.Empty;

            public override string AbreviaturaDaUnidadeDeMedida => string.Empty;

            public override decimal? Quantidade => null;

            public override decimal? Area => null;

            public override decimal? DoseMedia => null;

            public override decimal? PrecoUnitario => null;

            /// <summary>
            /// Counts only rows whose exact type is Detalhe, so summary rows never add to the
            /// total. Rows costing 100 and 250.50 give 350.50.
            /// </summary>
            public override decimal? CustoTotal => owner.Detalhes.Where(d => d.GetType() == typeof(Detalhe)).Select(d => d.CustoTotal).Sum();

            public Sumario(DemandaDeInsumosViewModel owner)
            {
                this.owner = owner;
            }
        }
    }
}
