// Stand-in for the company's web service: crops and their varieties.
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class Servico
    {
        partial void RegistraCulturas()
        {
            Rota("PlanejamentoAgricola/ListaCulturasDTO", r => new CulturasDTO
            {
                Itens = Dados.Culturas.OrderBy(c => c.Nome).Select(comContas).Select(c => new CulturasDTO.Item
                {
                    IdCultura = c.Id,
                    Nome = c.Nome,
                    IsAtiva = c.Ativo,
                    IsCobertura = c.Cobertura == 1,
                    IsComercial = c.Comercial == 1,
                    PesoEspecifico = c.PesoEspecifico,
                    IdContaCulturasEmFormacao = c.IdContaCulturasEmFormacao,
                    ClassificacaoDaContaDeCulturasEmFormacao = c.ClassificacaoDaContaDeCulturasEmFormacao,
                    NomeDaContaDeCulturasEmFormacao = c.NomeDaContaDeCulturasEmFormacao,
                    IdContaCmv = c.IdContaCmv,
                    ClassificacaoDaContaDeCmv = c.ClassificacaoDaContaDeCmv,
                    NomeDaContaDeCmv = c.NomeDaContaDeCmv,
                    IdContaDeReceita = c.IdContaDeReceita,
                    ClassificacaoDaContaDeReceita = c.ClassificacaoDaContaDeReceita,
                    NomeDaContaDeReceita = c.NomeDaContaDeReceita
                }).ToList()
            });
            Rota("PlanejamentoAgricola/ConsultaCultura", r =>
            {
                var cultura = Dados.Culturas.FirstOrDefault(c => c.Id == r.Valor<int>("idCultura"));
                return cultura == null ? null : comContas(cultura);
            });
            Rota("PlanejamentoAgricola/SalvaCultura", r =>
            {
                var cultura = r.Valor<CulturaDTO>("cultura");
                cultura.ClassificacaoDaContaDeCulturasEmFormacao = cultura.NomeDaContaDeCulturasEmFormacao = null;
                cultura.ClassificacaoDaContaDeCmv = cultura.NomeDaContaDeCmv = null;
                cultura.ClassificacaoDaContaDeReceita = cultura.NomeDaContaDeReceita = null;
                grava(r, Dados.Culturas, cultura, c => c.Id, id => cultura.Id = id, "CULTURAS", "Cultura não encontrada!");
                return cultura.Id;
            });
            Rota("PlanejamentoAgricola/ExcluiCultura", r =>
            {
                int id = r.Valor<int>("idCultura");
                if (Dados.Variedades.Any(v => v.IdCultura == id) || Dados.Lavouras.Any(l => l.IdCultura == id))
                    throw new ErroDeNegocio("A cultura tem variedades ou lavouras e não pode ser excluída!");
                if (Dados.Culturas.RemoveAll(c => c.Id == id) == 0)
                    throw new ErroDeNegocio("Cultura não encontrada!");
                RegistraHistorico(r, "CULTURAS", id, "EXCLUSAO");
                return null;
            });

            Rota("PlanejamentoAgricolaAPI/Variedades/VariedadesDaCultura", r =>
                Dados.Variedades.Where(v => v.IdCultura == int.Parse(r.Id)).OrderBy(v => v.Nome).Select(comCultura).ToList());
            Rota("PlanejamentoAgricolaAPI/Variedades/Variedade", r =>
            {
                var variedade = Dados.Variedades.FirstOrDefault(v => v.Id == int.Parse(r.Id));
                return variedade == null ? null : comCultura(variedade);
            });
            Rota("PlanejamentoAgricolaAPI/Variedades/Salva", r =>
            {
                var variedade = r.Como<VariedadeDTO>();
                variedade.NomeDaCultura = null;
                variedade.TimeStamp = DateTime.Now.Ticks;
                grava(r, Dados.Variedades, variedade, v => v.Id, id => variedade.Id = id, "VARIEDADES", "Variedade não encontrada!");
                return new IdentificadorDTO { Id = variedade.Id, TimeStamp = variedade.TimeStamp };
            });
            Rota("PlanejamentoAgricolaAPI/Variedades/Exclui", r =>
            {
                int id = r.Como<int>();
                if (Dados.Lavouras.Any(l => l.IdVariedade == id))
                    throw new ErroDeNegocio("A variedade é usada em lavouras e não pode ser excluída!");
                if (Dados.Variedades.RemoveAll(v => v.Id == id) == 0)
                    throw new ErroDeNegocio("Variedade não encontrada!");
                RegistraHistorico(r, "VARIEDADES", id, "EXCLUSAO");
                return null;
            });
        }

        /// <summary>Adds a new record (id 0) with the next id, or replaces the stored one with the same id.</summary>
        private void grava<T>(Requisicao r, List<T> lista, T item, Func<T, int> id, Action<int> defineId, string tabela, string naoEncontrado)
        {
            int indice = lista.FindIndex(i => id(i) == id(item));
            if (id(item) == 0)
            {
                defineId(ProximoId(lista, id, tabela));
                lista.Add(item);
            }
            else if (indice < 0)
                throw new ErroDeNegocio(naoEncontrado);
            else
                lista[indice] = item;
            RegistraHistorico(r, tabela, id(item), indice < 0 ? "INCLUSAO" : "ALTERACAO");
        }

        /// <summary>A copy of the stored crop with its accounts' classification and name joined.</summary>
        private CulturaDTO comContas(CulturaDTO cultura)
        {
            var copia = JToken.FromObject(cultura).ToObject<CulturaDTO>();
            var conta = Dados.ContasContabeis.FirstOrDefault(c => c.Id == cultura.IdContaCulturasEmFormacao);
            copia.ClassificacaoDaContaDeCulturasEmFormacao = conta?.Classificacao;
            copia.NomeDaContaDeCulturasEmFormacao = conta?.Nome;
            conta = Dados.ContasContabeis.FirstOrDefault(c => c.Id == cultura.IdContaCmv);
            copia.ClassificacaoDaContaDeCmv = conta?.Classificacao;
            copia.NomeDaContaDeCmv = conta?.Nome;
            conta = Dados.ContasContabeis.FirstOrDefault(c => c.Id == cultura.IdContaDeReceita);
            copia.ClassificacaoDaContaDeReceita = conta?.Classificacao;
            copia.NomeDaContaDeReceita = conta?.Nome;
            return copia;
        }

        private VariedadeDTO comCultura(VariedadeDTO variedade)
        {
            var copia = JToken.FromObject(variedade).ToObject<VariedadeDTO>();
            copia.NomeDaCultura = Dados.Culturas.FirstOrDefault(c => c.Id == variedade.IdCultura)?.Nome;
            return copia;
        }
    }
}
