// Stand-in for the company's web service: farms and their plots.
using System.Linq;
using DataTransfer.DTO;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraFazendas()
        {
            Rota("PlanejamentoAgricola/ConsultaFazendasDTO", r =>
            {
                var dto = new FazendasDTO { Fazendas = Dados.Fazendas.OrderBy(f => f.Nome).Select(linhaDaFazenda).ToList() };
                dto.Fazendas.Add(new FazendasDTO.FazendaDTO { NomeDaFazenda = "Total: " + Dados.Fazendas.Count + " fazenda(s)" });
                return dto;
            });
            Rota("PlanejamentoAgricola/ConsultaEditaFazendaDTO", r =>
            {
                int id = r.Valor<int>("idFazenda");
                var f = id == 0 ? new Fazenda { Ativa = true } : fazenda(id);
                return new EditaFazendaDTO
                {
                    Fazenda = new EditaFazendaDTO.FazendaDTO
                    {
                        IdFazenda = f.Id, Nome = f.Nome, IdEmpresa = f.IdEmpresa, IdUnidadeDeNegocio = f.IdUnidadeDeNegocio,
                        NumeroDaInscricaoEstadual = f.NumeroDaInscricaoEstadual, Ativa = f.Ativa
                    }
                };
            });
            Rota("PlanejamentoAgricola/SalvaFazenda", r =>
            {
                var dto = r.Valor<EditaFazendaDTO.FazendaDTO>("fazenda");
                var f = dto.IdFazenda == 0 ? new Fazenda { Id = ProximoId(Dados.Fazendas, x => x.Id, "FAZENDA") } : fazenda(dto.IdFazenda);
                if (dto.IdFazenda == 0) Dados.Fazendas.Add(f);
                f.Nome = dto.Nome;
                f.IdEmpresa = dto.IdEmpresa;
                f.IdUnidadeDeNegocio = dto.IdUnidadeDeNegocio;
                f.NumeroDaInscricaoEstadual = dto.NumeroDaInscricaoEstadual;
                f.Ativa = dto.Ativa;
                RegistraHistorico(r, "FAZENDA", f.Id, dto.IdFazenda == 0 ? "INCLUSAO" : "ALTERACAO");
                return linhaDaFazenda(f);
            });
            Rota("PlanejamentoAgricola/ExcluiFazenda", r =>
            {
                var f = fazenda(r.Valor<int>("idFazenda"));
                if (Dados.Talhoes.Any(t => t.IdFazenda == f.Id))
                    throw new ErroDeNegocio("A fazenda " + f.Nome + " tem talhões e não pode ser excluída.");
                Dados.Fazendas.Remove(f);
                RegistraHistorico(r, "FAZENDA", f.Id, "EXCLUSAO");
                return null;
            });
            Rota("PlanejamentoAgricola/AtivaFazenda", r => alteraSituacao(r, true));
            Rota("PlanejamentoAgricola/DesativaFazenda", r => alteraSituacao(r, false));
            Rota("PlanejamentoAgricola/ListaTalhoesDaFazenda", r =>
                Dados.Talhoes.Where(t => t.IdFazenda == r.Valor<int>("idFazenda")).OrderBy(t => t.Codigo).ToList());
            Rota("PlanejamentoAgricola/SalvaTalhao", r =>
            {
                var dto = r.Valor<EditaTalhaoDTO.TalhaoDTO>("talhao");
                if (Dados.Talhoes.Any(t => t.IdFazenda == dto.IdFazenda && t.IdTalhao != dto.IdTalhao && t.Codigo == dto.Codigo))
                    return new { Resultado = (object)null, sucesso = false, mensagemErro = "O código " + dto.Codigo + " já é usado por outro talhão desta fazenda." };
                fazenda(dto.IdFazenda);
                bool novo = dto.IdTalhao == 0;
                if (novo)
                    dto.IdTalhao = ProximoId(Dados.Talhoes, t => t.IdTalhao, "TALHAO");
                else
                    Dados.Talhoes.Remove(talhao(dto.IdTalhao));
                Dados.Talhoes.Add(dto);
                RegistraHistorico(r, "TALHAO", dto.IdTalhao, novo ? "INCLUSAO" : "ALTERACAO");
                return new { Resultado = dto, sucesso = true, mensagemErro = (string)null };
            });
            Rota("PlanejamentoAgricola/ExcluiTalhao", r =>
            {
                var t = talhao(r.Valor<int>("idTalhao"));
                if (Dados.Lavouras.Any(l => l.IdTalhao == t.IdTalhao))
                    throw new ErroDeNegocio("O talhão " + t.Codigo + " tem lavouras e não pode ser excluído.");
                Dados.Talhoes.Remove(t);
                RegistraHistorico(r, "TALHAO", t.IdTalhao, "EXCLUSAO");
                return null;
            });
        }

        private Fazenda fazenda(int id) => Dados.Fazendas.FirstOrDefault(f => f.Id == id) ?? throw new ErroDeNegocio("Fazenda não encontrada.");

        private EditaTalhaoDTO.TalhaoDTO talhao(int id) => Dados.Talhoes.FirstOrDefault(t => t.IdTalhao == id) ?? throw new ErroDeNegocio("Talhão não encontrado.");

        private FazendasDTO.FazendaDTO linhaDaFazenda(Fazenda f) => new FazendasDTO.FazendaDTO
        {
            IdFazenda = f.Id,
            NomeDaFazenda = f.Nome,
            NomeDaEmpresa = Dados.Empresas.FirstOrDefault(e => e.Id == f.IdEmpresa)?.Nome,
            NomeDaUnidade = Dados.UnidadesDeNegocio.FirstOrDefault(u => u.Id == f.IdUnidadeDeNegocio)?.Nome,
            Ativa = f.Ativa ? "Sim" : "Não"
        };

        private object alteraSituacao(Requisicao r, bool ativa)
        {
            var f = fazenda(r.Valor<int>("idFazenda"));
            f.Ativa = ativa;
            RegistraHistorico(r, "FAZENDA", f.Id, "ALTERACAO");
            return null;
        }
    }
}
