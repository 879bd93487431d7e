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
            Size = new System.Drawing.Size(1100, 720);
            MainMenuStrip = menu;
            Controls.Add(menu);
            adiciona("Atividades agrícolas", () => new FAtividadesAgricolas().Show());
        }

        private void adiciona(string texto, Action acao)
        {
            menu.Items.Add(new ToolStripMenuItem(texto, null, (s, e) => acao()));
        }
    }
}
