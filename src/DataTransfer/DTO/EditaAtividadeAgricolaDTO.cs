/*
 * Wraps the activity open in the edit dialog. AtividadeDTO stores each field through
 * DtoObservavel, so changes made by code also raise PropertyChanged for bound controls.
 */
using System;

namespace DataTransfer.DTO
{
    public class EditaAtividadeAgricolaDTO
    {
        public AtividadeDTO AtividadeDto { get; set; }

        public class AtividadeDTO : DtoObservavel
        {
            public string Descricao { get => Le<string>(); set => Define(value); }
            public DateTime? DataInicio { get => Le<DateTime?>(); set => Define(value); }
            /// <summary>
            /// DataInicio, Duracao and DataTermino are stored separately, and nothing in this class
            /// keeps them consistent.
            /// </summary>
            public int Duracao { get => Le<int>(); set => Define(value); }
            public DateTime? DataTermino { get => Le<DateTime?>(); set => Define(value); }
            public bool RecursoProprio { get => Le<bool>(); set => Define(value); }
            /// <summary>
            /// The operator and both fixed-asset items are each held as an id plus the text shown
            /// for it.
            /// </summary>
            public int? IdOperador { get => Le<int?>(); set => Define(value); }
            public string NomeDoOperador { get => Le<string>(); set => Define(value); }
            public int? IdItemDeImobilizado { get => Le<int?>(); set => Define(value); }
            public string CodigoDeFrotaDoItemDeImobilizado { get => Le<string>(); set => Define(value); }
            public string NomeDoItemDeImobilizado { get => Le<string>(); set => Define(value); }
            public int? IdItemDeImobilizado2 { get => Le<int?>(); set => Define(value); }
            public string CodigoDeFrotaDoItemDeImobilizado2 { get => Le<string>(); set => Define(value); }
            public string NomeDoItemDeImobilizado2 { get => Le<string>(); set => Define(value); }
        }
    }
}
