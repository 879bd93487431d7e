/*
 * Sets pt-BR culture, enables visual styles, logs in with the configured user and refreshes the
 * system parameter cache before running the main window. If login or the refresh throws, the error
 * is shown and the program exits without opening a window.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Facilities.Caches;
using Facilities.classes;
using Presentation.Infra.Context;

namespace RenvoLio
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var cultura = new CultureInfo("pt-BR");
            // Default cultures cover threads created later; the running thread is set separately.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = cultura;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = cultura;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Login.Entra(ConfigurationManager.AppSettings["Usuario"]);
                Cache.Atualiza(new List<CacheBase> { Cache.ParametroDeSistemaCache });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível conectar ao servidor.\r\n" + ex.Message, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new FPrincipal());
        }
    }
}
