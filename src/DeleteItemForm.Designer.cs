using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace PocketPasswordWallet
{
	public class DeleteItemForm : System.Windows.Forms.Form
	{


		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.MenuItem menuItem1;
		
		private System.Windows.Forms.MenuItem add_item;
		private System.Windows.Forms.MenuItem item_list;		
		private System.Windows.Forms.MenuItem del_item;
		private System.Windows.Forms.MenuItem change_key;

		private System.Windows.Forms.TreeView treeview;
		private System.Windows.Forms.MenuItem exit;
		private System.Windows.Forms.Label label1;

		public DeleteItemForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.menu = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.add_item = new System.Windows.Forms.MenuItem();
            this.item_list = new System.Windows.Forms.MenuItem();
            this.del_item = new System.Windows.Forms.MenuItem();
            this.change_key = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.treeview = new System.Windows.Forms.TreeView();
            this.exit = new System.Windows.Forms.MenuItem();
            // 
            // menu
            // 
            this.menu.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.add_item);
            this.menuItem1.MenuItems.Add(this.item_list);
            this.menuItem1.MenuItems.Add(this.del_item);
            this.menuItem1.MenuItems.Add(this.change_key);
            this.menuItem1.MenuItems.Add(this.exit);
            this.menuItem1.Text = "functions";
            // 
            // add_item
            // 
            this.add_item.Text = "add item";
            this.add_item.Click += new System.EventHandler(this.add_item_Click);
            // 
            // item_list
            // 
            this.item_list.Text = "item list";
            this.item_list.Click += new System.EventHandler(this.item_list_Click);
            // 
            // del_item
            // 
            this.del_item.Text = "del item";
            this.del_item.Click += new System.EventHandler(this.del_item_Click);
            // 
            // change_key
            // 
            this.change_key.Text = "change key";
            this.change_key.Click += new System.EventHandler(this.change_key_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(184, 16);
            this.label1.Text = "Select Item to delete";
            // 
            // treeview
            // 
            this.treeview.ImageIndex = -1;
            this.treeview.Location = new System.Drawing.Point(8, 34);
            this.treeview.SelectedImageIndex = -1;
            this.treeview.ShowLines = false;
            this.treeview.ShowPlusMinus = false;
            this.treeview.ShowRootLines = false;
            this.treeview.Size = new System.Drawing.Size(224, 224);
            this.treeview.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeview_BeforeSelect);
            this.treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeview_AfterSelect);
            // 
            // exit
            // 
            this.exit.Text = "Exit";
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // DeleteItemForm
            // 
            this.Controls.Add(this.treeview);
            this.Controls.Add(this.label1);
            this.Menu = this.menu;
            this.Text = "Delete Items";
            this.Load += new System.EventHandler(this.del_Load);

        }

		#endregion

        private void del_Load(object sender, System.EventArgs e)
        {
            Global.Engine.LoadAccounts();
            ArrayList list = Global.Engine.getAllAccounts();

            foreach (account acc in list)
            {
                string strName = acc.getName() + ", " +Convert.ToString(acc.getID());
                TreeNode n = new TreeNode(strName);
                treeview.Nodes.Add(n);
            }
        }

        private void change_key_Click(object sender, System.EventArgs e)
        {
            change_key frm = new change_key();
            frm.Show();
            this.Close();
        }

        private void del_item_Click(object sender, System.EventArgs e)
        {
            DeleteItemForm frm = new DeleteItemForm();
            frm.Show();
            this.Close();
        }

        private void item_list_Click(object sender, System.EventArgs e)
        {
            MainForm frm = new MainForm();
            frm.Show();
            this.Close();
        }

        private void add_item_Click(object sender, System.EventArgs e)
        {
            AddItemForm frm = new AddItemForm();
            frm.Show();
            this.Close();
        }

        private void treeview_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Mono selects the first node by itself when the list takes focus: only a user's choice counts.
            e.Cancel = (e.Action == System.Windows.Forms.TreeViewAction.Unknown);
        }

        private void treeview_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Delete this account?", "Del account", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {

                string selitem = e.Node.Text;
                string[] parts = selitem.Split(',');
                string idpart = parts[parts.Length - 1];
                string[] idwords = idpart.Split(' ');
                string selid = idwords[1];
                Global.Engine.deleteAccount(Convert.ToInt32(selid));
                if (!Global.Engine.SaveAccounts()) return;

                MessageBox.Show("Account DELETED!");
                MainForm frm = new MainForm();
                frm.Show();
                this.Hide();

            }
            else
                MessageBox.Show("Account NOT DELETED!");
        }

        private void exit_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }
    }
}
