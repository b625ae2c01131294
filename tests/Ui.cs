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

        // A new start, after the key is set; returns the messages it shows.
        protected static List<string> LogIn(string key)
        {
            login next = new login();
            next.Show();
            Type(next, "passwordbox", key);
            return Click(next, "okbutton");
        }

        // Picks the menu item with that text on the form, as a user does.
        protected static void Pick(Form form, string text)
        {
            Item(form.Menu, text).PerformClick();
        }

        static MenuItem Item(Menu menu, string text)
        {
            foreach (MenuItem item in menu.MenuItems)
            {
                if (item.Text == text) return item;
                MenuItem inner = Item(item, text);
                if (inner != null) return inner;
            }
            return null;
        }

        // "add item" from the list shown, then Add Item; returns the messages it shows.
        protected static List<string> Add(string name, string username, string password, string verify, string desc)
        {
            Pick(Shown<MainForm>(), "add item");
            AddItemForm add = Shown<AddItemForm>();
            Type(add, "namebox", name);
            Type(add, "usernamebox", username);
            Type(add, "pwd1box", password);
            Type(add, "pwd2box", verify);
            Type(add, "descbox", desc);
            return Click(add, "addbutton");
        }

        // Clicks the node with that text as a user does, answering every message box it opens.
        protected static List<string> Choose(Form list, string text, DialogResult answer = DialogResult.OK)
        {
            TreeView tree = Field<TreeView>(list, "treeview");
            TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == text);
            var at = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            return Answering(answer, () =>
            {
                typeof(Control).GetMethod("OnMouseDown", Private).Invoke(tree, new object[] { at });
                typeof(Control).GetMethod("OnMouseUp", Private).Invoke(tree, new object[] { at });
            });
        }

        protected static string[] Nodes(Form list)
        {
            return Field<TreeView>(list, "treeview").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();
        }

        // What PPW.xml holds, read by a fresh DataEngine under the key: name, username, password, description.
        protected static string[][] Stored(string key)
        {
            Global.KEY = key;
            Global.Engine = new DataEngine();
            Global.Engine.LoadAccounts();
            return Global.Engine.getAllAccounts().Cast<account>().OrderBy(a => a.getID())
                .Select(a => new[] { a.getName(), a.getUsername(), a.getPassword(), a.getDesc() }).ToArray();
        }
    }
}
