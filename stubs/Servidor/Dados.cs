// Stand-in for the company's web service: the data it keeps in memory, loaded from dados.json.
// Each area of routes adds its own lists to this partial class.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Servidor
{
    public class Usuario
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public List<int> Funcoes { get; set; } = new List<int>();
        public Dictionary<string, string> Preferencias { get; set; } = new Dictionary<string, string>();
    }

    public class Historico
    {
        public string Tabela { get; set; }
        public int Id { get; set; }
        public string Operacao { get; set; }
        public string Usuario { get; set; }
        public DateTime DataHora { get; set; }
    }

    public partial class Dados
    {
        public List<Usuario> Usuarios { get; set; } = new List<Usuario>();
        public List<Historico> Historico { get; set; } = new List<Historico>();

        public static Dados Carrega(string arquivo) => JsonConvert.DeserializeObject<Dados>(File.ReadAllText(arquivo));
    }
}
