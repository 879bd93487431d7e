/*
 * Holds the current session in a static field. Entra replaces it with the server's session and
 * gives its id to RestClient. Permission checks and preference reads run against that session.
 * SetPreferencia saves to the server first and then mirrors the change locally.
 */
using System;
using System.Globalization;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace Facilities.classes
{
    public static class Login
    {
        /// <summary>
        /// Starts as a default SessaoDTO instead of null.
        /// </summary>
        private static SessaoDTO sessao = new SessaoDTO();

        public static string SessionId => sessao.SessionId;

        public static int IdUsuario => sessao.IdUsuario;

        public static string NomeDoUsuario => sessao.NomeDoUsuario;

        public static void Entra(string usuario)
        {
            var nova = RestClient.Post<SessaoDTO>("Login/Entra", new { usuario });
            // Null collections from the server are replaced with those of a fresh SessaoDTO.
            nova.Funcoes = nova.Funcoes ?? new SessaoDTO().Funcoes;
            nova.Preferencias = nova.Preferencias ?? new SessaoDTO().Preferencias;
            // The session is replaced only after this normalization. If the POST throws, the
            // previous session stays in place.
            sessao = nova;
            RestClient.Sessao = nova.SessionId;
        }

        public static bool PodeAcessar(int funcao) => sessao.Funcoes.Contains(funcao);

        /// <summary>
        /// The enum member is converted to its integer value. For example, Inclusao_de_culturas
        /// becomes 340.
        /// </summary>
        public static bool PodeAcessar(Enum funcao) => PodeAcessar(Convert.ToInt32(funcao));

        /// <summary>
        /// A key stored with a null value counts as missing.
        /// </summary>
        public static string GetPreferencia(string chave, string valorPadrao = null)
            => sessao.Preferencias.TryGetValue(chave, out var valor) && valor != null ? valor : valorPadrao;

        /// <summary>
        /// A missing or non-integer value returns defaultValue.
        /// </summary>
        public static int GetPreferenciaAsInt(string chave, int defaultValue = 0)
            => int.TryParse(GetPreferencia(chave), NumberStyles.Integer, CultureInfo.InvariantCulture, out var valor) ? valor : defaultValue;

        public static void SetPreferencia(string chave, object valor)
        {
            // Uses the invariant culture, so 1.5 is stored as "1.5", the form the Get methods
            // parse.
            var texto = valor == null ? null : Convert.ToString(valor, CultureInfo.InvariantCulture);
            RestClient.Post("Login/SetPreferencia", new { chave, valor = texto });
            // The local copy changes only after the server call succeeds. A null value removes the
            // key.
            if (texto == null) sessao.Preferencias.Remove(chave);
            else sessao.Preferencias[chave] = texto;
        }
    }
}
