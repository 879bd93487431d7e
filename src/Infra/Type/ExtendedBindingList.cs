using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Infra.Type
{
    public class ExtendedBindingList<T> : BindingList<T>, ITypedList
    {
        /// <summary>
        /// Master list of all items, including those the current search hides.
        /// </summary>
        private List<T> todos = new List<T>();
        private bool interno;

        public void AddItem(T item) => Add(item);

        // The columns are T's properties even when the first row is a subclass (Mono reads them
        // from the first row otherwise).
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => TypeDescriptor.GetProperties(typeof(T));

        public string GetListName(PropertyDescriptor[] listAccessors) => typeof(T).Name;

        public void InsertNewItem(int indice, T item) => Insert(indice, item);

        public void RemoveItem(T item) => Remove(item);

        public void ClearAll() => Clear();

        /// <summary>
        /// A null sequence becomes empty. This resets the master list and shows all of it, which
        /// drops any active search.
        /// </summary>
        public void Replace(IEnumerable<T> itens)
        {
            todos = itens?.ToList() ?? new List<T>();
            exibe(todos);
        }

        public void Sort(string nomeDaPropriedade, ListSortDirection direcao = ListSortDirection.Ascending)
        {
            var propriedade = string.IsNullOrEmpty(nomeDaPropriedade) ? null : typeof(T).GetProperty(nomeDaPropriedade);
            if (propriedade == null) return;
            todos = ordena(todos, propriedade, direcao);
            exibe(ordena(this.ToList(), propriedade, direcao));
        }

        public void Search(string texto, bool searchInAllProperties = true, bool exato = false)
        {
            if (string.IsNullOrEmpty(texto))
            {
                exibe(todos);
                return;
            }
            exibe(todos.Where(i => contem(i, texto, searchInAllProperties, exato)).ToList());
        }

        protected override void InsertItem(int index, T item)
        {
            if (!interno) todos.Insert(index < Count ? todos.IndexOf(this[index]) : todos.Count, item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            if (!interno) todos[todos.IndexOf(this[index])] = item;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (!interno) todos.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // ClearAll empties the master list too, unlike the internal Clear inside exibe.
            if (!interno) todos.Clear();
            base.ClearItems();
        }

        private void exibe(IEnumerable<T> itens)
        {
            // Takes a snapshot of the items before the visible list is cleared.
            var lista = itens.ToList();
            var eventos = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            interno = true;
            try
            {
                Clear();
                foreach (var item in lista) Add(item);
            }
            finally
            {
                interno = false;
                RaiseListChangedEvents = eventos;
            }
            // Raises one reset in place of an event per item, and only if events were enabled.
            if (eventos) ResetBindings();
        }

        private static List<T> ordena(List<T> itens, PropertyInfo propriedade, ListSortDirection direcao)
        {
            // Null items sort by a null value. Comparer<object>.Default places null first in
            // ascending order.
            Func<T, object> valor = i => i == null ? null : propriedade.GetValue(i);
            return (direcao == ListSortDirection.Ascending
                ? itens.OrderBy(valor, Comparer<object>.Default)
                : itens.OrderByDescending(valor, Comparer<object>.Default)).ToList();
        }

        /// <summary>
        /// Reads the item's runtime properties, so subclass properties are searched too. Strings
        /// are always checked; numbers, enums, decimals and dates only when todasAsPropriedades is
        /// true. The non-exact match is a case- and accent-insensitive substring test, so "sao"
        /// matches "São". The exact match ignores case only.
        /// </summary>
        private static bool contem(T item, string texto, bool todasAsPropriedades, bool exato)
        {
            if (item == null) return false;
            foreach (var propriedade in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!propriedade.CanRead || propriedade.GetIndexParameters().Length > 0) continue;
                var tipo = Nullable.GetUnderlyingType(propriedade.PropertyType) ?? propriedade.PropertyType;
                var simples = tipo == typeof(string) || (todasAsPropriedades && (tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(decimal) || tipo == typeof(DateTime)));
                if (!simples) continue;
                // Formatted in the current culture, so the text matches how the user types it,
                // such as "1,5" in pt-BR.
                var valor = Convert.ToString(propriedade.GetValue(item), CultureInfo.CurrentCulture);
                if (valor == null) continue;
                if (exato ? string.Equals(valor, texto, StringComparison.CurrentCultureIgnoreCase)
                          : CultureInfo.CurrentCulture.CompareInfo.IndexOf(valor, texto, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0)
                    return true;
            }
            return false;
        }
    }
}
