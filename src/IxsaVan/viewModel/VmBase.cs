/*
 * Base for view models that raise PropertyChanged by name or from a property lambda; the lambda
 * form reads the member name, looking through a conversion node such as the one added when T is
 * object.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace IxsaVan.viewModel
{
    public class VmBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void notify(string nomeDaPropriedade)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomeDaPropriedade));
        }

        protected void notify<T>(Expression<Func<T>> propriedade)
        {
            var corpo = propriedade.Body as UnaryExpression;
            notify(((MemberExpression)(corpo?.Operand ?? propriedade.Body)).Member.Name);
        }
    }
}
