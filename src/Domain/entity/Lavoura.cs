/*
 * A planting tied to one agricultural year and season, with a description.
 */
namespace Domain.entity
{
    public class Lavoura
    {
        public int Id { get; set; }
        public int IdAnoAgricola { get; set; }
        public string Safra { get; set; }
        public string Descricao { get; set; }
    }
}
