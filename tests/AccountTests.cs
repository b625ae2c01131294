/*
 * Checks adding, listing, viewing and changing accounts through the forms, each test first setting
 * a key and logging in through the shared Ui helpers. What the forms show is then compared with
 * what Stored reads back from PPW.xml under the same key, so a save only counts when a fresh
 * engine can decrypt it. List nodes read as the account name, a comma and its ID, and these tests
 * expect IDs from 1 in the order accounts are added.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PocketPasswordWallet.Tests
{
    public class AccountTests : Ui
    {
        /// <summary>
        /// The message each successful save shows, expected once per save.
        /// </summary>
        const string Saved = "Salvataggio completato con successo!";

        [Fact]
        public void AddSavesTheAccountEncrypted()
        {
            // A password that differs from its verify copy must be refused, both password boxes
            // cleared and nothing written.
            SetKeyAndLogIn("abcdefghijkl");
            Assert.Equal(new[] { "Password not valid!" }, Add("gmail2", "bob6", "s3cret!1", "s3cret!2", "mail1"));
            AddItemForm add = Shown<AddItemForm>();
            Assert.Equal("", Field<TextBox>(add, "pwd1box").Text);
            Assert.Equal("", Field<TextBox>(add, "pwd2box").Text);
            // Stored reads the file with a fresh engine, so an empty result means no account
            // reached disk.
            Assert.Empty(Stored("abcdefghijkl"));

            Type(add, "pwd1box", "s3cret!1");
            Type(add, "pwd2box", "s3cret!1");
            Assert.Equal(new[] { Saved }, Click(add, "addbutton"));
            // A successful add hides the add form and shows the list again with the new node.
            Assert.False(add.Visible);
            Assert.Equal(new[] { "gmail2, 1" }, Nodes(Shown<MainForm>()));
            // An empty description comes back as "vuoto", as the last expected row shows, and the
            // non-ASCII username must survive encryption unchanged.
            Assert.Equal(new[] { Saved }, Add("alice8", "bøb", "pw", "pw", ""));
            // The plaintext password must not appear anywhere in the XML, so fields are written
            // encrypted.
            Assert.DoesNotContain("s3cret!1", File.ReadAllText("PPW.xml"));
            Assert.Equal(new[] { new[] { "gmail2", "bob6", "s3cret!1", "mail1" }, new[] { "alice8", "bøb", "pw", "vuoto" } },
                Stored("abcdefghijkl"));
        }

        [Fact]
        public void ListShowsEveryStoredAccount()
        {
            SetKeyAndLogIn("passwordpass");
            Add("gmail2", "bob", "s3cret!1", "s3cret!1", "");
            Add("mail1", "alice8", "x", "x", "");
            // A second login loads the accounts from disk, so both nodes must come from the file
            // and not from memory.
            LogIn("passwordpass");
            Assert.Equal(new[] { "gmail2, 1", "mail1, 2" }, Nodes(Shown<MainForm>()));
        }

        [Fact]
        public void ViewShowsTheAccount()
        {
            SetKeyAndLogIn("abcdefghijkl");
            Add("gmail2", "bob6", "s3cret!1", "s3cret!1", "mail1");
            LogIn("abcdefghijkl");
            // The view takes the account ID as text, here "1" for the first account added.
            view_account view = new view_account("1");
            view.Show();
            Assert.Equal("gmail2", Field<Label>(view, "itemlabel").Text);
            Assert.Equal("bob6", Field<TextBox>(view, "usernamebox").Text);
            Assert.Equal("s3cret!1", Field<TextBox>(view, "pwdbox").Text);
            Assert.Equal("mail1", Field<TextBox>(view, "descbox").Text);

            // Closing the view hides it and brings the list back with the same account.
            Click(view, "closebutton");
            Assert.False(view.Visible);
            Assert.Equal(new[] { "gmail2, 1" }, Nodes(Shown<MainForm>()));
        }

        [Fact]
        public void ModifySavesTheChangedFields()
        {
            SetKeyAndLogIn("abcdefghijkl");
            Add("gmail2", "bob6", "s3cret!1", "s3cret!1", "mail1");
            view_account view = new view_account("1");
            view.Show();
            Click(view, "modifybutton");
            modify_account modify = Shown<modify_account>();
            Assert.Equal("gmail2", Field<TextBox>(modify, "namebox").Text);
            Assert.Equal("bob6", Field<TextBox>(modify, "usernamebox").Text);
            Assert.Equal("s3cret!1", Field<TextBox>(modify, "pwd1box").Text);
            Assert.Equal("s3cret!1", Field<TextBox>(modify, "pwd2box").Text);
            Assert.Equal("mail1", Field<TextBox>(modify, "descbox").Text);

            Type(modify, "namebox", "alice8");
            Type(modify, "pwd2box", "other");
            // The mismatched pair is refused and the stored account stays as it was, even though
            // the name box was already edited.
            Assert.Equal(new[] { "Password not valid!" }, Click(modify, "okbutton"));
            Assert.Equal(new[] { new[] { "gmail2", "bob6", "s3cret!1", "mail1" } }, Stored("abcdefghijkl"));

            // Matching passwords save the form as a whole: the new name and password with the
            // unchanged username and description, still under ID 1.
            Type(modify, "pwd1box", "bob");
            Type(modify, "pwd2box", "bob");
            Assert.Equal(new[] { Saved }, Click(modify, "okbutton"));
            Assert.Equal(new[] { new[] { "alice8", "bob6", "bob", "mail1" } }, Stored("abcdefghijkl"));
            Assert.Equal(new[] { "alice8, 1" }, Nodes(Shown<MainForm>()));
        }
    }
}
