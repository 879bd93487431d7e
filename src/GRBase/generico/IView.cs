/*
 * GRBase view interface that extends the IxsaVan view and declares no members.
 */
namespace GRBase.generico
{
    public interface IView : IxsaVan.generico.IView
    {
    }
}
