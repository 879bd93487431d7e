// Stand-in for the company's web service: the lists that the program's caches load.
using System.Linq;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraCadastros()
        {
            Rota("Cadastros/Empresas", r => Dados.Empresas);
            Rota("Cadastros/UnidadesDeNegocio", r => Dados.UnidadesDeNegocio);
            Rota("Cadastros/AnosAgricolas", r => Dados.AnosAgricolas);
            Rota("Cadastros/ParametrosDeSistema", r => Dados.ParametrosDeSistema);
            Rota("Cadastros/UnidadesDeMedida", r => Dados.UnidadesDeMedida);
            Rota("Cadastros/GruposDeEstoque", r => Dados.GruposDeEstoque);
            Rota("Cadastros/ItensDeEstoque", r => Dados.ItensDeEstoque);
            Rota("Cadastros/ContasContabeis", r => Dados.ContasContabeis);
            Rota("Cadastros/Fazendas", r => Dados.Fazendas.Select(f => new Domain.entity.Fazenda { Id = f.Id, Nome = f.Nome, IdEmpresa = f.IdEmpresa, NumeroDaInscricaoEstadual = f.NumeroDaInscricaoEstadual }).ToList());
            Rota("Cadastros/Culturas", r => Dados.Culturas);
            Rota("Cadastros/Variedades", r => Dados.Variedades);
            Rota("Cadastros/Lavouras", r => Dados.Lavouras.Select(l => new Domain.entity.Lavoura
            {
                Id = l.IdLavoura,
                IdAnoAgricola = l.IdAnoAgricola,
                Safra = l.Safra,
                Descricao = Dados.Talhoes.Where(t => t.IdTalhao == l.IdTalhao).Select(t => t.Codigo + " - " + t.Nome).FirstOrDefault()
            }).ToList());
            Rota("Cadastros/Operadores", r => Dados.Operadores);
            Rota("Cadastros/OperacoesAgricolas", r => Dados.OperacoesAgricolas);
            Rota("Cadastros/ItensDeImobilizado", r => Dados.ItensDeImobilizado);
        }
    }
}
