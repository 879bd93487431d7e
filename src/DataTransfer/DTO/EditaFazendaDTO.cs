/*
 * The farm open in the edit dialog: its company, optional business unit, state registration number
 * and active flag.
 */
namespace DataTransfer.DTO
{
    public class EditaFazendaDTO
    {
        public FazendaDTO Fazenda { get; set; }

        public class FazendaDTO
        {
            public int IdFazenda { get; set; }
            public string Nome { get; set; }
            public int IdEmpresa { get; set; }
            public int? IdUnidadeDeNegocio { get; set; }
            public string NumeroDaInscricaoEstadual { get; set; }
            public bool Ativa { get; set; }
        }
    }
}
