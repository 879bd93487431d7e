/*
 * Deep copies through a DataContractSerializer round trip. It uses the object's runtime type, and
 * PreserveObjectReferences keeps shared references and cycles intact in the copy.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace Infra.Type
{
    public static class CloneObject<T>
    {
        public static T Clone(T objeto)
        {
            if (objeto == null) return objeto;
            var serializador = new DataContractSerializer(objeto.GetType(), new DataContractSerializerSettings { PreserveObjectReferences = true });
            using (var memoria = new MemoryStream())
            {
                serializador.WriteObject(memoria, objeto);
                memoria.Position = 0;
                return (T)serializador.ReadObject(memoria);
            }
        }

        /// <summary>
        /// Copies into the existing instance so that other references to destino see the new
        /// values. It falls back to assigning the copy when destino is null, T is a value type, or
        /// the runtime types differ.
        /// </summary>
        public static void Clone(T origem, ref T destino)
        {
            var copia = Clone(origem);
            if (destino == null || copia == null || typeof(T).IsValueType || destino.GetType() != copia.GetType())
            {
                destino = copia;
                return;
            }
            // DeclaredOnly returns only each level's own fields, so walking up BaseType reaches
            // base-class private fields too.
            for (var tipo = destino.GetType(); tipo != null; tipo = tipo.BaseType)
                foreach (var campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    campo.SetValue(destino, campo.GetValue(copia));
        }
    }
}
