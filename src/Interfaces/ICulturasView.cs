/*
 * View contract for editing a CulturaDTO under an isModoConsulta flag and presenting varieties by
 * culture id.
 */
namespace RenvoLio.Interfaces
{
    public interface ICulturasView : IxsaVan.generico.IView
    {
        bool EditaCultura(DataTransfer.DTO.CulturaDTO cultura, bool isModoConsulta);
        void ApresentaVariedades(int idCultura);
    }
}
