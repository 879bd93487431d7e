/*
 * A crop's full record for the edit dialog, with the three accounts it posts to, each given as id,
 * classification and name.
 */
namespace DataTransfer.DTO
{
    public class CulturaDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        // 1 = yes, 0 = no
        public int Cobertura { get; set; }
        /// <summary>
        /// An int flag like Cobertura, whereas CulturasDTO.Item uses bools for both.
        /// </summary>
        public int Comercial { get; set; }
        public int? IdUnidadeDeMedida { get; set; }
        public decimal? FatorDeConversaoBushelSaca { get; set; }
        public decimal? PesoEspecifico { get; set; }
        /// <summary>
        /// Each account may be absent, so its id is nullable.
        /// </summary>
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
