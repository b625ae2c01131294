using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PocketPasswordWallet.Tests
{
    public class StartTests : Ui
    {
        [Fact]
        public void FirstStartSetsTheKey()
        {
            login first = new login();
            first.Show();
            keyset set = Shown<keyset>();
            Assert.NotNull(set);

            Type(set, "key1box", "abcdefghijkl");
            Type(set, "key2box", "abcdefghijkx");
            Assert.Equal(new[] { "Key set error!" }, Click(set, "setkeybutton"));
            Type(set, "key1box", "short");
            Type(set, "key2box", "short");
            Assert.Equal(new[] { "Key set error!" }, Click(set, "setkeybutton"));
            Assert.False(File.Exists("PPWData.dat"));

            Type(set, "key1box", "abcdefghijkl");
            Type(set, "key2box", "abcdefghijkl");

            Assert.Empty(Click(set, "setkeybutton"));
            Assert.Equal(Global.Engine.EncryptMD5("abcdefghijkl"), File.ReadAllText("PPWData.dat").TrimEnd('\r', '\n'));
            Assert.NotSame(first, Shown<login>());
            Assert.False(set.Visible);
        }

        [Fact]
        public void LoginTakesOnlyTheKeySet()
        {
            Assert.NotNull(SetKeyAndLogIn("abcdefghijkl"));
            int lists = Application.OpenForms.OfType<MainForm>().Count();

            login next = new login();
            next.Show();
            Assert.Null(Shown<keyset>());
            foreach (string wrong in new[] { "abcdefghijkx", "abcdefghijk" })
            {
                Type(next, "passwordbox", wrong);
                Assert.Equal(new[] { "Error: password invalid!" }, Click(next, "okbutton"));
                Assert.True(next.Visible);
            }
            Assert.Equal(lists, Application.OpenForms.OfType<MainForm>().Count());
        }
    }
}
