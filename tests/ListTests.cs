/*
 * Checks the account tree on the list and delete forms, where each node reads as name, comma and
 * ID. Choose presses and releases the mouse over a node, and each test checks which account the
 * resulting form opens or removes.
 */
using System.Windows.Forms;
using Xunit;

namespace PocketPasswordWallet.Tests
{
    public class ListTests : Ui
    {
        [Fact]
        public void ChoosingANodeOpensThatAccount()
        {
            SetKeyAndLogIn("abcdefghijkl");
            Add("gmail2", "bob6", "s3cret!1", "s3cret!1", "mail1");
            Add("alice8", "bob", "pw", "pw", "");
            MainForm list = Shown<MainForm>();
            // No view is open until a node is chosen.
            Assert.Null(Shown<view_account>());

            Choose(list, "alice8, 2"); // the first node
            // Choosing a node hides the list and opens the view for that node's account.
            Assert.False(list.Visible);
            view_account view = Shown<view_account>();
            Assert.Equal("alice8", Field<Label>(view, "itemlabel").Text);
            Click(view, "closebutton");
            Choose(Shown<MainForm>(), "gmail2, 1");
            Assert.Equal("bob6", Field<TextBox>(Shown<view_account>(), "usernamebox").Text);
        }

        [Fact]
        public void DeleteRemovesOnlyTheChosenAccount()
        {
            SetKeyAndLogIn("abcdefghijkl");
            Add("gmail2", "bob6", "s3cret!1", "s3cret!1", "mail1");
            Add("alice8", "bob", "pw", "pw", "");
            // Picking "del item" must open no message box at all.
            Assert.Empty(Answering(DialogResult.No, () => Pick(Shown<MainForm>(), "del item")));
            DeleteItemForm delete = Shown<DeleteItemForm>();

            // Answering No reports the account not deleted and keeps both rows.
            Assert.Equal(new[] { "Delete this account?", "Account NOT DELETED!" }, Choose(delete, "gmail2, 1", DialogResult.No));
            Assert.Equal(2, Stored("abcdefghijkl").Length);
            // Answering Yes saves first and then reports the deletion, so the save message falls
            // between the two.
            Assert.Equal(new[] { "Delete this account?", "Salvataggio completato con successo!", "Account DELETED!" },
                Choose(delete, "alice8, 2", DialogResult.Yes));
            Assert.False(delete.Visible);
            Assert.Equal(new[] { "gmail2, 1" }, Nodes(Shown<MainForm>()));
            // Only gmail2 remains, still under ID 1.
            Assert.Equal(new[] { new[] { "gmail2", "bob6", "s3cret!1", "mail1" } }, Stored("abcdefghijkl"));
        }
    }
}
