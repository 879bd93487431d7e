/*
 * Rows of the crop list, each with the crop's flags and its three linked accounts given as id,
 * classification and name.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class CulturasDTO
    {
        public List<Item> Itens { get; set; } = new List<Item>();

        /// <summary>
        /// Unlike CulturaDTO, it has no unit-of-measure id or FatorDeConversaoBushelSaca, and
        /// IsCobertura and IsComercial are bools rather than ints.
        /// </summary>
        public class Item
        {
            public int IdCultura { get; set; }
            public string Nome { get; set; }
            public bool IsAtiva { get; set; }
            public bool IsCobertura { get; set; }
            public bool IsComercial { get; set; }
            public decimal? PesoEspecifico { get; set; }
            public int? IdContaCulturasEmFormacao { get; set; }
            public string ClassificacaoDaContaDeCulturasEmFormacao { get; set; }
            public string NomeDaContaDeCulturasEmFormacao { get; set; }
            public int? IdContaCmv { get; set; }
            public string ClassificacaoDaContaDeCmv { get; set; }
            public string NomeDaContaDeCmv { get; set; }
            public int? IdContaDeReceita { get; set; }
            public string ClassificacaoDaContaDeReceita { get; set; }
            public string NomeDaContaDeReceita { get; set; }
        }
    }
}
