using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RenvoLio.Tests
{
    /// <summary>
    /// Drives real forms from the tests: their private handlers and fields, and the modal windows
    /// they open.
    /// </summary>
    internal static class Janelas
    {
        public static object Chama(object alvo, string metodo, params object[] args)
            => alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(alvo, args);

        public static void Clica(object alvo, string metodo) => Chama(alvo, metodo, null, EventArgs.Empty);

        public static T Campo<T>(object alvo, string nome)
            => (T)alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alvo);

        /// <summary>
        /// Runs acao and answers each modal window it opens: preenche gets the window, then its
        /// accept button is clicked (a window still open after that is cancelled). Returns the
        /// message boxes' texts.
        /// </summary>
        public static List<string> Responde(Action acao, Action<Form> preenche = null)
        {
            var mensagens = new List<string>();
            var vistas = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null || !vistas.Add(f)) return;
                    f.BeginInvoke((Action)(() =>
                    {
                        var texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                        if (texto != null) mensagens.Add(texto); else preenche?.Invoke(f);
                        (f.AcceptButton as Button)?.PerformClick();
                        if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                    }));
                };
                timer.Start();
                acao();
            }
            return mensagens;
        }
    }
}
