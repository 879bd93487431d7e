/*
 * GRBase child-form base that adds the IView interface and no members.
 */
namespace GRBase.generico
{
    public class GenericFormChild : IxsaVan.generico.GenericFormChild, IView
    {
    }
}
