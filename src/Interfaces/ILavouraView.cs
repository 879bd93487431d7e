/*
 * View contract for editing a VariedadeDTO, with a settable WinForms DialogResult for callers to
 * read.
 */
namespace RenvoLio.Interfaces
{
    public interface ILavouraView : IxsaVan.generico.IView
    {
        bool EditaVariedade(DataTransfer.DTO.VariedadeDTO variedade);
        System.Windows.Forms.DialogResult DialogResult { get; set; }
    }
}
