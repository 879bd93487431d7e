// Stand-in for the company's web service: the data it keeps in memory, loaded from dados.json.
// Each area of routes adds its own lists to this partial class.
using System;
using System.Collections.Generic;
using System.IO;
using DataTransfer.DTO;
using Newtonsoft.Json;

namespace Servidor
{
    public class Usuario
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public List<int> Funcoes { get; set; } = new List<int>();
        public Dictionary<string, string> Preferencias { get; set; } = new Dictionary<string, string>();
    }

    public class Historico
    {
        public string Tabela { get; set; }
        public int Id { get; set; }
        public string Operacao { get; set; }
        public string Usuario { get; set; }
        public DateTime DataHora { get; set; }
    }

    public class Fazenda
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public int IdEmpresa { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public string NumeroDaInscricaoEstadual { get; set; }
        public bool Ativa { get; set; }
    }

    /// <summary>The coefficient (input per area) of one stock item in one planting.</summary>
    public class Coeficiente
    {
        public int IdLavoura { get; set; }
        public int IdItemDeEstoque { get; set; }
        public decimal Valor { get; set; }
    }

    public partial class Dados
    {
        public List<Usuario> Usuarios { get; set; } = new List<Usuario>();
        public List<Historico> Historico { get; set; } = new List<Historico>();
        public List<EmpresaDTO> Empresas { get; set; } = new List<EmpresaDTO>();
        public List<UnidadeDeNegocioDTO> UnidadesDeNegocio { get; set; } = new List<UnidadeDeNegocioDTO>();
        public List<AnoAgricolaDTO> AnosAgricolas { get; set; } = new List<AnoAgricolaDTO>();
        public List<ParametroDeSistemaDTO> ParametrosDeSistema { get; set; } = new List<ParametroDeSistemaDTO>();
        public List<UnidadeDeMedidaDTO> UnidadesDeMedida { get; set; } = new List<UnidadeDeMedidaDTO>();
        public List<GrupoDeEstoqueDTO> GruposDeEstoque { get; set; } = new List<GrupoDeEstoqueDTO>();
        public List<ItemDeEstoqueDTO> ItensDeEstoque { get; set; } = new List<ItemDeEstoqueDTO>();
        public List<ContaContabilDTO> ContasContabeis { get; set; } = new List<ContaContabilDTO>();
        public List<Fazenda> Fazendas { get; set; } = new List<Fazenda>();
        public List<EditaTalhaoDTO.TalhaoDTO> Talhoes { get; set; } = new List<EditaTalhaoDTO.TalhaoDTO>();
        public List<CulturaDTO> Culturas { get; set; } = new List<CulturaDTO>();
        public List<VariedadeDTO> Variedades { get; set; } = new List<VariedadeDTO>();
        public List<EditaLavouraDTO.LavouraDTO> Lavouras { get; set; } = new List<EditaLavouraDTO.LavouraDTO>();
        public List<OperadorDTO> Operadores { get; set; } = new List<OperadorDTO>();
        public List<OperacaoAgricolaDTO> OperacoesAgricolas { get; set; } = new List<OperacaoAgricolaDTO>();
        public List<ItemDeImobilizadoDTO> ItensDeImobilizado { get; set; } = new List<ItemDeImobilizadoDTO>();
        public List<AtividadesAgricolasDTO.ItemDTO> Atividades { get; set; } = new List<AtividadesAgricolasDTO.ItemDTO>();
        public List<Coeficiente> Coeficientes { get; set; } = new List<Coeficiente>();

        public string Parametro(string nome) => ParametrosDeSistema.Find(p => p.Nome == nome)?.Valor;

        public static Dados Carrega(string arquivo) => JsonConvert.DeserializeObject<Dados>(File.ReadAllText(arquivo));
    }
}
