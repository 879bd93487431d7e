/*
 * Lazily caches one server list per subclass. It is fetched with a POST to "Cadastros/" plus the
 * list name and held until Descarta clears it. The non-generic base lets Cache.Atualiza handle
 * caches of different types together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebserviceClients.Rest;

namespace Facilities.Caches
{
    public abstract class CacheBase
    {
        internal abstract void Descarta();

        internal abstract void Carrega();
    }

    public abstract class CacheBase<T> : CacheBase
    {
        private readonly string lista;
        private readonly Func<T, int> idDe;
        private List<T> itens;

        protected CacheBase(string lista, Func<T, int> idDe)
        {
            this.lista = lista;
            this.idDe = idDe;
        }

        /// <summary>
        /// Fetches the list on first access and reuses it afterwards.
        /// </summary>
        protected List<T> Itens => itens ?? (itens = consultaItens());

        /// <summary>
        /// A null id returns default(T) without loading anything. Otherwise it does a linear search
        /// for the first item with that id.
        /// </summary>
        public T Consulta(int? id) => id == null ? default(T) : Itens.FirstOrDefault(i => idDe(i) == id);

        internal override void Descarta() => itens = null;

        /// <summary>
        /// Fetches only if the list was discarded or never loaded.
        /// </summary>
        internal override void Carrega() => itens = itens ?? consultaItens();

        /// <summary>
        /// A null response becomes an empty list. That keeps Itens non-null, so the list is not
        /// fetched again on every read.
        /// </summary>
        protected virtual List<T> consultaItens() => RestClient.Post<List<T>>("Cadastros/" + lista, null) ?? new List<T>();
    }
}
