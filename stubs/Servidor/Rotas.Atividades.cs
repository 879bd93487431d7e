// Stand-in for the company's web service: the agricultural activities of the plantings.
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO.FiltroAtividadesAgricolasDTO;
using Infra.Type;
using static DataTransfer.DTO.AtividadesAgricolasDTO;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraAtividades()
        {
            Rota("PlanejamentoAgricola/ConsultaAtividadesAgricolas", r =>
            {
                var filtro = r.Valor<FiltroDTO>("filtro");
                var lavouras = Dados.Lavouras
                    .Where(l => l.IdEmpresa == filtro.IdEmpresa && l.IdAnoAgricola == filtro.IdAnoAgricola && l.Safra == filtro.Safra)
                    .OrderBy(l => l.Ordem).ToList();
                var linhas = lavouras.Select(l => new ItemDTO
                {
                    IsLavoura = true,
                    IdLavoura = l.IdLavoura,
                    Ordem = l.Ordem ?? 0,
                    Descricao = Dados.Fazendas.Find(f => f.Id == l.IdFazenda)?.Nome + " - "
                        + Dados.Talhoes.Where(t => t.IdTalhao == l.IdTalhao).Select(t => t.Codigo + " " + t.Nome).FirstOrDefault() + " - "
                        + Dados.Culturas.Find(c => c.Id == l.IdCultura)?.Nome
                }).ToList();
                linhas.AddRange(Dados.Atividades.Where(a => lavouras.Any(l => l.IdLavoura == a.IdLavoura)).Select(a => new ItemDTO
                {
                    IdLavoura = a.IdLavoura,
                    IdAtividade = a.IdAtividade,
                    IdAtividadeMae = a.IdAtividadeMae,
                    Ordem = a.Ordem,
                    Descricao = a.Descricao,
                    DataInicio = a.DataInicio,
                    DataTermino = a.DataTermino,
                    Duracao = a.Duracao,
                    RecursoProprio = a.RecursoProprio,
                    IdOperador = a.IdOperador,
                    NomeDoOperador = Dados.Operadores.Find(o => o.Id == a.IdOperador)?.Nome,
                    IdItemDeImobilizado = a.IdItemDeImobilizado,
                    CodigoDeFrotaDoItemDeImobilizado = Dados.ItensDeImobilizado.Find(i => i.Id == a.IdItemDeImobilizado)?.CodigoDeFrota,
                    NomeDoItemDeImobilizado = Dados.ItensDeImobilizado.Find(i => i.Id == a.IdItemDeImobilizado)?.Caption,
                    IdItemDeImobilizado2 = a.IdItemDeImobilizado2,
                    CodigoDeFrotaDoItemDeImobilizado2 = Dados.ItensDeImobilizado.Find(i => i.Id == a.IdItemDeImobilizado2)?.CodigoDeFrota,
                    NomeDoItemDeImobilizado2 = Dados.ItensDeImobilizado.Find(i => i.Id == a.IdItemDeImobilizado2)?.Caption
                }));
                return linhas;
            });
            Rota("PlanejamentoAgricola/SalvaAtividadesAgricolas", r =>
            {
                var excluidas = new List<int>();
                foreach (var lavoura in r.Valor<List<ItemDTO>>("itens"))
                    salvaAtividades(r, lavoura.Itens, lavoura.IdLavoura, null, excluidas);
                excluidas.ForEach(id => excluiAtividade(r, id));
                return true;
            });
        }

        /// <summary>
        /// Walks the chart's tree: new activities (id 0) get ids and hand them to their children, and
        /// each activity keeps its position among its siblings as its Ordem.
        /// </summary>
        private void salvaAtividades(Requisicao r, List<ItemDTO> itens, int idLavoura, int? idMae, List<int> excluidas)
        {
            var ordem = 0;
            foreach (var item in itens)
            {
                if (item.State == State.Deleted)
                {
                    excluidas.Add(item.IdAtividade);
                    salvaAtividades(r, item.Itens, idLavoura, item.IdAtividade, excluidas);
                    continue;
                }
                var atividade = item.IdAtividade == 0 ? null : Dados.Atividades.Find(a => a.IdAtividade == item.IdAtividade)
                    ?? throw new ErroDeNegocio("A atividade " + item.Descricao + " não existe mais.");
                if (atividade == null)
                {
                    atividade = new ItemDTO { IdAtividade = ProximoId(Dados.Atividades, a => a.IdAtividade, "ATIVIDADE_AGRICOLA") };
                    Dados.Atividades.Add(atividade);
                    RegistraHistorico(r, "ATIVIDADE_AGRICOLA", atividade.IdAtividade, "INCLUSAO");
                }
                else if (item.State != State.Unchanged || atividade.IdAtividadeMae != idMae)
                    RegistraHistorico(r, "ATIVIDADE_AGRICOLA", atividade.IdAtividade, "ALTERACAO");
                atividade.IdLavoura = idLavoura;
                atividade.IdAtividadeMae = idMae;
                atividade.Ordem = ++ordem;
                atividade.Descricao = item.Descricao;
                atividade.DataInicio = item.DataInicio;
                atividade.DataTermino = item.DataTermino;
                atividade.Duracao = item.Duracao;
                atividade.RecursoProprio = item.RecursoProprio;
                atividade.IdOperador = item.IdOperador;
                atividade.IdItemDeImobilizado = item.IdItemDeImobilizado;
                atividade.IdItemDeImobilizado2 = item.IdItemDeImobilizado2;
                salvaAtividades(r, item.Itens, idLavoura, atividade.IdAtividade, excluidas);
            }
        }

        private void excluiAtividade(Requisicao r, int id)
        {
            foreach (var filha in Dados.Atividades.Where(a => a.IdAtividadeMae == id).ToList())
                excluiAtividade(r, filha.IdAtividade);
            if (Dados.Atividades.RemoveAll(a => a.IdAtividade == id) > 0)
                RegistraHistorico(r, "ATIVIDADE_AGRICOLA", id, "EXCLUSAO");
        }
    }
}
