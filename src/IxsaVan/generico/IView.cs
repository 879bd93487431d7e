/*
 * Operations a view model asks of its window: cursors, warnings, information, yes/no confirmation,
 * single or multiple item choice, filter options and transaction history display.
 */
using System;
using System.Collections.Generic;
using Domain.selectable;

namespace IxsaVan.generico
{
    public interface IView
    {
        void showWaitCursor();
        void showDefaultCursor();
        void showMessage(Exception ex);
        void showMessage(string msg);
        void showInfo(string msg);
        bool Confirma(string pergunta);
        SelectableItem SelecionaItem(string titulo, ExtendedSelectableList itens);
        List<int> SelecionaMultiplosItens(string titulo, ExtendedSelectableList itens, List<int> idsSelecionados, bool aceitaSemSelecao = false);
        bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes);
        void ApresentaHistoricoDeTransacoes(string tabela, int id, string nome);
    }
}
