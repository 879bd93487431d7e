/*
 * GRBase name for the IxsaVan numeric box, adding no members.
 */
namespace GRBase.components
{
    public class NumericTextBox : IxsaVan.components.NumericTextBox
    {
    }
}
