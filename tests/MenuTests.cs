/*
 * Walks the menus from screen to screen, checking that each pick hides the current form and shows
 * the one named.
 */
using System.Windows.Forms;
using Xunit;

namespace PocketPasswordWallet.Tests
{
    public class MenuTests : Ui
    {
        /// <summary>
        /// Picks the item and returns the newest visible form of type T, failing if the old form
        /// stays visible.
        /// </summary>
        static T Go<T>(Form from, string item) where T : Form
        {
            Pick(from, item);
            Assert.False(from.Visible);
            return Assert.IsType<T>(Shown<T>());
        }

        [Fact]
        public void MenusOpenEachScreen()
        {
            MainForm list = SetKeyAndLogIn("abcdefghijkl");
            // The chains start from each of the four screens, so every screen's menu is used at
            // least once.
            list = Go<MainForm>(Go<AddItemForm>(list, "add item"), "item list");
            change_key change = Go<change_key>(Go<AddItemForm>(list, "add item"), "change key");
            DeleteItemForm delete = Go<DeleteItemForm>(Go<AddItemForm>(change, "add item"), "del item");
            Go<MainForm>(Go<change_key>(delete, "change key"), "item list");
        }
    }
}
