/*
 * Backs a screen that lists crop plots for one agricultural year and crop, with column
 * auto-filters, sorting, a totals row, and actions to insert, edit, delete, activate, deactivate
 * and set the harvested percentage. The year and crop filter is read lazily from saved user
 * preferences and edited through IdAnoAgricola and Safra, but it only takes effect when
 * AplicaFiltros saves it and reloads. carregaLavouras fetches the plots from PlanejamentoAgricola
 * and wraps each one with its company from EmpresaCache in a Detalhe. It passes them through the
 * FilterManager and appends a Sumario whose figures are computed from the other rows of the same
 * list. The actions rely on the Sumario being the last row of Detalhes: they skip or bound its
 * index and re-add it after rebuilding the list.
 */
using DataTransfer.DTO;
using Domain.selectable;
using Domain.service;
using Facilities.Caches;
using Facilities.classes;
using GRBase.viewModel;
using RenvoLio.Interfaces;
using Infra.Type;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WebserviceClients.Rest;
using WebserviceClients.Services;
using static Facilities.Caches.Cache;
using static RenvoLio.ViewModels.LavourasViewModel;

namespace RenvoLio.ViewModels
{
    public class LavourasViewModel : VmBase
    {
        /// <summary>
        /// Holds the full unfiltered row set and the per-column auto-filter selections; Detalhes
        /// shows its FilteredData followed by the totals row.
        /// </summary>
        private readonly FilterManager<Detalhe> filterManager = new FilterManager<Detalhe>();
        /// <summary>
        /// All user interaction goes through the view: edit dialogs, confirmations, cursor changes
        /// and error messages.
        /// </summary>
        private readonly ILavourasView view;

        /// <summary>
        /// Cached year record for IdAnoAgricola. It is set to null whenever the year may change, so
        /// AnoAgricola looks it up again.
        /// </summary>
        private AnoAgricolaDTO anoAgricola;
        /// <summary>
        /// Live filter edited by the screen; created on the first read of Filtro.
        /// </summary>
        private FiltroDeLavourasDTO filtro;
        /// <summary>
        /// Snapshot of the filter as first loaded or last applied, which CancelaFiltros works from.
        /// </summary>
        private FiltroDeLavourasDTO cloneDoFiltro;

        /// <summary>
        /// Each flag calls Login.PodeAcessar on every read, so it follows the current login.
        /// Activation and deactivation share the code used for editing.
        /// </summary>
        public bool IsInclusaoHabilitada => Login.PodeAcessar(349);

        public bool IsAlteracaoHabilitada => Login.PodeAcessar(350);

        public bool IsExclusaoHabilitada => Login.PodeAcessar(351);

        public bool IsAlteracaoDaPercentagemColhidaHabilitada => Login.PodeAcessar(352);

        public bool IsAlteracaoDePreferenciasHabilitada => Login.PodeAcessar(353);

        public bool IsAtivacaoHabilitada => Login.PodeAcessar(350);

        public bool IsInativacaoHabilitada => Login.PodeAcessar(350);

        private bool isBotoesDoFiltroVisiveis;

        /// <summary>
        /// True once the year or crop has changed since the last apply or cancel. The setter raises
        /// a notice only when the value really changes.
        /// </summary>
        public bool IsBotoesDoFiltroVisiveis
        {
            get => isBotoesDoFiltroVisiveis;
            private set
            {
                if (isBotoesDoFiltroVisiveis == value) return;
                isBotoesDoFiltroVisiveis = value;
                notify(nameof(IsBotoesDoFiltroVisiveis));
            }
        }

        public string ModelosDasSafras => ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS");

        public List<AnoAgricolaDTO> AnosAgricolas => AnoAgricolaCache.AnosAgricolas;

        /// <summary>
        /// One of two fixed crop lists is chosen by the system parameter check IsSafrasModelo1.
        /// </summary>
        public List<Constants.VO.SafraVO> Safras => ParametroDeSistemaCache.IsSafrasModelo1 ? Constants.VO.SafraVO.Safras : Constants.VO.SafraVO.SafrasModelo2;

        public List<string> NomesDasSafras => Constants.VO.SafraVO.Nomes(ModelosDasSafras);

        /// <summary>
        /// Lazy: the first read builds both the filter and its snapshot, and later reads return the
        /// same object.
        /// </summary>
        public FiltroDeLavourasDTO Filtro
        {
            get
            {
                if (filtro != null) return filtro;
                // AplicaFiltros stores the whole filter as JSON under this key, and a stored value
                // takes precedence over the defaults below.
                var filtroSalvo = Login.GetPreferencia("FiltroDeLavouras", null);
                if (filtroSalvo != null)
                {
                    filtro = JsonConvert.DeserializeObject<FiltroDeLavourasDTO>(filtroSalvo);
                }
                else
                {
                    // The defaults come from the separate ID_ANO_AGRICOLA and SAFRA preferences.
                    // Their fallback arguments, the first cached year and the first crop name, are
                    // evaluated before the call, so an empty year cache or crop list throws even
                    // when the preferences exist.
                    filtro = new FiltroDeLavourasDTO
                    {
                        IdAnoAgricola = Login.GetPreferenciaAsInt("ID_ANO_AGRICOLA", AnoAgricolaCache.AnosAgricolas[0].Id),
                        Safra = Login.GetPreferencia("SAFRA", NomesDasSafras.First()),
                    };
                }
                // Taken here too, so CancelaFiltros can undo edits made before the first apply.
                cloneDoFiltro = filtro.Clona();
                return filtro;
            }
        }

        /// <summary>
        /// Changing the year only edits the filter; nothing reloads until AplicaFiltros. The cached
        /// year record is dropped and AnoAgricola is notified, so anything bound to it rereads it.
        /// </summary>
        public int IdAnoAgricola
        {
            get => Filtro.IdAnoAgricola;
            set
            {
                if (IdAnoAgricola == value) return;
                Filtro.IdAnoAgricola = value;
                anoAgricola = null;
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(AnoAgricola));
                notify(nameof(IdAnoAgricola));
            }
        }

        public string Safra
        {
            get => Filtro.Safra;
            set
            {
                // The comparison is ordinal and case-sensitive, so "safra" versus "Safra" counts
                // as a change and shows the filter buttons.
                if (string.Equals(Safra, value, StringComparison.Ordinal)) return;
                Filtro.Safra = value;
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(Safra));
            }
        }

        public string UnidadeDeArea => ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_AREA").Trim();

        public string UnidadeDeProducao => ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_PRODUCAO").Trim();

        /// <summary>
        /// Looked up in AnoAgricolaCache on first read after each year change, then reused.
        /// </summary>
        public AnoAgricolaDTO AnoAgricola
        {
            get
            {
                if (anoAgricola != null) return anoAgricola;
                anoAgricola = AnoAgricolaCache.Consulta(IdAnoAgricola);
                return anoAgricola;
            }
        }

        /// <summary>
        /// After a successful load the last item is the Sumario totals row. The index checks in the
        /// actions below depend on that.
        /// </summary>
        public ExtendedBindingList<Detalhe> Detalhes { get; } = new ExtendedBindingList<Detalhe>();

        /// <summary>
        /// Loading starts immediately, so the view must already accept cursor and message calls.
        /// </summary>
        public LavourasViewModel(ILavourasView view)
        {
            this.view = view;
            Atualiza();
        }

        /// <summary>
        /// Order: snapshot, save as a JSON preference, reload with the new year and crop, then hide
        /// the buttons. carregaLavouras reports its own errors, so the buttons are hidden even when
        /// the load fails.
        /// </summary>
        public void AplicaFiltros()
        {
            cloneDoFiltro = Filtro.Clona();
            Login.SetPreferencia("FiltroDeLavouras", JsonConvert.SerializeObject(Filtro));
            carregaLavouras();
            IsBotoesDoFiltroVisiveis = false;
        }

        /// <summary>
        /// Hands the snapshot and the live filter to FiltroDeLavourasDTO.Copia, then clears the
        /// cached year record and notifies both filter properties so bound controls reread them. No
        /// reload is needed because the loaded rows still match the snapshot.
        /// </summary>
        public void CancelaFiltros()
        {
            IsBotoesDoFiltroVisiveis = false;
            FiltroDeLavourasDTO.Copia(cloneDoFiltro, Filtro);
            anoAgricola = null;
            notify("IdAnoAgricola");
            notify("Safra");
        }

        /// <summary>
        /// Refreshes the company and year caches and drops CacheLocal.Fazendas before reloading, so
        /// rows are wrapped with current company records.
        /// </summary>
        public void Atualiza()
        {
            try
            {
                view.showWaitCursor();
                Facilities.Caches.Cache.Atualiza(new List<CacheBase>
                {
                    Facilities.Caches.Cache.EmpresaCache,
                    Facilities.Caches.Cache.AnoAgricolaCache
                });
                CacheLocal.Fazendas = null;
                carregaLavouras();
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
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
                // Always sorts in descending order. The totals row is taken out before sorting and
                // appended again afterwards, so it stays last.
                var sumario = Detalhes.Last();
                // On an empty list, Last throws; the catch shows the message and finally restores
                // the cursor.
                Detalhes.RemoveItem(sumario);
                Detalhes.Sort(nomeDaPropriedade, ListSortDirection.Descending);
                Detalhes.AddItem(sumario);
                view.showDefaultCursor();
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Lets the user pick which values of one column stay visible, then rebuilds the visible
        /// rows from the FilterManager.
        /// </summary>
        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                var opcoes = filterManager.GetOptions(nomeDaPropriedade);
                // The dialog edits a copy, so cancelling leaves the live options untouched. On
                // confirm, the copy is written back through opcoes before ApplyFilters runs.
                var opcoesClone = CloneObject<SelectableList>.Clone(opcoes);
                if (view.SelecionaOpcoesDeAutoFiltro(opcoesClone) == false) return;
                CloneObject<SelectableList>.Clone(opcoesClone, ref opcoes);
                // The totals row is set aside because Replace rebuilds the list from filtered data
                // only. Once re-added last, it sums only the rows now visible.
                var sumario = Detalhes.Last();
                filterManager.ApplyFilters();
                Detalhes.Replace(filterManager.FilteredData.ToList());
                Detalhes.AddItem(sumario);
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Lets the view mark columns whose auto-filter currently hides values.
        /// </summary>
        public bool FiltroAtivado(string nomeDaPropriedade)
            => filterManager != null && filterManager.IsFiltered(nomeDaPropriedade);

        public void IncluiLavoura()
        {
            try
            {
                if (!IsInclusaoHabilitada) return;
                // Prefills the dialog with the current filter's year, year name and crop, an
                // active status and the culture "COMERCIAL". If the dialog returns false, nothing
                // changes.
                var editaLavoura = new EditaLavouraDTO
                {
                    Lavoura = new EditaLavouraDTO.LavouraDTO
                    {
                        IdAnoAgricola = IdAnoAgricola,
                        NomeAnoAgricola = AnoAgricola?.AnoFormatado,
                        Safra = Safra,
                        Situacao = true,
                        TipoDeCultura = "COMERCIAL"
                    }
                };
                if (!view.EditaLavoura(editaLavoura)) return;
                // The company comes from the cache by the IdEmpresa chosen in the dialog, not from
                // the prefill.
                var empresa = Facilities.Caches.Cache.EmpresaCache.Consulta(editaLavoura.Lavoura.IdEmpresa);
                // A fresh LavouraDTO, filled by adapta from the dialog's result.
                var lavoura = new LavouraDTO
                {
                    
                };
                adapta(editaLavoura, lavoura);
                // Inserted at Count - 1 so the new plot goes just above the totals row, keeping
                // the totals row last. The auto-filter's data gets it too.
                Detalhes.InsertNewItem(Detalhes.Count - 1, new Detalhe(empresa, lavoura));
                // After the insert, the new row sits at Count - 2 and the totals row is still at
                // Count - 1.
                filterManager.AddData(Detalhes[Detalhes.Count - 2]);
                // Clears CacheLocal.Lavouras after a change, as the other editing actions do.
                Facilities.Caches.CacheLocal.Lavouras = null;
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
        }

        public void AlteraLavoura(IEnumerable<int> indices)
        {
            try
            {
                if (!IsAlteracaoHabilitada) return;
                // Count - 2 is the index of the last data row, so the totals row is out of range.
                // An ArgumentOutOfRangeException from anywhere in the block is dropped silently in
                // the catch; other errors are shown.
                indices.Valida(Detalhes.Count - 2, true);
                // Only the first selected row is edited.
                var detalhe = Detalhes[indices.First()];
                view.showWaitCursor();
                // The editable record is fetched fresh from the REST service by the row's
                // IdLavoura, not built from the row.
                var editaLavoura = RestClient.Get<EditaLavouraDTO>("PlanejamentoAgricolaAPI/EditaLavoura", detalhe.IdLavoura);
                if (!view.EditaLavoura(editaLavoura)) return;
                // Updates the row's existing LavouraDTO in place. Detalhe reads through it, and
                // the Empresa setter notifies NomeEmpresa. ResetBindings then redraws every row,
                // including the recomputed totals.
                adapta(editaLavoura, detalhe.Lavoura);
                var empresa = Facilities.Caches.Cache.EmpresaCache.Consulta(editaLavoura.Lavoura.IdEmpresa);
                detalhe.Empresa = empresa;
                Detalhes.ResetBindings();
                CacheLocal.Lavouras = null;
            }
            catch (Exception excecao)
            {
                if (excecao is ArgumentOutOfRangeException) return;
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ExcluiLavoura(IEnumerable<int> indices)
        {
            try
            {
                if (IsExclusaoHabilitada == false) return;
                if (indices == null || !indices.Any()) return;
                // Deletion works on exactly one row; a multi-row selection only shows a message.
                if (indices.Count() > 1)
                {
                    view.showInfo("Para esta operação selecione apenas uma lavoura!");
                    return;
                }
                var indice = indices.First();
                // Index Count - 1 and above is the totals row or outside the list, and negative
                // indices are invalid; all of these are ignored.
                if (indice < 0 || indice >= Detalhes.Count - 1) return;
                var detalhe = Detalhes[indice];
                if (view.Confirma("Confirma exclusão?") == false) return;
                view.showWaitCursor();
                // The server delete runs first, so if it throws, the row stays in both lists.
                PlanejamentoAgricola.ExcluiLavoura(Login.SessionId, detalhe.IdLavoura.Value);
                // The row leaves both the visible list and the filter's data. ResetItem on the new
                // last index redraws the totals row with the smaller sums.
                Detalhes.RemoveAt(indice);
                filterManager.RemoveData(detalhe);
                Detalhes.ResetItem(Detalhes.Count - 1);
                CacheLocal.Lavouras = null;
            }
            catch (Exception excecao)
            {
                if (excecao is ArgumentOutOfRangeException) return;
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void LancaPercentagemColhida(IEnumerable<int> indices)
        {
            try
            {
                if (IsAlteracaoDaPercentagemColhidaHabilitada == false) return;
                var detalhes = new List<Detalhe>();
                foreach (var indice in indices)
                {
                    // The totals row is skipped; any other index outside the list throws
                    // ArgumentOutOfRangeException, which the catch drops silently.
                    if (indice == Detalhes.Count - 1) continue;
                    detalhes.Add(Detalhes[indice]);
                }
                if (!detalhes.Any()) return;
                var lavourasUtilizadas = detalhes.Select( d => d.IdLavoura.Value).ToList();
                // The dialog gets the common value only when all selected rows agree. For example,
                // 30 and 30 give 30, while 30 and 50 give 0.
                var percentagem = (detalhes.Select(d => d.PercentagemColhida).Distinct().Count() > 1 ? 0 : detalhes.First().PercentagemColhida);
                var percentagemInformada = view.EditaPercentagemColhida(lavourasUtilizadas, percentagem);
                if (!percentagemInformada.HasValue) return;
                foreach (var detalhe in detalhes)
                {
                    // Detalhe.PercentagemColhida has no setter, so the value goes into each row's
                    // Lavoura. ResetBindings then redraws the rows and the area-weighted total.
                    detalhe.Lavoura.PercentagemColhida = percentagemInformada.Value;
                }
                Detalhes.ResetBindings();
            }
            catch (Exception excecao)
            {
                if (excecao is ArgumentOutOfRangeException) return;
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void AtivaLavouras(IEnumerable<int> indices)
        {
            try
            {
                // IsAlteracaoHabilitada reads the same permission as IsAtivacaoHabilitada. The
                // same check guards InativaLavouras.
                if (IsAlteracaoHabilitada == false) return;
                var detalhes = new List<Detalhe>();
                foreach (var indice in indices)
                {
                    if (indice == Detalhes.Count - 1) continue;
                    detalhes.Add(Detalhes[indice]);
                }
                if (!detalhes.Any()) return;
                if (view.Confirma("Confirma ativação?") == false) return;
                view.showWaitCursor();
                var lavourasUtilizadas = detalhes.Select(d => d.IdLavoura.Value).ToArray();
                // The server update for all selected ids comes first. Only after it returns does
                // each row's Situacao setter flip the status and raise its own change notice.
                PlanejamentoAgricola.AlteraSituacaoDeLavouras(Login.SessionId, lavourasUtilizadas, true);
                foreach (var detalhe in detalhes)
                {
                    detalhe.Situacao = "ATIVA";
                }
                CacheLocal.Lavouras = null;
            }
            catch (Exception excecao)
            {
                if (excecao is ArgumentOutOfRangeException) return;
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Mirror of AtivaLavouras: same selection rules, with false sent to the server and
        /// "INATIVA" set locally.
        /// </summary>
        public void InativaLavouras(IEnumerable<int> indices)
        {
            try
            {
                if (IsAlteracaoHabilitada == false) return;
                var detalhes = new List<Detalhe>();
                foreach (var indice in indices)
                {
                    if (indice == Detalhes.Count - 1) continue;
                    detalhes.Add(Detalhes[indice]);
                }
                if (!detalhes.Any()) return;
                if (view.Confirma("Confirma inativação?") == false) return;
                view.showWaitCursor();
                var lavourasUtilizadas = detalhes.Select(d => d.IdLavoura.Value).ToArray();
                PlanejamentoAgricola.AlteraSituacaoDeLavouras(Login.SessionId, lavourasUtilizadas, false);
                foreach (var detalhe in detalhes)
                {
                    detalhe.Situacao = "INATIVA";
                }
                CacheLocal.Lavouras = null;
            }
            catch (Exception excecao)
            {
                if (excecao is ArgumentOutOfRangeException) return;
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void carregaLavouras()
        {
            try
            {
                view.showWaitCursor();
                Detalhes.ClearAll();
                // List change events stay off while rows are added one by one and are turned back
                // on for a single reset at the end, so bound grids redraw once instead of once per
                // row. If the load fails, finally turns them back on.
                Detalhes.RaiseListChangedEvents = false;
                // Queries with the session and the current filter's year and crop; unapplied edits
                // to Filtro are included because they live in the same object.
                var lavouras = PlanejamentoAgricola.ListaLavourasDTO(Login.SessionId, IdAnoAgricola, Safra).ToList();
                foreach (var lavoura in lavouras)
                {
                    var empresa = Facilities.Caches.Cache.EmpresaCache.Consulta(lavoura.IdEmpresa);
                    var detalhe = new Detalhe(empresa, lavoura);

                    Detalhes.AddItem(detalhe);
                }
                // The FilterManager gets the full set as its original data, and the visible list
                // becomes what the current column selections let through, so auto-filters survive
                // a reload.
                filterManager.ReplaceOriginalData(Detalhes.ToList());
                Detalhes.Replace(filterManager.FilteredData.ToList());
                // The totals row receives Detalhes itself, so its sums read the live rows on every
                // access.
                Detalhes.AddItem(new Sumario(Detalhes));
                Detalhes.RaiseListChangedEvents = true;
                Detalhes.ResetBindings();
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
            finally
            {
                Detalhes.RaiseListChangedEvents = true;
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Copies the dialog result field by field; several names differ between the two DTOs, such
        /// as NomeFazenda to NomeDaFazenda and Ordem to OrdemDePlantio. Properties not listed keep
        /// whatever value the target already had.
        /// </summary>
        private void adapta(EditaLavouraDTO editaLavoura, LavouraDTO lavoura)
        {
            lavoura.AnoFormatado = editaLavoura.Lavoura.NomeAnoAgricola;
            lavoura.Area = editaLavoura.Lavoura.Area;
            lavoura.CodigoTalhao = editaLavoura.Lavoura.CodigoTalhao;
            lavoura.DataDePlantioFinal = editaLavoura.Lavoura.DataDePlantioFinal;
            lavoura.DataDePlantioInicial = editaLavoura.Lavoura.DataDePlantioInicial;
            lavoura.DataMedia = editaLavoura.Lavoura.DataMedia;
            lavoura.IdAnoAgricola = editaLavoura.Lavoura.IdAnoAgricola;
            lavoura.IdEmpresa = editaLavoura.Lavoura.IdEmpresa;
            lavoura.IdLavoura = editaLavoura.Lavoura.IdLavoura;
            lavoura.IdTalhao = editaLavoura.Lavoura.IdTalhao;
            lavoura.NomeDaFazenda = editaLavoura.Lavoura.NomeFazenda;
            lavoura.NomeVariedade = editaLavoura.Lavoura.NomeDaVaridade;
            lavoura.NomeTalhao = editaLavoura.Lavoura.NomeTalhao;
            lavoura.NomeCultura = editaLavoura.Lavoura.NomeCultura;
            lavoura.NumeroDaInscricaoEstadual = editaLavoura.Lavoura.NumeroDaInscricaoEstadual;
            lavoura.OrdemDePlantio = editaLavoura.Lavoura.Ordem;
            lavoura.PercentagemColhida = editaLavoura.Lavoura.PercentagemColhida;
            lavoura.Producao = editaLavoura.Lavoura.Producao;
            lavoura.Produtividade = editaLavoura.Lavoura.Produtividade;
            lavoura.Safra = editaLavoura.Lavoura.Safra;
            lavoura.Situacao = editaLavoura.Lavoura.Situacao;
        }

        #region Classes Internas

        /// <summary>
        /// One grid row: a read-through view over a LavouraDTO plus its company. Its properties are
        /// virtual so Sumario can replace each one with a total or null.
        /// </summary>
        public class Detalhe : INotifyPropertyChanged
        {
            /// <summary>
            /// NonSerialized on the handler field keeps subscribers out of formatter-based
            /// serialization of the row.
            /// </summary>
            [NonSerialized]
            private PropertyChangedEventHandler propertyChanged;

            public event PropertyChangedEventHandler PropertyChanged
            {
                add => propertyChanged += value;
                remove => propertyChanged -= value;
            }

            protected void notify(string nomeDaPropriedade)
                => propertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomeDaPropriedade));

            private EmpresaDTO empresa;
            public EmpresaDTO Empresa
            {
                get => empresa;
                set
                {
                    // NomeEmpresa is derived from Empresa, so both are notified.
                    if (Equals(empresa, value)) return;
                    empresa = value;
                    notify(nameof(this.NomeEmpresa));
                    notify(nameof(this.Empresa));
                }
            }
            public LavouraDTO Lavoura { get; }
            public virtual int? IdLavoura => Lavoura.IdLavoura;
            public virtual string AnoFormatado => Lavoura.AnoFormatado;
            public virtual string Safra => Lavoura.Safra;
            public virtual string CodigoENomeTalhao => Lavoura.CodigoENomeTalhao;
            public virtual int? IdEmpresa => Lavoura.IdEmpresa;
            public virtual string NomeEmpresa => Empresa != null ? Empresa.Nome : string.Empty;
            public virtual string NomeDaFazenda => Lavoura.NomeDaFazenda;
            public virtual string NumeroDaInscricaoEstadual => Lavoura.NumeroDaInscricaoEstadual;
            public virtual string NomeCultura => Lavoura.NomeCultura;
            public virtual string NomeVariedade => Lavoura.NomeVariedade;
            public virtual decimal Area => Lavoura.Area;
            public virtual int? OrdemDePlantio => Lavoura.OrdemDePlantio;
            public virtual DateTime? DataDePlantioInicial => Lavoura.DataDePlantioInicial;
            public virtual DateTime? DataDePlantioFinal => Lavoura.DataDePlantioFinal;
            public virtual DateTime? DataMedia => Lavoura.DataMedia;
            public virtual decimal Produtividade => Lavoura.Produtividade;
            public virtual decimal ProdutividadeEfetiva => Lavoura.ProdutividadeEfetiva;
            /// <summary>
            /// Rounds to two places with decimal.Round's default to-even rule. For example, 3600
            /// gives 60.00 and 4000 gives 66.67 (from 66.666…).
            /// </summary>
            public virtual decimal ProdutividadeEfetivaEmSacas => decimal.Round(Lavoura.ProdutividadeEfetiva / 60, 2);
            public virtual int Producao => Lavoura.Producao;
            public virtual decimal PercentagemColhida => Lavoura.PercentagemColhida;
            public virtual string Situacao
            {
                // The bool maps to "ATIVA" or "INATIVA"; the setter treats any string other than
                // exactly "ATIVA" as inactive.
                get => Lavoura.Situacao ? "ATIVA" : "INATIVA";
                set
                {
                    Lavoura.Situacao = value == "ATIVA";
                    notify(nameof(this.Situacao));
                }
            }

            /// <summary>
            /// Leaves Lavoura null, so every read-through property would throw. Sumario uses this
            /// constructor, which is why it overrides each of them.
            /// </summary>
            public Detalhe()
            {
            }

            public Detalhe(EmpresaDTO empresa, LavouraDTO lavoura)
            {
                // Set through the property, so the change notices fire before any handler can be
                // attached.
                Empresa = empresa;
                Lavoura = lavoura;
            }
        }

        /// <summary>
        /// Totals row placed last in Detalhes. Text columns read null, and numbers are sums or
        /// area-weighted averages over the rows above it, computed on each read.
        /// </summary>
        public class Sumario : Detalhe
        {
            private readonly ExtendedBindingList<Detalhe> detalhes;
            /// <summary>
            /// Takes every item but the last, assuming this row is the last one. If it is not at
            /// the end, the sums drop whichever row is last instead.
            /// </summary>
            private List<Detalhe> baseDeCalculo => detalhes.Take(detalhes.Count - 1).ToList();
            public override int? IdLavoura => null;
            public override string AnoFormatado => null;
            public override string Safra => null;
            public override string CodigoENomeTalhao => null;
            public override int? IdEmpresa => null;
            public override string NomeEmpresa => null;
            public override string NomeDaFazenda => null;
            public override string NumeroDaInscricaoEstadual => null;
            public override string NomeCultura => null;
            public override string NomeVariedade => null;
            public override decimal Area => baseDeCalculo.Sum(b => b.Area);
            public override int? OrdemDePlantio => null;
            public override DateTime? DataDePlantioInicial => null;
            public override DateTime? DataDePlantioFinal => null;
            public override DateTime? DataMedia => null;
            /// <summary>
            /// Area-weighted average. For example, rows with area 10 at 50 and area 30 at 70 give
            /// (500 + 2100) / 40 = 65.00. Zero total area yields 0 instead of dividing by zero.
            /// </summary>
            public override decimal Produtividade => Area == 0 ? 0 : decimal.Round(baseDeCalculo.Sum(b => (b.Produtividade * b.Area)) / Area, 2);
            public override decimal ProdutividadeEfetiva => Area == 0 ? 0 : decimal.Round(baseDeCalculo.Sum(b => b.ProdutividadeEfetiva * b.Area) / Area, 2);
            /// <summary>
            /// Built from the already rounded weighted ProdutividadeEfetiva, so it is rounded
            /// twice.
            /// </summary>
            public override decimal ProdutividadeEfetivaEmSacas => decimal.Round(ProdutividadeEfetiva / 60, 2);
            public override int Producao => baseDeCalculo.Sum(b => b.Producao);
            /// <summary>
            /// Weighted by area like Produtividade. For example, 10 ha fully harvested and 30 ha at
            /// 0 give 25.00.
            /// </summary>
            public override decimal PercentagemColhida => Area == 0 ? 0 : decimal.Round(baseDeCalculo.Sum(b => b.PercentagemColhida * b.Area) / Area, 2);
            public override string Situacao => null;
            public Sumario(ExtendedBindingList<Detalhe> detalhes)
                => this.detalhes = detalhes;
        }

        #endregion
    }
}
