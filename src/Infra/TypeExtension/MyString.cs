/*
 * Joins items with a separator through string.Join, and a null sequence yields an empty string.
 */
using System.Collections.Generic;

namespace Infra.TypeExtension
{
    public static class MyString
    {
        public static string ToSeparatedString<T>(this IEnumerable<T> itens, string separador)
            => itens == null ? string.Empty : string.Join(separador, itens);

        /// <summary>
        /// Same result as ToSeparatedString.
        /// </summary>
        public static string FromList<T>(this IEnumerable<T> itens, string separador)
            => ToSeparatedString(itens, separador);
    }
}
