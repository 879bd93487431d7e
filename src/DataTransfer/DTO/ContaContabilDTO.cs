/*
 * An accounting account's id, classification code and name.
 */
namespace DataTransfer.DTO
{
    public class ContaContabilDTO
    {
        public int Id { get; set; }
        // e.g. "3.1.01"
        public string Classificacao { get; set; }
        public string Nome { get; set; }
    }
}
