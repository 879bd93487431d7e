// Stand-in for the company's web service: the agricultural budget (the coefficients of the stock
// items per planting) and the demand for inputs computed from it.
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraOrcamento()
        {
            Rota("PlanejamentoAgricolaAPI/OrcamentosAgricolas/ConsultaCustosVariaveis", r =>
            {
                var conta = Dados.ContasContabeis.Find(c => c.Id == r.Valor<int>("idContaContabil"))
                    ?? throw new ErroDeNegocio("Conta contábil não encontrada.");
                var custos = new CustosVariaveisDTO { NomeDaContaContabil = conta.Nome, UnidadeDeArea = Dados.Parametro("UNIDADE_DE_AREA") };
                foreach (var item in Dados.ItensDeEstoque.Where(i => i.IdContaContabil == conta.Id).Take(40))
                    custos.Colunas.Add(new CustosVariaveisDTO.ColunaDTO
                    {
                        Index = custos.Colunas.Count,
                        IdItemDeEstoque = item.Id,
                        Descricao = item.Nome,
                        Unidade = Dados.UnidadesDeMedida.Find(u => u.Id == item.Unidade?.Id)?.Abreviatura,
                        Preco = item.Preco
                    });
                var ano = r.Valor<int>("idAnoAgricola");
                var safra = r.Valor<string>("safra");
                foreach (var lavoura in Dados.Lavouras.Where(l => l.Situacao && l.IdAnoAgricola == ano && l.Safra == safra))
                {
                    var talhao = Dados.Talhoes.Find(t => t.IdTalhao == lavoura.IdTalhao);
                    var linha = new CustosVariaveisDTO.ItemDTO
                    {
                        IdLavoura = lavoura.IdLavoura,
                        NomeDoTalhao = talhao == null ? null : talhao.Codigo + " - " + talhao.Nome,
                        NomeDaCultura = Dados.Culturas.Find(c => c.Id == lavoura.IdCultura)?.Nome,
                        NomeDaVariedade = Dados.Variedades.Find(v => v.Id == lavoura.IdVariedade)?.Nome,
                        AreaDaLavoura = lavoura.Area
                    };
                    foreach (var coluna in custos.Colunas)
                        linha.Coeficientes[coluna.Index] = Dados.Coeficientes.Find(k => k.IdLavoura == lavoura.IdLavoura && k.IdItemDeEstoque == coluna.IdItemDeEstoque)?.Valor;
                    linha.CustoDaLavoura = custos.Colunas.Sum(c => c.Preco * (linha.Coeficientes[c.Index] ?? 0));
                    linha.CustoTotal = linha.CustoDaLavoura * linha.AreaDaLavoura;
                    custos.Itens.Add(linha);
                }
                return custos;
            });

            Rota("PlanejamentoAgricolaAPI/OrcamentosAgricolas/SalvaCustosVariaveis", r =>
            {
                var custos = r.Como<CustosVariaveisDTO>();
                var itens = custos.Colunas.Select(c => c.IdItemDeEstoque).ToList();
                foreach (var linha in custos.Itens)
                {
                    var novos = custos.Colunas.Where(c => linha.Coeficientes[c.Index] != null)
                        .Select(c => new Coeficiente { IdLavoura = linha.IdLavoura, IdItemDeEstoque = c.IdItemDeEstoque, Valor = linha.Coeficientes[c.Index].Value })
                        .ToList();
                    var antigos = Dados.Coeficientes.Where(k => k.IdLavoura == linha.IdLavoura && itens.Contains(k.IdItemDeEstoque)).ToList();
                    if (antigos.Count == novos.Count && novos.All(n => antigos.Any(a => a.IdItemDeEstoque == n.IdItemDeEstoque && a.Valor == n.Valor)))
                        continue;
                    Dados.Coeficientes.RemoveAll(antigos.Contains);
                    Dados.Coeficientes.AddRange(novos);
                    RegistraHistorico(r, "COEFICIENTES", linha.IdLavoura, "ALTERACAO");
                }
                return null;
            });

            Rota("PlanejamentoAgricola2/ListaDemandaDeInsumos", r => demandas(r)
                .GroupBy(d => new { d.Lavoura.IdEmpresa, d.Lavoura.IdFazenda, d.Lavoura.IdCultura, d.Item.Id })
                .Select(g => new DemandaDeInsumoDTO
                {
                    IdEmpresa = g.Key.IdEmpresa,
                    IdFazenda = g.Key.IdFazenda,
                    IdCultura = g.Key.IdCultura,
                    IdItemDeEstoque = g.Key.Id,
                    Quantidade = g.Sum(d => d.Quantidade),
                    Area = g.Sum(d => d.Lavoura.Area),
                    CustoTotal = g.Sum(d => d.Item.Preco * d.Quantidade)
                }).ToArray());

            Rota("PlanejamentoAgricola2/ListaDemandaConsolidadaDeInsumos", r => demandas(r)
                .GroupBy(d => d.Item.Id)
                .Select(g => new DemandaConsolidadaDeInsumoDTO
                {
                    IdItemDeEstoque = g.Key,
                    Quantidade = g.Sum(d => d.Quantidade),
                    Area = g.Sum(d => d.Lavoura.Area),
                    CustoTotal = g.Sum(d => d.Item.Preco * d.Quantidade)
                }).ToArray());
        }

        /// <summary>Coefficient x area of each stored coefficient of the chosen active plantings, as in the budget.</summary>
        private IEnumerable<(EditaLavouraDTO.LavouraDTO Lavoura, ItemDeEstoqueDTO Item, decimal Quantidade)> demandas(Requisicao r)
        {
            var ano = r.Valor<int>("idAnoAgricola");
            var safra = r.Valor<string>("safra");
            var empresas = r.Valor<int[]>("idsEmpresas") ?? new int[0];
            var culturas = r.Valor<int[]>("idsCulturas") ?? new int[0];
            return from l in Dados.Lavouras
                   where l.Situacao && l.IdAnoAgricola == ano && l.Safra == safra && empresas.Contains(l.IdEmpresa) && culturas.Contains(l.IdCultura)
                   join k in Dados.Coeficientes on l.IdLavoura equals k.IdLavoura
                   join i in Dados.ItensDeEstoque on k.IdItemDeEstoque equals i.Id
                   select (l, i, k.Valor * l.Area);
        }
    }
}
