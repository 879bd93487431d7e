using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Facilities.classes;
using Servidor;
using WebserviceClients.Rest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenvoLio.Tests
{
    /// <summary>
    /// Starts the backend stand-in inside the test process on a free loopback port with a fresh
    /// copy of dados.json, points RestClient at it and logs in as the user with every right.
    /// Each test class that takes it as its IClassFixture gets its own data.
    /// </summary>
    public class Backend : IDisposable
    {
        public Servico Servico { get; }

        public Backend()
        {
            var cultura = new CultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = cultura;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = cultura;
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Servico = new Servico(Dados.Carrega(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json")));
            Servico.Inicia(porta);
            RestClient.EnderecoDoServidor = "http://127.0.0.1:" + porta + "/";
            Login.Entra("admin");
        }

        public void Dispose() => Servico.Para();
    }
}
