/*
 * A farm: its id, name, owning company and state registration number.
 */
namespace Domain.entity
{
    public class Fazenda
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public int IdEmpresa { get; set; }
        public string NumeroDaInscricaoEstadual { get; set; }
    }
}
