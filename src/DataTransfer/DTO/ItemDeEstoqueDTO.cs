/*
 * A stock item with its group, unit of measure, price and optional accounting account id.
 */
namespace DataTransfer.DTO
{
    public class ItemDeEstoqueDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public GrupoDeEstoqueDTO Grupo { get; set; }
        public UnidadeDeMedidaDTO Unidade { get; set; }
        public decimal Preco { get; set; }
        public int? IdContaContabil { get; set; }
    }
}
