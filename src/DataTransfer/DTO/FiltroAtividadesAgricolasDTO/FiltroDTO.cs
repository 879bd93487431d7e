/*
 * The company, agricultural year and season used as the activity filter.
 */
namespace DataTransfer.DTO.FiltroAtividadesAgricolasDTO
{
    public class FiltroDTO
    {
        public int IdEmpresa { get; set; }
        public int IdAnoAgricola { get; set; }
        public string Safra { get; set; }
    }
}
