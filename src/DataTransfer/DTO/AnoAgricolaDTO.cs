/*
 * An agricultural year's id and its display text.
 */
namespace DataTransfer.DTO
{
    public class AnoAgricolaDTO
    {
        public int Id { get; set; }
        // e.g. "2025/2026"
        public string AnoFormatado { get; set; }
    }
}
