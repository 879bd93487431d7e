/*
 * GRBase view-model base that adds no members to the IxsaVan one.
 */
namespace GRBase.viewModel
{
    public class VmBase : IxsaVan.viewModel.VmBase
    {
    }
}
