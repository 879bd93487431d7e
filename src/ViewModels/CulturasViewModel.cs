/*
 * Loads the culture list from the PlanejamentoAgricola service and shows it as a bindable list of
 * rows. It also runs the add, edit, delete, view, varieties and history actions the view asks for
 * by row index. The service result is kept in culturas, and each of its Items is wrapped by a
 * CulturaVM in CulturasVM, so both lists share the same Item objects. Every change keeps both
 * lists in step and then clears CacheLocal.Culturas. Errors are passed to view.showMessage instead
 * of being thrown, and the wait cursor is reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using Facilities.main;
using RenvoLio.Interfaces;
using WebserviceClients.Services;
using Infra.Type;

namespace RenvoLio.ViewModels
{
    public class CulturasViewModel : GRBase.viewModel.VmBase
    {
        /// <summary>
        /// The view shows cursors, messages and dialogs; this class never touches UI controls
        /// itself.
        /// </summary>
        private readonly ICulturasView view;
        /// <summary>
        /// Holds the last service result. carregaCulturas reads its Itens, so it must have been set
        /// by recuperaCulturas first.
        /// </summary>
        private CulturasDTO culturas;

        /// <summary>
        /// Evaluated on every read, so a change to the user's rights takes effect without
        /// rebuilding the view model. The add, edit and delete methods return silently when the
        /// matching flag is false.
        /// </summary>
        public bool IsInclusaoHabilitada => Login.PodeAcessar(FuncoesPlanejamentoAgricola.Inclusao_de_culturas);
        public bool IsAlteracaoHabilitada => Login.PodeAcessar(FuncoesPlanejamentoAgricola.Alteracao_de_culturas);
        public bool IsExclusaoHabilitada => Login.PodeAcessar(FuncoesPlanejamentoAgricola.Exclusao_de_culturas);

        /// <summary>
        /// Row indices passed to the public methods are positions in this list, which can differ
        /// from positions in culturas.Itens after Ordena.
        /// </summary>
        public ExtendedBindingList<CulturaVM> CulturasVM { get; } = new ExtendedBindingList<CulturaVM>();

        public CulturasViewModel(ICulturasView view)
        {
            // The order matters: carregaCulturas builds rows from the list that recuperaCulturas
            // fetched.
            this.view = view;
            recuperaCulturas();
            carregaCulturas();
        }

        public void Atualiza()
        {
            try
            {
                view.showWaitCursor();

                // Refreshes only the unit-of-measure cache before the culture list is fetched and
                // rebuilt.
                Cache.Atualiza(new List<CacheBase> { Cache.UnidadeDeMedidaCache });
                recuperaCulturas();
                carregaCulturas();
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

                // Sorts only the displayed rows, always in descending order by the named CulturaVM
                // property; culturas.Itens keeps its original order.
                CulturasVM.Sort(nomeDaPropriedade, ListSortDirection.Descending);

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

        public void IncluiCultura()
        {
            try
            {
                if (!IsInclusaoHabilitada)
                    return;

                // Defaults for a new record: active, and Comercial = 1, which adapta turns into
                // IsComercial = true.
                var novaCultura = new CulturaDTO
                {
                    Ativo = true,
                    Comercial = 1
                };

                // EditaCultura returns false when the dialog does not confirm, and then nothing is
                // added. The false flag here matches AlteraCultura; ConsultaCultura passes true.
                if (!view.EditaCultura(novaCultura, false))
                    return;

                var cultura = new CulturasDTO.Item();
                adapta(novaCultura, cultura);

                // Added to culturas.Itens and to CulturasVM with the same Item object, so later
                // edits through the row reach both lists.
                culturas.Itens.Add(cultura);

                CulturasVM.AddItem(new CulturaVM(cultura));
                CulturasVM.ResetBindings();

                // Cleared after each successful add, edit or delete.
                CacheLocal.Culturas = null;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }

        public void AlteraCultura(int indice)
        {
            try
            {
                if (!IsAlteracaoHabilitada)
                    return;

                var viewModel = CulturasVM[indice];
                view.showWaitCursor();
                // Fetches the full CulturaDTO from the service because the dialog edits a
                // CulturaDTO, not the list Item. A null result becomes an error message.
                var cultura = PlanejamentoAgricola.ConsultaCultura(Login.SessionId, viewModel.IdCultura);
                if (cultura == null) throw new Exception("Cultura não encontrada!");
                view.showDefaultCursor();

                if (!view.EditaCultura(cultura, false))
                    return;

                // Copies the edited values into the Item that the row already wraps. No new row is
                // created, so ResetBindings is enough to redraw it.
                adapta(cultura, viewModel.Cultura);

                CulturasVM.ResetBindings();

                CacheLocal.Culturas = null;
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                if (ex is ArgumentOutOfRangeException) return;
                
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// An index outside CulturasVM raises ArgumentOutOfRangeException, which is swallowed
        /// without a message; the same holds in the other index-based methods.
        /// </summary>
        public void ExcluiCultura(int indice)
        {
            try
            {
                if (!IsExclusaoHabilitada)
                    return;

                var cultura = CulturasVM[indice];

                // Confirmation comes before the wait cursor and the service call, so declining
                // changes nothing.
                if (!view.Confirma("Confirma exclusão?"))
                    return;

                view.showWaitCursor();

                // Local lists are changed only after the service call returns. If it throws, both
                // lists stay as they were and the error is shown.
                PlanejamentoAgricola.ExcluiCultura(Login.SessionId, cultura.IdCultura);

                // Ordena reorders only CulturasVM, so culturas.Itens loses the row's own Item, not
                // the one at the same index.
                culturas.Itens.Remove(cultura.Cultura);
                CulturasVM.RemoveAt(indice);

                CacheLocal.Culturas = null;
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ConsultaCultura(int indice)
        {
            try
            {
                var viewModel = CulturasVM[indice];

                view.showWaitCursor();

                var cultura = PlanejamentoAgricola.ConsultaCultura(Login.SessionId, viewModel.IdCultura);

                if (cultura == null) throw new Exception("Cultura não encontrada!");

                view.showDefaultCursor();

                // The true flag opens the same dialog used for editing, and its return value is
                // ignored here.
                view.EditaCultura(cultura, true);

            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                if (ex is ArgumentOutOfRangeException) return;

                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ConsultaVariedades(int indice)
        {
            try
            {
                var viewModel = CulturasVM[indice];

                view.ApresentaVariedades(viewModel.IdCultura);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                if (ex is ArgumentOutOfRangeException) return;

                view.showMessage(ex);
            }
        }

        public void ConsultaLog(int indice)
        {
            try
            {
                var viewModel = CulturasVM[indice];

                // The "CULTURAS" label, the id and the display name are passed so the view can
                // show the transaction history for this record.
                view.ApresentaHistoricoDeTransacoes("CULTURAS", viewModel.IdCultura, viewModel.Nome);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                if (ex is ArgumentOutOfRangeException) return;

                view.showMessage(ex);
            }
        }

        #region PrivateMethods

        private void recuperaCulturas()
        {
            try
            {
                view.showWaitCursor();

                // If this call throws, culturas keeps its previous value, which is still null on
                // the first load.
                culturas = PlanejamentoAgricola.ListaCulturasDTO(Login.SessionId);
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

        private void carregaCulturas()
        {
            try
            {
                view.showWaitCursor();
                // Rows are rebuilt from scratch, so any ordering applied by Ordena is lost.
                CulturasVM.ClearAll();
                // Change events are turned off during the bulk add, so bound controls get one
                // reset at the end instead of one event per item.
                CulturasVM.RaiseListChangedEvents = false;
                culturas.Itens.ForEach(c => CulturasVM.AddItem(new CulturaVM(c)));
                CulturasVM.RaiseListChangedEvents = true;
                CulturasVM.ResetBindings();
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
        /// Maps the dialog's CulturaDTO onto a list Item field by field. Cobertura and Comercial
        /// are integers that become true only when they equal 1; for example Comercial = 0 or 2
        /// gives IsComercial = false.
        /// </summary>
        private void adapta(CulturaDTO cultura, CulturasDTO.Item item)
        {
            item.IdCultura = cultura.Id;
            item.Nome = cultura.Nome;
            item.IsAtiva = cultura.Ativo;
            item.IsCobertura = cultura.Cobertura == 1;
            item.IsComercial = cultura.Comercial == 1;
            item.IdContaCulturasEmFormacao = cultura.IdContaCulturasEmFormacao;
            item.IdContaCmv = cultura.IdContaCmv;
            item.IdContaDeReceita = cultura.IdContaDeReceita;
            item.ClassificacaoDaContaDeCulturasEmFormacao = cultura.ClassificacaoDaContaDeCulturasEmFormacao;
            item.ClassificacaoDaContaDeCmv = cultura.ClassificacaoDaContaDeCmv;
            item.ClassificacaoDaContaDeReceita = cultura.ClassificacaoDaContaDeReceita;
            item.NomeDaContaDeCulturasEmFormacao = cultura.NomeDaContaDeCulturasEmFormacao;
            item.NomeDaContaDeCmv = cultura.NomeDaContaDeCmv;
            item.NomeDaContaDeReceita = cultura.NomeDaContaDeReceita;
            item.PesoEspecifico = cultura.PesoEspecifico;
        }

        #endregion

        #region Classes

        /// <summary>
        /// Display row that reads the wrapped Item live instead of copying it. Shown values change
        /// whenever the Item changes, but bound controls redraw when the owning list calls
        /// ResetBindings.
        /// </summary>
        public class CulturaVM : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public CulturasDTO.Item Cultura { get; }
            public int IdCultura => Cultura.IdCultura;
            public string Nome => Cultura.Nome;
            public string Situacao => Cultura.IsAtiva ? "Ativa" : "Inativa";

            /// <summary>
            /// Combines classification and name, for example "3.1" and "Vendas" give "3.1 -
            /// Vendas". A null classification gives null even when a name is present, and a null
            /// name gives "3.1 - ".
            /// </summary>
            public string DescricaoDaContaDeCulturasEmFormacao
            {
                get
                {
                    return Cultura.ClassificacaoDaContaDeCulturasEmFormacao != null
                        ? $"{ Cultura.ClassificacaoDaContaDeCulturasEmFormacao } - { Cultura.NomeDaContaDeCulturasEmFormacao }"
                        : null;
                }
            }

            public string DescricaoDaContaDeCmv
            {
                get
                {
                    return Cultura.ClassificacaoDaContaDeCmv != null
                        ? $"{ Cultura.ClassificacaoDaContaDeCmv } - { Cultura.NomeDaContaDeCmv }"
                        : null;
                }
            }

            public string DescricaoDaContaDeReceita
            {
                get
                {
                    return Cultura.ClassificacaoDaContaDeReceita != null
                        ? $"{ Cultura.ClassificacaoDaContaDeReceita } - { Cultura.NomeDaContaDeReceita }"
                        : null;
                }
            }

            public CulturaVM(CulturasDTO.Item cultura) => Cultura = cultura;
        }
        #endregion

    }
}
