/*
 * Base for modal windows; adds nothing to the shared form.
 */
namespace IxsaVan.generico
{
    public class GenericFormModal : GenericForm
    {
    }
}
