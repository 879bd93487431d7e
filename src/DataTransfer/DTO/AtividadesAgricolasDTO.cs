/*
 * Carries the activity chart: its dates, a tree of plantings and activities, and the longest
 * activity duration. Each item reaches its children through Itens and its parent through ItemMae.
 * ItemMae is kept out of JSON and data-contract serialization, and after deserialization each item
 * points its children back at itself. Colunas flags, per date, whether the item has activity.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.Type;
using Newtonsoft.Json;

namespace DataTransfer.DTO
{
    public class AtividadesAgricolasDTO
    {
        public List<DateTime> Datas { get; set; } = new List<DateTime>();
        public List<ItemDTO> Itens { get; set; } = new List<ItemDTO>();
        public int DuracaoMaximaDeAtividade { get; set; }

        // A planting (IsLavoura) or an activity, in the tree the chart shows.
        public class ItemDTO
        {
            public int IdLavoura { get; set; }
            public int IdAtividade { get; set; }
            public int? IdAtividadeMae { get; set; }
            public bool IsLavoura { get; set; }
            public string Descricao { get; set; }
            /// <summary>
            /// Always equals Descricao and cannot be set on its own.
            /// </summary>
            public string Caption => Descricao;
            public DateTime? DataInicio { get; set; }
            public DateTime? DataTermino { get; set; }
            public int Duracao { get; set; }
            public bool RecursoProprio { get; set; }
            public int? IdOperador { get; set; }
            public string NomeDoOperador { get; set; }
            public int? IdItemDeImobilizado { get; set; }
            public string CodigoDeFrotaDoItemDeImobilizado { get; set; }
            public string NomeDoItemDeImobilizado { get; set; }
            public int? IdItemDeImobilizado2 { get; set; }
            public string CodigoDeFrotaDoItemDeImobilizado2 { get; set; }
            public string NomeDoItemDeImobilizado2 { get; set; }
            public int Ordem { get; set; }
            public int Nivel { get; set; }
            public bool IsVisible { get; set; }
            public bool IsCollapsed { get; set; }
            public State State { get; set; }
            [JsonIgnore, IgnoreDataMember]
            public ItemDTO ItemMae { get; set; }
            public List<ItemDTO> Itens { get; set; } = new List<ItemDTO>();
            public List<ColunaDTO> Colunas { get; set; } = new List<ColunaDTO>();

            public ItemDTO()
            {
            }

            /// <summary>
            /// Links the parent when a tree is built in code; this constructor does not add the
            /// child to the parent's Itens, so the caller must do that.
            /// </summary>
            public ItemDTO(ItemDTO itemMae)
            {
                ItemMae = itemMae;
            }

            [OnDeserialized]
            private void religaFilhos(StreamingContext contexto)
            {
                // Without this step ItemMae would be null after deserialization; a null Itens is
                // skipped.
                Itens?.ForEach(c => c.ItemMae = this);
            }
        }

        public class ColunaDTO
        {
            public DateTime Data { get; set; }
            public bool HasAtividade { get; set; }
        }
    }
}
