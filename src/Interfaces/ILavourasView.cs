/*
 * View contract for editing one lavoura through EditaLavouraDTO and asking a harvested percentage
 * for several ids.
 */
using System.Collections.Generic;
namespace RenvoLio.Interfaces
{
    public interface ILavourasView : IxsaVan.generico.IView
    {
        bool EditaLavoura(DataTransfer.DTO.EditaLavouraDTO editaLavoura);
        /// <summary>
        /// The result is nullable, so callers must handle getting no percentage back.
        /// </summary>
        decimal? EditaPercentagemColhida(List<int> idsLavouras, decimal percentagemSugerida);
    }
}
