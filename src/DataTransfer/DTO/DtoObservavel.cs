/*
 * Keeps property values in a dictionary keyed by the calling property's name, and raises
 * PropertyChanged only when a set changes the value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    // Base for DTOs bound to screens whose values also change from code.
    public abstract class DtoObservavel : INotifyPropertyChanged
    {
        private Dictionary<string, object> valores;

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Le<T>([CallerMemberName] string propriedade = null)
        {
            // An unset property reads as default(T): 0, false or null.
            return valores != null && valores.TryGetValue(propriedade, out var valor) ? (T)valor : default(T);
        }

        protected void Define<T>(T valor, [CallerMemberName] string propriedade = null)
        {
            // Assigning the value already held, such as 0 to an unset int, raises no event.
            if (Equals(Le<T>(propriedade), valor)) return;
            (valores ?? (valores = new Dictionary<string, object>()))[propriedade] = valor;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));
        }
    }
}
