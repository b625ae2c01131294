using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketPasswordWallet.Tests
{
    // Drives the forms as a user does, each test in an empty working folder.
    public abstract class Ui : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        protected Ui()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ppw-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        protected static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        protected static void Type(object form, string box, string text)
        {
            Field<TextBox>(form, box).Text = text;
        }

        // The newest shown form of that type.
        protected static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        // Runs the action, answering every message box it opens; returns their texts.
        protected static List<string> Answering(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Field<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        protected static List<string> Click(object form, string button)
        {
            return Answering(DialogResult.OK, () => Field<Button>(form, button).PerformClick());
        }

        // First start: sets the key on keyset, then logs in with it at the new login.
        protected static MainForm SetKeyAndLogIn(string key)
        {
            new login().Show();
            keyset set = Shown<keyset>();
            Type(set, "key1box", key);
            Type(set, "key2box", key);
            Click(set, "setkeybutton");
            login again = Shown<login>();
            Type(again, "passwordbox", key);
            Click(again, "okbutton");
            return Shown<MainForm>();
        }
    }
}
