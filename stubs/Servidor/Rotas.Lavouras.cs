// Stand-in for the company's web service: the plantings (list, editor, delete, status, harvested share).
using System.Linq;
using DataTransfer.DTO;
using Newtonsoft.Json.Linq;
using LavouraEditada = DataTransfer.DTO.EditaLavouraDTO.LavouraDTO;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraLavouras()
        {
            Rota("PlanejamentoAgricola/ListaLavourasDTO", r => Dados.Lavouras
                .Where(l => l.IdAnoAgricola == r.Valor<int>("idAnoAgricola") && l.Safra == r.Valor<string>("safra"))
                .Select(junta)
                .Select(l => new LavouraDTO
                {
                    IdLavoura = l.IdLavoura,
                    IdAnoAgricola = l.IdAnoAgricola,
                    AnoFormatado = l.NomeAnoAgricola,
                    Safra = l.Safra,
                    IdEmpresa = l.IdEmpresa,
                    NomeDaFazenda = l.NomeFazenda,
                    NumeroDaInscricaoEstadual = l.NumeroDaInscricaoEstadual,
                    IdTalhao = l.IdTalhao,
                    CodigoTalhao = l.CodigoTalhao,
                    NomeTalhao = l.NomeTalhao,
                    NomeCultura = l.NomeCultura,
                    NomeVariedade = l.NomeDaVaridade,
                    Area = l.Area,
                    OrdemDePlantio = l.Ordem,
                    DataDePlantioInicial = l.DataDePlantioInicial,
                    DataDePlantioFinal = l.DataDePlantioFinal,
                    DataMedia = l.DataMedia,
                    Produtividade = l.Produtividade,
                    ProdutividadeEfetiva = l.ProdutividadeEfetiva,
                    Producao = l.Producao,
                    PercentagemColhida = l.PercentagemColhida,
                    Situacao = l.Situacao
                }).ToList());
            Rota("PlanejamentoAgricolaAPI/EditaLavoura", r => new EditaLavouraDTO { Lavoura = junta(lavoura(int.Parse(r.Id))) });
            Rota("PlanejamentoAgricolaAPI/SalvaLavoura", r =>
            {
                var nova = r.Como<LavouraEditada>();
                if (nova.IdLavoura == 0)
                {
                    nova.IdLavoura = ProximoId(Dados.Lavouras, l => l.IdLavoura, "LAVOURA");
                    Dados.Lavouras.Add(nova);
                    RegistraHistorico(r, "LAVOURA", nova.IdLavoura, "INCLUSAO");
                }
                else
                {
                    Dados.Lavouras[Dados.Lavouras.IndexOf(lavoura(nova.IdLavoura))] = nova;
                    RegistraHistorico(r, "LAVOURA", nova.IdLavoura, "ALTERACAO");
                }
                return new IdentificadorDTO { Id = nova.IdLavoura };
            });
            Rota("PlanejamentoAgricola/ExcluiLavoura", r =>
            {
                var excluida = lavoura(r.Valor<int>("idLavoura"));
                if (Dados.Atividades.Any(a => a.IdLavoura == excluida.IdLavoura) || Dados.Coeficientes.Any(c => c.IdLavoura == excluida.IdLavoura))
                    throw new ErroDeNegocio("Lavoura com atividades ou orçamento não pode ser excluída!");
                Dados.Lavouras.Remove(excluida);
                RegistraHistorico(r, "LAVOURA", excluida.IdLavoura, "EXCLUSAO");
                return null;
            });
            Rota("PlanejamentoAgricola/AlteraSituacaoDeLavouras", r => alteraLavouras(r, l => l.Situacao = r.Valor<bool>("ativa")));
            Rota("PlanejamentoAgricola/AtualizaPercentagemColhida", r => alteraLavouras(r, l => l.PercentagemColhida = r.Valor<decimal>("percentagemColhida")));
        }

        private LavouraEditada lavoura(int id)
            => Dados.Lavouras.FirstOrDefault(l => l.IdLavoura == id) ?? throw new ErroDeNegocio("Lavoura não encontrada: " + id);

        private object alteraLavouras(Requisicao r, System.Action<LavouraEditada> altera)
        {
            foreach (var id in r.Valor<int[]>("idsLavouras"))
            {
                altera(lavoura(id));
                RegistraHistorico(r, "LAVOURA", id, "ALTERACAO");
            }
            return null;
        }

        /// <summary>A copy of the stored planting (which keeps only ids) with the names joined.</summary>
        private LavouraEditada junta(LavouraEditada armazenada)
        {
            var l = JObject.FromObject(armazenada).ToObject<LavouraEditada>();
            var fazenda = Dados.Fazendas.FirstOrDefault(f => f.Id == l.IdFazenda);
            var talhao = Dados.Talhoes.FirstOrDefault(t => t.IdTalhao == l.IdTalhao);
            l.NomeAnoAgricola = Dados.AnosAgricolas.FirstOrDefault(a => a.Id == l.IdAnoAgricola)?.AnoFormatado;
            l.NomeFazenda = fazenda?.Nome;
            l.NumeroDaInscricaoEstadual = fazenda?.NumeroDaInscricaoEstadual;
            l.CodigoTalhao = talhao?.Codigo;
            l.NomeTalhao = talhao?.Nome;
            l.NomeCultura = Dados.Culturas.FirstOrDefault(c => c.Id == l.IdCultura)?.Nome;
            l.NomeDaVaridade = Dados.Variedades.FirstOrDefault(v => v.Id == l.IdVariedade)?.Nome;
            return l;
        }
    }
}
