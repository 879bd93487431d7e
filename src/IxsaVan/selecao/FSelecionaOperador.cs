/*
 * Single-choice dialog over OperadorDTO entries shown by Nome; OperadorSelecionado returns the
 * entry whose Id matches the choice, or null after cancel.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Domain.selectable;

namespace IxsaVan.selecao
{
    public class FSelecionaOperador : FSelecao
    {
        private readonly List<OperadorDTO> operadores;

        public FSelecionaOperador(List<OperadorDTO> operadores)
            : base("Operador", operadores.Select(o => new SelectableItem(o.Id, o.Nome)), false)
        {
            this.operadores = operadores;
        }

        public OperadorDTO OperadorSelecionado => operadores.FirstOrDefault(o => o.Id == Selecionados.FirstOrDefault()?.Id);
    }
}
