using System.Collections.Generic;

namespace DataTransfer.DTO
{
    // Variable costs of one accounting account: stock items as columns, plantings as rows.
    public class CustosVariaveisDTO
    {
        public string NomeDaContaContabil { get; set; }
        public string UnidadeDeArea { get; set; }
        public List<ColunaDTO> Colunas { get; set; } = new List<ColunaDTO>();
        public List<ItemDTO> Itens { get; set; } = new List<ItemDTO>();

        public class ColunaDTO
        {
            // position in ItemDTO.Coeficientes
            public int Index { get; set; }
            public int IdItemDeEstoque { get; set; }
            public string Descricao { get; set; }
            public string Unidade { get; set; }
            public decimal Preco { get; set; }
        }

        public class ItemDTO
        {
            public int IdLavoura { get; set; }
            public string NomeDoTalhao { get; set; }
            public string NomeDaCultura { get; set; }
            public string NomeDaVariedade { get; set; }
            public decimal AreaDaLavoura { get; set; }
            // input per area, one slot per column (the grid has 40)
            public decimal?[] Coeficientes { get; set; } = new decimal?[40];
            public decimal CustoDaLavoura { get; set; }
            public decimal CustoTotal { get; set; }
        }
    }
}
