/*
 * Static registry of lookup caches, one per server list. Each cache is a CacheBase<T> subclass
 * that supplies the list name and a way to read a record's id. Each list is fetched on first read
 * and kept until it is discarded. The stock-item cache resolves each item's group and unit through
 * two other caches in this registry, so those caches can be loaded as a side effect.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;

namespace Facilities.Caches
{
    public static class Cache
    {
        public static CacheDeEmpresas EmpresaCache { get; } = new CacheDeEmpresas();
        public static CacheDeUnidadesDeNegocio UnidadeDeNegocioCache { get; } = new CacheDeUnidadesDeNegocio();
        public static CacheDeAnosAgricolas AnoAgricolaCache { get; } = new CacheDeAnosAgricolas();
        public static CacheDeParametrosDeSistema ParametroDeSistemaCache { get; } = new CacheDeParametrosDeSistema();
        public static CacheDeUnidadesDeMedida UnidadeDeMedidaCache { get; } = new CacheDeUnidadesDeMedida();
        public static CacheDeGruposDeEstoque GrupoDeEstoqueCache { get; } = new CacheDeGruposDeEstoque();
        public static CacheDeItensDeEstoque ItemDeEstoqueCache { get; } = new CacheDeItensDeEstoque();
        public static CacheDeContasContabeis ContaContabilCache { get; } = new CacheDeContasContabeis();

        /// <summary>
        /// Every cache is discarded before any is reloaded. This way, when the stock-item cache
        /// reloads and looks up groups and units, it gets fresh data instead of stale entries,
        /// whatever order the list is in.
        /// </summary>
        public static void Atualiza(List<CacheBase> caches)
        {
            caches.ForEach(c => c.Descarta());
            caches.ForEach(c => c.Carrega());
        }
    }

    public class CacheDeEmpresas : CacheBase<EmpresaDTO>
    {
        public CacheDeEmpresas() : base("Empresas", e => e.Id) { }
        public List<EmpresaDTO> Empresas => Itens;
    }

    public class CacheDeUnidadesDeNegocio : CacheBase<UnidadeDeNegocioDTO>
    {
        public CacheDeUnidadesDeNegocio() : base("UnidadesDeNegocio", u => u.Id) { }
        public List<UnidadeDeNegocioDTO> UnidadesDeNegocio => Itens;
    }

    public class CacheDeAnosAgricolas : CacheBase<AnoAgricolaDTO>
    {
        public CacheDeAnosAgricolas() : base("AnosAgricolas", a => a.Id) { }
        public List<AnoAgricolaDTO> AnosAgricolas => Itens;
    }

    public class CacheDeParametrosDeSistema : CacheBase<ParametroDeSistemaDTO>
    {
        /// <summary>
        /// No id function is passed here. Parameters are looked up by Nome through ValorDeParametro
        /// instead.
        /// </summary>
        public CacheDeParametrosDeSistema() : base("ParametrosDeSistema", null) { }
        public List<ParametroDeSistemaDTO> ParametrosDeSistema => Itens;
        /// <summary>
        /// Returns the value of the first parameter whose name matches exactly, or null if there is
        /// none.
        /// </summary>
        public string ValorDeParametro(string nome) => Itens.FirstOrDefault(p => p.Nome == nome)?.Valor;
        /// <summary>
        /// True unless the trimmed value is "2". A value of " 2 " gives false, and a missing
        /// parameter gives null, which yields true.
        /// </summary>
        public bool IsSafrasModelo1 => ValorDeParametro("MODELO_SAFRAS")?.Trim() != "2";
    }

    public class CacheDeUnidadesDeMedida : CacheBase<UnidadeDeMedidaDTO>
    {
        public CacheDeUnidadesDeMedida() : base("UnidadesDeMedida", u => u.Id) { }
        public List<UnidadeDeMedidaDTO> UnidadesDeMedida => Itens;
    }

    public class CacheDeGruposDeEstoque : CacheBase<GrupoDeEstoqueDTO>
    {
        public CacheDeGruposDeEstoque() : base("GruposDeEstoque", g => g.Id) { }
        public List<GrupoDeEstoqueDTO> GruposDeEstoque => Itens;
    }

    public class CacheDeItensDeEstoque : CacheBase<ItemDeEstoqueDTO>
    {
        public CacheDeItensDeEstoque() : base("ItensDeEstoque", i => i.Id) { }
        public List<ItemDeEstoqueDTO> ItensDeEstoque => Itens;

        /// <summary>
        /// Replaces each item's group and unit with the instance held by the matching cache, so
        /// items share those objects. If the id is null or not found, Consulta returns null and the
        /// deserialized object is kept.
        /// </summary>
        protected override List<ItemDeEstoqueDTO> consultaItens()
        {
            var itens = base.consultaItens();
            foreach (var item in itens)
            {
                item.Grupo = Cache.GrupoDeEstoqueCache.Consulta(item.Grupo?.Id) ?? item.Grupo;
                item.Unidade = Cache.UnidadeDeMedidaCache.Consulta(item.Unidade?.Id) ?? item.Unidade;
            }
            return itens;
        }
    }

    public class CacheDeContasContabeis : CacheBase<ContaContabilDTO>
    {
        public CacheDeContasContabeis() : base("ContasContabeis", c => c.Id) { }
        public List<ContaContabilDTO> ContasContabeis => Itens;
    }
}
