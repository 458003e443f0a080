using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace launder.Tests
{
    /// <summary>
    /// Drives forms under Xvfb as a person would: shows a form, lets its handlers run, and answers
    /// the message boxes and dialogs it opens (recording their text) so that a test never blocks.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes closed since the last call of Run.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Message boxes whose text this holds for are answered No (a Yes/No box) or Cancel, the others OK; reset by Run.</summary>
        public static Func<string, bool> Cancels;
        static Timer closer;

        /// <summary>Runs the action on the test thread with a closer for any dialog it opens.</summary>
        public static void Run(Action action)
        {
            Messages.Clear();
            if (closer == null)
            {
                closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) => CloseDialogs();
            }
            closer.Start();
            try { action(); }
            finally { closer.Stop(); Cancels = null; }
        }

        /// <summary>Lets the form's pending messages (Load, Shown, timers) run.</summary>
        public static void Pump(int times = 20)
        {
            for (int i = 0; i < times; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>
        /// Logs in through the program's login dialog as a person does: the operator code (leaving
        /// the field fills the name), the password, then the login button.
        /// </summary>
        public static void Login(F_main main, string code, string password)
        {
            var login = new launder.登陆.F_login(main);
            login.Show();
            Pump();
            Get<ComboBox>(login, "cb_code").Text = code;
            Raise(login, "cb_code_Leave");
            Get<TextBox>(login, "txtPassword").Text = password;
            Raise(login, "button1_Click");
            Pump();
            if (!login.IsDisposed) login.Dispose();
        }

        /// <summary>A control or field of a form, by its name in the form's code.</summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Raises one of the form's handlers, as the control it is wired to would.</summary>
        public static void Raise(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a tile of the main window: ActionMenuItem checks the right and shows the form its Tag names.</summary>
        public static void Tile(F_main main, string tile)
        {
            typeof(F_main).GetMethod("ActionMenuItem", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { Get<PictureBox>(main, tile), EventArgs.Empty });
        }

        /// <summary>
        /// Runs open (a tile, a button) and, while the modal form of type T that it shows is up, runs
        /// act on that form, then closes it. Gives whether the form was shown.
        /// </summary>
        public static bool Dialog<T>(Action open, Action<T> act) where T : Form
        {
            bool shown = false;
            Exception error = null;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (shown || !(f is T) || !f.Visible) continue;
                    shown = true;
                    timer.Stop();
                    try { act((T)f); }
                    catch (Exception ex) { error = ex; }
                    if (!f.IsDisposed) f.Close();
                }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return shown;
        }

        static void CloseDialogs()
        {
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (!f.Modal) continue;
                if (f.GetType().FullName.Contains("MessageBox"))
                {
                    var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = field != null ? (string)field.GetValue(f) : f.Text;
                    Messages.Add(text);
                    var buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                    bool yesNo = buttons != null && (MessageBoxButtons)buttons.GetValue(f) == MessageBoxButtons.YesNo;
                    f.DialogResult = Cancels != null && Cancels(text) ? (yesNo ? DialogResult.No : DialogResult.Cancel) : DialogResult.OK;
                    f.Close();
                }
            }
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
