// Stand-in for the company's web service: a small HttpListener server on 127.0.0.1 that keeps
// the data of dados.json in memory and answers the program's REST calls from it.
// Usage: mono Servidor.exe [porta] [dados.json]
using System;
using System.IO;

namespace Servidor
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string arquivo = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json");
            var servidor = new Servico(Dados.Carrega(arquivo));
            servidor.Inicia(porta);
            Console.WriteLine("Servidor em http://127.0.0.1:" + porta + "/ (Ctrl+C encerra)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
