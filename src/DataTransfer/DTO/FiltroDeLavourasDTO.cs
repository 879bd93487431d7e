/*
 * The planting list's filter of year and season. Clona makes a shallow copy, and Copia writes both
 * fields into an existing instance instead of replacing it.
 */
namespace DataTransfer.DTO
{
    public class FiltroDeLavourasDTO
    {
        public int IdAnoAgricola { get; set; }
        public string Safra { get; set; }

        public FiltroDeLavourasDTO Clona()
        {
            return (FiltroDeLavourasDTO)MemberwiseClone();
        }

        public static void Copia(FiltroDeLavourasDTO origem, FiltroDeLavourasDTO destino)
        {
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.Safra = origem.Safra;
        }
    }
}
