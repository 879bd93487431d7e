/*
 * GRBase modal-form base that adds IView and no members. FTalhoes inherits from it.
 */
namespace GRBase.generico
{
    public class GenericFormModal : IxsaVan.generico.GenericFormModal, IView
    {
    }
}
