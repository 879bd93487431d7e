/*
 * A crop variety with its crop, cycle, active flag and the TimeStamp of its stored version.
 */
namespace DataTransfer.DTO
{
    public class VariedadeDTO
    {
        public int Id { get; set; }
        public int IdCultura { get; set; }
        public string NomeDaCultura { get; set; }
        public string Nome { get; set; }
        // days
        public int Ciclo { get; set; }
        public bool Ativo { get; set; }
        /// <summary>
        /// "Sim" when active, otherwise "Não", for list display.
        /// </summary>
        public string IsAtivaString => Ativo ? "Sim" : "Não";
        public long TimeStamp { get; set; }

        /// <summary>
        /// Copies every settable field, TimeStamp included, into an existing instance, so that
        /// object keeps its identity.
        /// </summary>
        public static void Copia(VariedadeDTO origem, VariedadeDTO destino)
        {
            destino.Id = origem.Id;
            destino.IdCultura = origem.IdCultura;
            destino.NomeDaCultura = origem.NomeDaCultura;
            destino.Nome = origem.Nome;
            destino.Ciclo = origem.Ciclo;
            destino.Ativo = origem.Ativo;
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}
