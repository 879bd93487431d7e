// Stand-in for the company's web service: the HTTP side (sessions, routing, answers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public class Requisicao
    {
        public JToken Corpo { get; set; }
        public string Id { get; set; }
        public Usuario Usuario { get; set; }
        public string Sessao { get; set; }

        public T Valor<T>(string nome) => Corpo == null || Corpo.Type != JTokenType.Object || Corpo[nome] == null
            ? default(T) : Corpo[nome].ToObject<T>();

        public T Como<T>() => Corpo == null ? default(T) : Corpo.ToObject<T>();
    }

    public class ErroDeNegocio : Exception
    {
        public ErroDeNegocio(string mensagem) : base(mensagem) { }
    }

    public partial class Servico
    {
        private readonly Dictionary<string, Func<Requisicao, object>> rotas = new Dictionary<string, Func<Requisicao, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Usuario> sessoes = new Dictionary<string, Usuario>();
        private readonly object trava = new object();
        private HttpListener listener;

        public Dados Dados { get; }

        public Servico(Dados dados)
        {
            Dados = dados;
            RegistraSessao();
            RegistraCadastros();
            RegistraFazendas();
            RegistraCulturas();
            RegistraLavouras();
            RegistraAtividades();
            RegistraOrcamento();
        }

        partial void RegistraCadastros();
        partial void RegistraFazendas();
        partial void RegistraCulturas();
        partial void RegistraLavouras();
        partial void RegistraAtividades();
        partial void RegistraOrcamento();

        private void Rota(string caminho, Func<Requisicao, object> acao) => rotas[caminho] = acao;

        /// <summary>Writes one change to the transaction history.</summary>
        public void RegistraHistorico(Requisicao requisicao, string tabela, int id, string operacao)
        {
            Dados.Historico.Add(new Historico
            {
                Tabela = tabela,
                Id = id,
                Operacao = operacao,
                Usuario = requisicao.Usuario?.Nome,
                DataHora = DateTime.Now
            });
        }

        /// <summary>The next id of a kind: above every stored one and every one the history has seen, so a deleted id is never reused.</summary>
        public int ProximoId<T>(IEnumerable<T> lista, Func<T, int> id, string tabela)
            => lista.Select(id).Concat(Dados.Historico.Where(h => h.Tabela == tabela).Select(h => h.Id)).DefaultIfEmpty(0).Max() + 1;

        private void RegistraSessao()
        {
            Rota("Login/Entra", r =>
            {
                var nome = r.Valor<string>("usuario");
                var usuario = Dados.Usuarios.FirstOrDefault(u => string.Equals(u.Nome, nome, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ErroDeNegocio("Usuário não encontrado: " + nome);
                var sessao = Guid.NewGuid().ToString("N");
                sessoes[sessao] = usuario;
                return new DataTransfer.DTO.SessaoDTO
                {
                    SessionId = sessao,
                    IdUsuario = usuario.Id,
                    NomeDoUsuario = usuario.Nome,
                    Funcoes = usuario.Funcoes,
                    Preferencias = usuario.Preferencias
                };
            });
            Rota("Login/SetPreferencia", r =>
            {
                r.Usuario.Preferencias[r.Valor<string>("chave")] = r.Valor<string>("valor");
                return null;
            });
            Rota("Historico/Consulta", r =>
            {
                var tabela = r.Valor<string>("tabela");
                var id = r.Valor<int>("id");
                return Dados.Historico.Where(h => h.Tabela == tabela && h.Id == id)
                    .Select(h => new DataTransfer.DTO.HistoricoDTO { Tabela = h.Tabela, Id = h.Id, Operacao = h.Operacao, Usuario = h.Usuario, DataHora = h.DataHora })
                    .ToList();
            });
        }

        public void Inicia(int porta)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Atende(contexto));
                }
            }) { IsBackground = true }.Start();
        }

        public void Para() => listener?.Close();

        private void Atende(HttpListenerContext contexto)
        {
            int status = 200;
            string resposta;
            try
            {
                resposta = JsonConvert.SerializeObject(Executa(contexto.Request));
            }
            catch (ErroDeNegocio e) { status = 400; resposta = e.Message; }
            catch (UnauthorizedAccessException e) { status = 401; resposta = e.Message; }
            catch (KeyNotFoundException e) { status = 404; resposta = e.Message; }
            catch (Exception e) { status = 500; resposta = e.Message; }
            var bytes = Encoding.UTF8.GetBytes(resposta);
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = status == 200 ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        private object Executa(HttpListenerRequest request)
        {
            string caminho = request.Url.AbsolutePath.Trim('/');
            string id = null;
            if (!rotas.TryGetValue(caminho, out var acao))
            {
                int barra = caminho.LastIndexOf('/');
                if (barra < 0 || !rotas.TryGetValue(caminho.Substring(0, barra), out acao))
                    throw new KeyNotFoundException("Recurso não encontrado: " + caminho);
                id = Uri.UnescapeDataString(caminho.Substring(barra + 1));
            }
            string texto;
            using (var leitor = new StreamReader(request.InputStream, Encoding.UTF8))
                texto = leitor.ReadToEnd();
            var requisicao = new Requisicao
            {
                Corpo = string.IsNullOrWhiteSpace(texto) ? null : JToken.Parse(texto),
                Id = id,
                Sessao = request.Headers["Sessao"]
            };
            lock (trava)
            {
                if (!caminho.Equals("Login/Entra", StringComparison.OrdinalIgnoreCase))
                {
                    if (requisicao.Sessao == null || !sessoes.TryGetValue(requisicao.Sessao, out var usuario))
                        throw new UnauthorizedAccessException("Sessão inválida. Entre novamente no sistema.");
                    requisicao.Usuario = usuario;
                }
                return acao(requisicao);
            }
        }
    }
}
