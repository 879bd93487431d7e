/*
 * Checks what logging in brings from the in-process backend: a session, access rights, system
 * parameters, the company cache, rejection of an unknown session and preferences kept on the
 * server.
 */
using System;
using Facilities.Caches;
using Facilities.classes;
using WebserviceClients.Rest;
using Xunit;

namespace RenvoLio.Tests
{
    public class InicioTests : IClassFixture<Backend>
    {
        /// <summary>
        /// The fixture is taken only so that the backend is running and admin is logged in before
        /// these tests run.
        /// </summary>
        public InicioTests(Backend backend) { }

        [Fact]
        public void EntraECarregaOsParametrosDoServidor()
        {
            Assert.False(string.IsNullOrEmpty(Login.SessionId));
            Assert.True(Login.PodeAcessar(349));
            Assert.Equal("ha", Cache.ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_AREA"));
            Assert.Equal(2, Cache.EmpresaCache.Empresas.Count);
        }

        [Fact]
        public void RecusaPedidoSemSessaoValida()
        {
            var sessao = RestClient.Sessao;
            try
            {
                // The session is shared with every other test, so the finally block puts the
                // original one back.
                RestClient.Sessao = "outra";
                var erro = Assert.Throws<Exception>(() => RestClient.Post<object>("Cadastros/Empresas", null));
                Assert.Contains("Sessão inválida", erro.Message);
            }
            finally
            {
                RestClient.Sessao = sessao;
            }
        }

        [Fact]
        public void PreferenciaFicaNoServidor()
        {
            // The preference is saved, then a new login reads it back from the server.
            Login.SetPreferencia("SAFRA", "SAFRINHA");
            Login.Entra("admin");
            Assert.Equal("SAFRINHA", Login.GetPreferencia("SAFRA"));
        }
    }
}
