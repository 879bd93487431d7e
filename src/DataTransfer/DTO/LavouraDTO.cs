/*
 * Holds ids beside their display names; CodigoENomeTalhao builds the plot label from code and
 * name.
 */
using System;

namespace DataTransfer.DTO
{
    // One row of the planting list.
    public class LavouraDTO
    {
        public int IdLavoura { get; set; }
        public int IdAnoAgricola { get; set; }
        public string AnoFormatado { get; set; }
        public string Safra { get; set; }
        public int IdEmpresa { get; set; }
        public string NomeDaFazenda { get; set; }
        public string NumeroDaInscricaoEstadual { get; set; }
        public int IdTalhao { get; set; }
        public string CodigoTalhao { get; set; }
        public string NomeTalhao { get; set; }
        /// <summary>
        /// Null parts become empty, so code "07" with no name shows "07 - ".
        /// </summary>
        public string CodigoENomeTalhao => CodigoTalhao + " - " + NomeTalhao;
        public string NomeCultura { get; set; }
        public string NomeVariedade { get; set; }
        public decimal Area { get; set; }
        /// <summary>
        /// This is named Ordem in EditaLavouraDTO.LavouraDTO, and the variety name differs there
        /// too, so copying by property name would miss both.
        /// </summary>
        public int? OrdemDePlantio { get; set; }
        public DateTime? DataDePlantioInicial { get; set; }
        public DateTime? DataDePlantioFinal { get; set; }
        public DateTime? DataMedia { get; set; }
        public decimal Produtividade { get; set; }
        public decimal ProdutividadeEfetiva { get; set; }
        public int Producao { get; set; }
        public decimal PercentagemColhida { get; set; }
        public bool Situacao { get; set; }
    }
}
