/*
 * Sends the program's REST calls. Get and Post build a URL from the server address and a resource
 * path, envia makes one blocking HttpWebRequest, and Newtonsoft.Json turns the reply's JSON body
 * into the requested type. The server address and the session header are shared static state read
 * on every call, so setting them affects all later requests from any caller. Failures that carry
 * an HTTP response become a plain Exception whose message is the reply body, or the status code
 * and text when that body is blank.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace WebserviceClients.Rest
{
    public static class RestClient
    {
        private static string enderecoDoServidor;

        public static string EnderecoDoServidor
        {
            // A value given to the setter wins; otherwise the EnderecoDoServidor app setting is
            // read, then the local default, and the result is cached in the field.
            get => enderecoDoServidor ?? (enderecoDoServidor = ConfigurationManager.AppSettings["EnderecoDoServidor"] ?? "http://127.0.0.1:8731/");
            set => enderecoDoServidor = value;
        }

        /// <summary>
        /// Sent as the "Sessao" header on every request while it is not null.
        /// </summary>
        public static string Sessao { get; set; }

        /// <summary>
        /// The id is formatted with the invariant culture and escaped, so 1.5 becomes "recurso/1.5"
        /// on any locale and a space becomes %20.
        /// </summary>
        public static T Get<T>(string recurso, object id)
            => JsonConvert.DeserializeObject<T>(envia("GET", recurso + "/" + Uri.EscapeDataString(Convert.ToString(id, CultureInfo.InvariantCulture)), null));

        public static T Post<T>(string recurso, object corpo)
            => JsonConvert.DeserializeObject<T>(envia("POST", recurso, corpo));

        public static void Post(string recurso, object corpo) => envia("POST", recurso, corpo);

        private static string envia(string metodo, string recurso, object corpo)
        {
            var endereco = EnderecoDoServidor.EndsWith("/") ? EnderecoDoServidor : EnderecoDoServidor + "/";
            var requisicao = (HttpWebRequest)WebRequest.Create(endereco + recurso);
            requisicao.Method = metodo;
            // A null proxy makes the request go straight to the server.
            requisicao.Proxy = null;
            if (Sessao != null) requisicao.Headers["Sessao"] = Sessao;
            if (metodo == "POST")
            {
                // The body is serialized to JSON and sent as UTF-8 bytes. ContentLength is set
                // before the request stream is opened, as HttpWebRequest requires.
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(corpo));
                requisicao.ContentType = "application/json; charset=utf-8";
                requisicao.ContentLength = bytes.Length;
                using (var fluxo = requisicao.GetRequestStream()) fluxo.Write(bytes, 0, bytes.Length);
            }
            // Only WebExceptions carrying an HTTP response are caught below; other failures, such
            // as a refused connection, propagate unchanged.
            try
            {
                using (var resposta = (HttpWebResponse)requisicao.GetResponse()) return le(resposta);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse erro)
            {
                string texto;
                using (erro) texto = le(erro);
                // An empty or blank body falls back to the status, for example "500 Internal
                // Server Error".
                throw new Exception(string.IsNullOrWhiteSpace(texto) ? $"{(int)erro.StatusCode} {erro.StatusDescription}" : texto);
            }
        }

        private static string le(HttpWebResponse resposta)
        {
            // Decodes as UTF-8 whatever charset the response declares.
            using (var leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8)) return leitor.ReadToEnd();
        }
    }
}
