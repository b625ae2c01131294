/*
 * Checks the key's life: a first start with no key file goes to keyset, a login accepts only the
 * key that was set, and change_key carries the accounts over to a new key. PPWData.dat holds the
 * engine's MD5 text of the key, and keys shorter than twelve characters or with mismatched copies
 * are refused.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PocketPasswordWallet.Tests
{
    public class KeyTests : Ui
    {
        [Fact]
        public void FirstStartSetsTheKey()
        {
            login first = new login();
            first.Show();
            // Pumps the message queue so login's switch to keyset has taken effect before it is
            // checked.
            Application.DoEvents();
            Assert.False(first.Visible);
            keyset set = Shown<keyset>();
            Assert.NotNull(set);

            Type(set, "key1box", "abcdefghijkl");
            Type(set, "key2box", "abcdefghijkx");
            Assert.Equal(new[] { "Key set error!" }, Click(set, "setkeybutton"));
            Type(set, "key1box", "short");
            Type(set, "key2box", "short");
            Assert.Equal(new[] { "Key set error!" }, Click(set, "setkeybutton"));
            // Neither a mismatch nor a short key may write the key file.
            Assert.False(File.Exists("PPWData.dat"));

            Type(set, "key1box", "abcdefghijkl");
            Type(set, "key2box", "abcdefghijkl");

            Assert.Empty(Click(set, "setkeybutton"));
            // The file holds the key's MD5 text, with any trailing line break dropped before
            // comparing.
            Assert.Equal(Global.Engine.EncryptMD5("abcdefghijkl"), File.ReadAllText("PPWData.dat").TrimEnd('\r', '\n'));
            // A successful set opens a new login instead of showing the first one again.
            Assert.NotSame(first, Shown<login>());
            Assert.False(set.Visible);
        }

        [Fact]
        public void LoginTakesOnlyTheKeySet()
        {
            // This key's MD5, kept as UTF-16 text, holds a line break.
            Assert.NotNull(SetKeyAndLogIn("ffkwemlmtlte"));
            // Counted so the failed logins can be shown to open no extra list.
            int lists = Application.OpenForms.OfType<MainForm>().Count();

            login next = new login();
            next.Show();
            Assert.Null(Shown<keyset>());
            // One changed last character and one missing last character are both refused, and
            // login stays visible each time.
            foreach (string wrong in new[] { "ffkwemlmtltx", "ffkwemlmtlt" })
            {
                Type(next, "passwordbox", wrong);
                Assert.Equal(new[] { "Error: password invalid!" }, Click(next, "okbutton"));
                Assert.True(next.Visible);
            }
            Assert.Equal(lists, Application.OpenForms.OfType<MainForm>().Count());
        }

        [Fact]
        public void ChangeKeyCarriesTheAccountsOver()
        {
            SetKeyAndLogIn("abcdefghijkl");
            Add("gmail2", "bob", "s3cret!1", "s3cret!1", "mail1");
            Pick(Shown<MainForm>(), "change key");
            change_key change = Shown<change_key>();
            // Both files are kept so the failed attempts can be checked to leave them byte for
            // byte unchanged.
            byte[] md5 = File.ReadAllBytes("PPWData.dat"), xml = File.ReadAllBytes("PPW.xml");

            Type(change, "oldkeybox", "abcdefghijkx");
            Type(change, "newkeybox", "passwordpass");
            Assert.Equal(new[] { "Key set error!" }, Click(change, "changekeybutton"));
            Type(change, "oldkeybox", "abcdefghijkl");
            Type(change, "newkeybox", "passwordpas");
            Assert.Equal(new[] { "Key set error!" }, Click(change, "changekeybutton"));
            Type(change, "newkeybox", "passpasspass"); // a weak Triple DES key: saving under it fails
            Click(change, "changekeybutton");
            // A failed save under the new key must leave the key file and the accounts file
            // exactly as they were.
            Assert.Equal(md5, File.ReadAllBytes("PPWData.dat"));
            Assert.Equal(xml, File.ReadAllBytes("PPW.xml"));

            Type(change, "newkeybox", "passwordpass");
            Click(change, "changekeybutton");
            // After the change the old key is refused, while the new one opens the same account
            // decrypted under it.
            Assert.Equal(new[] { "Error: password invalid!" }, LogIn("abcdefghijkl"));
            LogIn("passwordpass");
            Assert.Equal(new[] { "gmail2, 1" }, Nodes(Shown<MainForm>()));
            Assert.Equal(new[] { new[] { "gmail2", "bob", "s3cret!1", "mail1" } }, Stored("passwordpass"));
        }
    }
}
