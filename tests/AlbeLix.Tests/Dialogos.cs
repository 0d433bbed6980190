using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Runs UI code whose message boxes would wait for a user: each message box that opens is answered with
    /// the given result and its text is kept, so a test can read what the program said.
    /// </summary>
    public static class Dialogos
    {
        public static List<string> Responder(Action acao, DialogResult resposta = DialogResult.Yes)
        {
            List<string> textos = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    FieldInfo campo = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    textos.Add(campo == null ? form.Text : (string)campo.GetValue(form));
                    form.DialogResult = resposta;
                    break;
                }
            };
            timer.Start();
            try
            {
                acao();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Takes in the quit message that Application.Exit leaves behind, which would end the next modal loop.
                Application.DoEvents();
            }
            return textos;
        }

        public static object Chamar(object alvo, string metodo, params object[] argumentos)
        {
            return alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(alvo, argumentos);
        }
    }
}
