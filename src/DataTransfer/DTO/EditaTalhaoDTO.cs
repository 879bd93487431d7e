/*
 * The plot open in the edit dialog. Descricao joins code, " - " and name, so "T1" and "Norte" give
 * "T1 - Norte"; a null part becomes empty.
 */
namespace DataTransfer.DTO
{
    public class EditaTalhaoDTO
    {
        public TalhaoDTO Talhao { get; set; }

        public class TalhaoDTO
        {
            public int IdTalhao { get; set; }
            public int IdFazenda { get; set; }
            public string Codigo { get; set; }
            public string Nome { get; set; }
            public decimal AreaUtil { get; set; }
            public int? TeorDeArgila { get; set; }
            public string Descricao => Codigo + " - " + Nome;
        }
    }
}
