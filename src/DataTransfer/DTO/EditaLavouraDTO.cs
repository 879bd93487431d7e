/*
 * Holds the planting open in the edit dialog. LavouraDTO stores each field through DtoObservavel,
 * so a value set by code notifies bound controls just as a typed one does. Beside each id it
 * carries names for the year, farm, plot, crop and variety, for display.
 */
using System;

namespace DataTransfer.DTO
{
    public class EditaLavouraDTO
    {
        public LavouraDTO Lavoura { get; set; }

        public class LavouraDTO : DtoObservavel
        {
            /// <summary>
            /// Ids read 0 until set, since that is the default of an unset int.
            /// </summary>
            public int IdLavoura { get => Le<int>(); set => Define(value); }
            public int IdAnoAgricola { get => Le<int>(); set => Define(value); }
            /// <summary>
            /// The name fields are separate values; nothing here updates them when the matching id
            /// changes.
            /// </summary>
            public string NomeAnoAgricola { get => Le<string>(); set => Define(value); }
            public string Safra { get => Le<string>(); set => Define(value); }
            public bool Situacao { get => Le<bool>(); set => Define(value); }
            public int IdEmpresa { get => Le<int>(); set => Define(value); }
            public int IdFazenda { get => Le<int>(); set => Define(value); }
            public string NomeFazenda { get => Le<string>(); set => Define(value); }
            public string NumeroDaInscricaoEstadual { get => Le<string>(); set => Define(value); }
            public int IdTalhao { get => Le<int>(); set => Define(value); }
            public string CodigoTalhao { get => Le<string>(); set => Define(value); }
            public string NomeTalhao { get => Le<string>(); set => Define(value); }
            public string TipoDeCultura { get => Le<string>(); set => Define(value); }
            public int IdCultura { get => Le<int>(); set => Define(value); }
            public string NomeCultura { get => Le<string>(); set => Define(value); }
            public int IdVariedade { get => Le<int>(); set => Define(value); }
            public string NomeDaVaridade { get => Le<string>(); set => Define(value); }
            /// <summary>
            /// Decimal equality is by value, so assigning 1.00 where 1.0 is held counts as no
            /// change and raises no event.
            /// </summary>
            public decimal Area { get => Le<decimal>(); set => Define(value); }
            public int? Ordem { get => Le<int?>(); set => Define(value); }
            /// <summary>
            /// The planting dates and DataMedia are nullable, so a blank date stays null instead of
            /// taking a default date.
            /// </summary>
            public DateTime? DataDePlantioInicial { get => Le<DateTime?>(); set => Define(value); }
            public DateTime? DataDePlantioFinal { get => Le<DateTime?>(); set => Define(value); }
            public DateTime? DataMedia { get => Le<DateTime?>(); set => Define(value); }
            public decimal Produtividade { get => Le<decimal>(); set => Define(value); }
            public decimal ProdutividadeEfetiva { get => Le<decimal>(); set => Define(value); }
            public int Producao { get => Le<int>(); set => Define(value); }
            public decimal PercentagemColhida { get => Le<decimal>(); set => Define(value); }
            /// <summary>
            /// The fields from Populacao to SementesTotal are plain stored decimals; none is
            /// computed from the others in this class.
            /// </summary>
            public decimal Populacao { get => Le<decimal>(); set => Define(value); }
            public decimal Pms { get => Le<decimal>(); set => Define(value); }
            public decimal Germinacao { get => Le<decimal>(); set => Define(value); }
            public decimal Coeficiente { get => Le<decimal>(); set => Define(value); }
            public decimal Sementes { get => Le<decimal>(); set => Define(value); }
            public decimal SementesTotal { get => Le<decimal>(); set => Define(value); }
        }
    }
}
