/*
 * A logged-in user's session: its id, the user, the granted function ids and text preferences.
 * Both collections start empty.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class SessaoDTO
    {
        public string SessionId { get; set; }
        public int IdUsuario { get; set; }
        public string NomeDoUsuario { get; set; }
        // rights the user holds
        public List<int> Funcoes { get; set; } = new List<int>();
        public Dictionary<string, string> Preferencias { get; set; } = new Dictionary<string, string>();
    }
}
