/*
 * Main window, whose menu items each run an action. Most of them create a screen and Show it. The
 * budget item instead asks in turn for an agricultural year, a season and a ledger account,
 * stopping if any prompt returns nothing. It then posts the three choices to a REST endpoint and
 * shows the returned variable costs in a modal dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Constants.VO;
using DataTransfer.DTO;
using Domain.selectable;
using Facilities.Caches;
using Facilities.classes;
using IxsaVan.generico;
using Presentation.Infra.Context;
using WebserviceClients.Rest;

namespace RenvoLio
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens the program's screens.
    /// </summary>
    public class FPrincipal : Form
    {
        private readonly MenuStrip menu = new MenuStrip();

        public FPrincipal()
        {
            Text = Context.NomeDoAplicativo + " - " + Login.NomeDoUsuario;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1100, 720);
            MainMenuStrip = menu;
            Controls.Add(menu);
            adiciona("Fazendas", () => new FFazendas().Show());
            adiciona("Culturas", () => new FCulturas().Show());
            adiciona("Lavouras", () => new FLavouras().Show());
            adiciona("Atividades agrícolas", () => new FAtividadesAgricolas().Show());
            adiciona("Orçamento agrícola", abreOrcamentoAgricola);
            adiciona("Demanda de insumos", () => new FDemandaDeInsumos().Show());
            adiciona("Demanda consolidada de insumos", () => new FDemandaConsolidadaDeInsumos().Show());
        }

        private void adiciona(string texto, Action acao)
        {
            // Sender and event arguments are dropped, so each action takes no parameters.
            menu.Items.Add(new ToolStripMenuItem(texto, null, (s, e) => acao()));
        }

        private void abreOrcamentoAgricola()
        {
            // This GenericForm only hosts the selection prompts and the error message, and it is
            // disposed when the method ends.
            using (var view = new GenericForm())
            {
                try
                {
                    var fabrica = new ExtendedSelectableListFactory();
                    var ano = view.SelecionaItem("Seleção de ano agrícola", fabrica.Create(Cache.AnoAgricolaCache.AnosAgricolas));
                    // A null result means the prompt was cancelled, so nothing is opened.
                    if (ano == null) return;
                    var safra = view.SelecionaItem("Seleção de safra", fabrica.Create(SafraVO.Nomes(Cache.ParametroDeSistemaCache.ValorDeParametro("MODELO_SAFRAS"))));
                    if (safra == null) return;
                    var contas = new ExtendedSelectableList();
                    // The accounts are listed by hand so that each caption reads classification, a
                    // dash and then the name.
                    contas.AddRange(Cache.ContaContabilCache.ContasContabeis.Select(c => new SelectableItem(c.Id, c.Classificacao + " - " + c.Nome)));
                    var conta = view.SelecionaItem("Seleção de conta contábil", contas);
                    if (conta == null) return;
                    // The season is sent as its caption text, while the year and the account are
                    // sent as ids.
                    var custos = RestClient.Post<CustosVariaveisDTO>("PlanejamentoAgricolaAPI/OrcamentosAgricolas/ConsultaCustosVariaveis",
                        new { idAnoAgricola = ano.Id, safra = safra.Caption, idContaContabil = conta.Id });
                    using (var form = new FCustosVariaveis(custos))
                        form.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    // A failure in any prompt, in the request or in the cost dialog ends up here
                    // and is shown through the host form.
                    view.showMessage(ex);
                }
            }
        }
    }
}
