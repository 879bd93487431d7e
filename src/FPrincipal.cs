using System;
using System.Windows.Forms;
using Facilities.classes;
using Presentation.Infra.Context;

namespace RenvoLio
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens the program's screens.
    /// </summary>
    public class FPrincipal : Form
    {
        private readonly MenuStrip menu = new MenuStrip();

        public FPrincipal()
        {
            Text = Context.NomeDoAplicativo + " - " + Login.NomeDoUsuario;
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        private void adiciona(string texto, Action acao)
        {
            menu.Items.Add(new ToolStripMenuItem(texto, null, (s, e) => acao()));
        }
    }
}
