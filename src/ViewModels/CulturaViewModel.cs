/*
 * View model for editing a CulturaDTO. Its properties read and write the record directly, turning
 * the integer Comercial and Cobertura fields into booleans, and the three account descriptions are
 * built from classification and name. Salva checks the required fields, sends the record through
 * SalvaCultura, stores the returned id and closes the view with OK when it is a form. The
 * Seleciona methods offer every cached ContaContabilDTO for choice and the Remove methods clear
 * one; both update the account id, classification and name, then announce the matching
 * description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Domain.selectable;
using Facilities.Caches;
using Facilities.classes;
using IxsaVan.generico;
using IxsaVan.viewModel;
using WebserviceClients.Services;

namespace RenvoLio.ViewModels
{
    public class CulturaViewModel : VmBase
    {
        private readonly IView view;

        public CulturaDTO Cultura { get; }
        public bool IsModoConsulta { get; }
        public List<UnidadeDeMedidaDTO> UnidadesDeMedida => Cache.UnidadeDeMedidaCache.UnidadesDeMedida;

        public bool IsAtiva { get => Cultura.Ativo; set => Cultura.Ativo = value; }
        public string Nome { get => Cultura.Nome; set => Cultura.Nome = value; }
        public int? IdUnidadeDeMedida { get => Cultura.IdUnidadeDeMedida; set => Cultura.IdUnidadeDeMedida = value; }
        /// <summary>
        /// Any stored value other than 1 reads as false; setting writes 1 or 0.
        /// </summary>
        public bool IsComercial { get => Cultura.Comercial == 1; set => Cultura.Comercial = value ? 1 : 0; }
        public bool IsCobertura { get => Cultura.Cobertura == 1; set => Cultura.Cobertura = value ? 1 : 0; }
        public decimal? FatorDeConversaoBushelSaca { get => Cultura.FatorDeConversaoBushelSaca; set => Cultura.FatorDeConversaoBushelSaca = value; }
        public decimal? PesoEspecifico { get => Cultura.PesoEspecifico; set => Cultura.PesoEspecifico = value; }

        /// <summary>
        /// Null when the account has no classification, so a missing account shows blank;
        /// classification "1.1.02" with name "Estoque" gives "1.1.02 - Estoque".
        /// </summary>
        public string DescricaoDaContaDeCulturasEmFormacao => descricao(Cultura.ClassificacaoDaContaDeCulturasEmFormacao, Cultura.NomeDaContaDeCulturasEmFormacao);
        public string DescricaoDaContaDeCmv => descricao(Cultura.ClassificacaoDaContaDeCmv, Cultura.NomeDaContaDeCmv);
        public string DescricaoDaContaDeReceita => descricao(Cultura.ClassificacaoDaContaDeReceita, Cultura.NomeDaContaDeReceita);

        public CulturaViewModel(IView view, CulturaDTO cultura, bool isModoConsulta)
        {
            this.view = view;
            Cultura = cultura;
            IsModoConsulta = isModoConsulta;
        }

        public void Salva()
        {
            try
            {
                var mensagens = new List<string>();
                if (string.IsNullOrWhiteSpace(Nome)) mensagens.Add("Nome não informado!");
                if (IdUnidadeDeMedida == null) mensagens.Add("Unidade de medida não informada!");
                // Null and zero both count as missing.
                if ((PesoEspecifico ?? 0) == 0) mensagens.Add("Peso específico não informado!");
                // At least one type must be true, and both may be.
                if (!IsComercial && !IsCobertura) mensagens.Add("Informe ao menos um tipo (comercial ou cobertura)!");
                if (mensagens.Count > 0)
                {
                    // All failed checks are shown together, one per line, and nothing is sent.
                    view.showMessage(string.Join(Environment.NewLine, mensagens));
                    return;
                }

                view.showWaitCursor();
                // The id returned by the service replaces the record's id, so a new record carries
                // it after saving.
                Cultura.Id = PlanejamentoAgricola.SalvaCultura(Login.SessionId, Cultura);
                // Closing by DialogResult applies only when the view is a Form.
                if (view is Form form) form.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                // Also runs on the validation early return and after a failure message.
                view.showDefaultCursor();
            }
        }

        public void SelecionaContaDeCulturasEmFormacao() => selecionaConta(defineContaDeCulturasEmFormacao);
        public void SelecionaContaDeCmv() => selecionaConta(defineContaDeCmv);
        public void SelecionaContaDeReceita() => selecionaConta(defineContaDeReceita);
        public void RemoveContaDeCulturasEmFormacao() => defineContaDeCulturasEmFormacao(null);
        public void RemoveContaDeCmv() => defineContaDeCmv(null);
        public void RemoveContaDeReceita() => defineContaDeReceita(null);

        private void defineContaDeCulturasEmFormacao(ContaContabilDTO conta)
        {
            Cultura.IdContaCulturasEmFormacao = conta?.Id;
            Cultura.ClassificacaoDaContaDeCulturasEmFormacao = conta?.Classificacao;
            Cultura.NomeDaContaDeCulturasEmFormacao = conta?.Nome;
            // Only the description is announced, since the account fields have no bindable
            // property of their own here.
            notify(nameof(DescricaoDaContaDeCulturasEmFormacao));
        }

        private void defineContaDeCmv(ContaContabilDTO conta)
        {
            Cultura.IdContaCmv = conta?.Id;
            Cultura.ClassificacaoDaContaDeCmv = conta?.Classificacao;
            Cultura.NomeDaContaDeCmv = conta?.Nome;
            notify(nameof(DescricaoDaContaDeCmv));
        }

        private void defineContaDeReceita(ContaContabilDTO conta)
        {
            Cultura.IdContaDeReceita = conta?.Id;
            Cultura.ClassificacaoDaContaDeReceita = conta?.Classificacao;
            Cultura.NomeDaContaDeReceita = conta?.Nome;
            notify(nameof(DescricaoDaContaDeReceita));
        }

        /// <summary>
        /// A cancelled selection keeps the account the crop already has.
        /// </summary>
        private void selecionaConta(Action<ContaContabilDTO> define)
        {
            try
            {
                var lista = new ExtendedSelectableList();
                // Accounts without a classification get a null caption.
                lista.AddRange(Cache.ContaContabilCache.ContasContabeis
                    .Select(c => new SelectableItem(c.Id, descricao(c.Classificacao, c.Nome))));
                var item = view.SelecionaItem("Seleção de conta contábil", lista);
                // The chosen id is looked up again in the cache, so the full account record is
                // passed on.
                if (item != null) define(Cache.ContaContabilCache.Consulta(item.Id));
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }

        private static string descricao(string classificacao, string nome) => classificacao != null ? $"{ classificacao } - { nome }" : null;
    }
}
