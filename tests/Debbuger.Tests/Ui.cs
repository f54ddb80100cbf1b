using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Debbuger.Tests
{
    /// <summary>
    /// Отвечает из таймера по очереди на модальные окна (MessageBox, диалоги) и запоминает их текст
    /// </summary>
    internal sealed class Modals : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<Action<Form>> steps;
        readonly List<Form> seen = new List<Form>();
        internal readonly List<string> Texts = new List<string>();

        internal Modals(params Action<Form>[] answers)
        {
            steps = new Queue<Action<Form>>(answers);
            timer.Tick += (s, e) =>
            {
                // A WinForms timer still ticks inside a modal dialog's own message loop. Each form
                // is answered once, and `seen` keeps it from being picked up again.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !seen.Contains(x));
                // Modals beyond the queued answers are left open, and their text is not recorded.
                if (f == null || steps.Count == 0) return;
                seen.Add(f);
                // When the form has a private msgbox_text field, its message is recorded.
                // Otherwise the window caption is recorded.
                FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(msg != null ? (string)msg.GetValue(f) : f.Text);
                steps.Dequeue()(f);
            };
            timer.Start();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        internal static Action<Form> Result(DialogResult r) { return f => f.DialogResult = r; }

        internal static Action<Form> Press(string button, string text = null)
        {
            return f =>
            {
                // This fills only the first TextBox before the button named by its text is
                // clicked.
                if (text != null) f.Controls.OfType<TextBox>().First().Text = text;
                f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
        }

        public void Dispose() { timer.Dispose(); }
    }

    internal static class Ui
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // This searches all nested controls. Single throws unless exactly one control has that
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static ToolStripItem Menu(Form1 f, string text)
        {
            // Only the dropdown of the first top-level menu item is searched.
            return ((ToolStripMenuItem)f.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>Нажатие клавиши так, как его получает контрол</summary>
        internal static void Key(Control c, Keys key)
        {
            // The protected OnKeyDown is called through reflection, so the control's KeyDown
            // handlers run.
            c.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
        }
    }
}
