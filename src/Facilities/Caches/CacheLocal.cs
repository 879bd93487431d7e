/*
 * Static lists fetched lazily with the same "Cadastros/" POST pattern as CacheBase. Each getter
 * fetches once and keeps the result in its field. Each setter lets callers replace the list, or
 * set it to null so the next read fetches it again.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using Domain.entity;
using WebserviceClients.Rest;

namespace Facilities.Caches
{
    public static class CacheLocal
    {
        private static List<CulturaDTO> culturas;
        private static List<Fazenda> fazendas;
        private static List<VariedadeDTO> variedades;
        private static List<Lavoura> lavouras;
        private static List<OperadorDTO> operadores;
        private static List<OperacaoAgricolaDTO> operacoesAgricolas;
        private static List<ItemDeImobilizadoDTO> itensDeImobilizado;

        /// <summary>
        /// Setting this to null makes the next read reload it from the server.
        /// </summary>
        public static List<CulturaDTO> Culturas { get => culturas ?? (culturas = consulta<CulturaDTO>("Culturas")); set => culturas = value; }
        public static List<Fazenda> Fazendas { get => fazendas ?? (fazendas = consulta<Fazenda>("Fazendas")); set => fazendas = value; }
        public static List<VariedadeDTO> Variedades { get => variedades ?? (variedades = consulta<VariedadeDTO>("Variedades")); set => variedades = value; }
        public static List<Lavoura> Lavouras { get => lavouras ?? (lavouras = consulta<Lavoura>("Lavouras")); set => lavouras = value; }
        public static List<OperadorDTO> Operadores { get => operadores ?? (operadores = consulta<OperadorDTO>("Operadores")); set => operadores = value; }
        public static List<OperacaoAgricolaDTO> OperacoesAgricolas { get => operacoesAgricolas ?? (operacoesAgricolas = consulta<OperacaoAgricolaDTO>("OperacoesAgricolas")); set => operacoesAgricolas = value; }
        public static List<ItemDeImobilizadoDTO> ItensDeImobilizado { get => itensDeImobilizado ?? (itensDeImobilizado = consulta<ItemDeImobilizadoDTO>("ItensDeImobilizado")); set => itensDeImobilizado = value; }

        /// <summary>
        /// A null response becomes an empty list, so the getter does not call the server again on
        /// each read.
        /// </summary>
        private static List<T> consulta<T>(string lista) => RestClient.Post<List<T>>("Cadastros/" + lista, null) ?? new List<T>();
    }
}
