/*
 * When shown modeless and top-level with no parent, the window attaches itself as a child of the
 * first other open MDI container.
 */
using System.Linq;
using System.Windows.Forms;

namespace IxsaVan.generico
{
    public class GenericFormChild : GenericForm
    {
        protected override void SetVisibleCore(bool value)
        {
            if (value && MdiParent == null && TopLevel && !Modal)
            {
                var principal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer && f != this);
                if (principal != null)
                    MdiParent = principal;
            }
            base.SetVisibleCore(value);
        }
    }
}
