namespace DataTransfer.DTO
{
    // A machine (uses fuel) or an implement (does not).
    public class ItemDeImobilizadoDTO
    {
        public int Id { get; set; }
        public string CodigoDeFrota { get; set; }
        public string Caption { get; set; }
        public bool ConsomeCombustivel { get; set; }
        // e.g. "Agrícola"
        public string TipoDeUso { get; set; }
    }
}
