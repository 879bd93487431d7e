/*
 * Rows for the farm list, with the company and business unit already given as names.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FazendasDTO
    {
        /// <summary>
        /// Starts empty, so callers can iterate or add without a null check.
        /// </summary>
        public List<FazendaDTO> Fazendas { get; set; } = new List<FazendaDTO>();

        public class FazendaDTO
        {
            public int IdFazenda { get; set; }
            public string NomeDaFazenda { get; set; }
            public string NomeDaEmpresa { get; set; }
            public string NomeDaUnidade { get; set; }
            // "Sim" or "Não"
            public string Ativa { get; set; }
        }
    }
}
