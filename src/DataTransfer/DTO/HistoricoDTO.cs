using System;

namespace DataTransfer.DTO
{
    // One entry of a record's transaction history.
    public class HistoricoDTO
    {
        public string Tabela { get; set; }
        public int Id { get; set; }
        public string Operacao { get; set; }
        public string Usuario { get; set; }
        public DateTime DataHora { get; set; }
    }
}
