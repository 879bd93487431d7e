/*
 * A test double for the views' interface that records every message in a list and answers
 * confirmations, single and multiple picks and auto-filter choices through properties each test
 * can set. Cursor calls do nothing, and a history request only stores the table and id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.selectable;

namespace RenvoLio.Tests
{
    /// <summary>
    /// Test double of the views' interface: records what the view model shows and answers its
    /// questions the way the test says.
    /// </summary>
    public class VistaDeTeste : GRBase.generico.IView
    {
        public List<string> Mensagens { get; } = new List<string>();
        public bool Resposta { get; set; } = true;
        /// <summary>
        /// By default a single pick takes the first item, or null on an empty list.
        /// </summary>
        public Func<ExtendedSelectableList, SelectableItem> EscolheItem { get; set; } = l => l.FirstOrDefault();
        /// <summary>
        /// By default a multiple pick selects every id offered.
        /// </summary>
        public Func<ExtendedSelectableList, List<int>> EscolheItens { get; set; } = l => l.Select(i => i.Id).ToList();
        public Action<SelectableList> EscolheOpcoes { get; set; } = o => { };
        public string Historico { get; private set; }

        public void showWaitCursor() { }
        public void showDefaultCursor() { }
        public void showMessage(Exception ex) => Mensagens.Add(ex.Message);
        public void showMessage(string msg) => Mensagens.Add(msg);
        public void showInfo(string msg) => Mensagens.Add(msg);
        public bool Confirma(string pergunta) => Resposta;
        public SelectableItem SelecionaItem(string titulo, ExtendedSelectableList itens) => EscolheItem(itens);
        /// <summary>
        /// The title, the current selection and the empty-selection flag are ignored; only
        /// EscolheItens decides the answer.
        /// </summary>
        public List<int> SelecionaMultiplosItens(string titulo, ExtendedSelectableList itens, List<int> idsSelecionados, bool aceitaSemSelecao = false) => EscolheItens(itens);

        /// <summary>
        /// The options are changed in place by EscolheOpcoes, and Resposta says whether the dialog
        /// was confirmed.
        /// </summary>
        public bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes)
        {
            EscolheOpcoes(opcoes);
            return Resposta;
        }

        /// <summary>
        /// Stored as table and id joined by "/", for example "COEFICIENTES/1"; the name is dropped.
        /// </summary>
        public void ApresentaHistoricoDeTransacoes(string tabela, int id, string nome) => Historico = tabela + "/" + id;
    }
}
