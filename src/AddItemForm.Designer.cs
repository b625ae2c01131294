using System;
using System.Windows.Forms;

namespace PocketPasswordWallet
{
    public class AddItemForm : System.Windows.Forms.Form
    {
        #region "parte dell'AGGIUNGI"

        private MenuItem del_item;
        private MenuItem item_list;
        private MenuItem change_key;

        private System.Windows.Forms.Button addbutton;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage general;
        private System.Windows.Forms.TabPage description;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox namebox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox usernamebox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox pwd1box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox pwd2box;
        private System.Windows.Forms.Label label5;
        private Button closebutton;
        private MainMenu menu;
        private TextBox descbox;
        #endregion

        public AddItemForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.del_item = new System.Windows.Forms.MenuItem();
            this.item_list = new System.Windows.Forms.MenuItem();
            this.change_key = new System.Windows.Forms.MenuItem();
            this.addbutton = new System.Windows.Forms.Button();
            this.tab = new System.Windows.Forms.TabControl();
            this.general = new System.Windows.Forms.TabPage();
            this.pwd2box = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pwd1box = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.usernamebox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.namebox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.TabPage();
            this.descbox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.closebutton = new System.Windows.Forms.Button();
            this.menu = new System.Windows.Forms.MainMenu();
            // 
            // menu
            // 
            this.menu.MenuItems.Add(this.item_list);
            this.menu.MenuItems.Add(this.del_item);
            this.menu.MenuItems.Add(this.change_key);
            // 
            // del_item
            // 
            this.del_item.Text = "del item";
            this.del_item.Click += new System.EventHandler(this.del_item_Click);
            // 
            // item_list
            // 
            this.item_list.Text = "item list";
            this.item_list.Click += new System.EventHandler(this.item_list_Click);
            // 
            // change_key
            // 
            this.change_key.Text = "change key";
            this.change_key.Click += new System.EventHandler(this.change_key_Click);
            // 
            // addbutton
            // 
            this.addbutton.Location = new System.Drawing.Point( 8, 232 );
            this.addbutton.Size = new System.Drawing.Size( 72, 24 );
            this.addbutton.Text = "Add Item";
            this.addbutton.Click += new System.EventHandler(this.addbutton_Click);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.general);
            this.tab.Controls.Add(this.description);
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size( 240, 224 );
            // 
            // general
            // 
            this.general.Controls.Add(this.pwd2box);
            this.general.Controls.Add(this.label4);
            this.general.Controls.Add(this.pwd1box);
            this.general.Controls.Add(this.label3);
            this.general.Controls.Add(this.usernamebox);
            this.general.Controls.Add(this.label2);
            this.general.Controls.Add(this.namebox);
            this.general.Controls.Add(this.label1);
            this.general.Location = new System.Drawing.Point( 4, 4 );
            this.general.Size = new System.Drawing.Size( 232, 198 );
            this.general.Text = "General";
            this.general.EnabledChanged += new System.EventHandler(this.general_EnabledChanged);
            // 
            // pwd2box
            // 
            this.pwd2box.Location = new System.Drawing.Point( 8, 168 );
            this.pwd2box.Size = new System.Drawing.Size( 216, 20 );
            this.pwd2box.Text = "";
            this.pwd2box.PasswordChar = '*';
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point( 8, 152 );
            this.label4.Size = new System.Drawing.Size( 152, 16 );
            this.label4.Text = "Verify Password";
            // 
            // pwd1box
            // 
            this.pwd1box.Location = new System.Drawing.Point( 8, 120 );
            this.pwd1box.PasswordChar = '*';
            this.pwd1box.Size = new System.Drawing.Size( 216, 20 );
            this.pwd1box.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 8, 104 );
            this.label3.Size = new System.Drawing.Size( 80, 16 );
            this.label3.Text = "Password";
            // 
            // usernamebox
            // 
            this.usernamebox.Location = new System.Drawing.Point( 8, 64 );
            this.usernamebox.Size = new System.Drawing.Size( 216, 20 );
            this.usernamebox.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 8, 48 );
            this.label2.Size = new System.Drawing.Size( 88, 16 );
            this.label2.Text = "Username";
            // 
            // namebox
            // 
            this.namebox.Location = new System.Drawing.Point( 8, 24 );
            this.namebox.Size = new System.Drawing.Size( 216, 20 );
            this.namebox.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 8, 8 );
            this.label1.Size = new System.Drawing.Size( 96, 16 );
            this.label1.Text = "Account Name";
            // 
            // description
            // 
            this.description.Controls.Add(this.descbox);
            this.description.Controls.Add(this.label5);
            this.description.Location = new System.Drawing.Point( 4, 4 );
            this.description.Size = new System.Drawing.Size( 232, 198 );
            this.description.Text = "Description";
            // 
            // descbox
            // 
            this.descbox.Location = new System.Drawing.Point( 8, 32 );
            this.descbox.Multiline = true;
            this.descbox.Size = new System.Drawing.Size( 216, 152 );
            this.descbox.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 8, 8 );
            this.label5.Size = new System.Drawing.Size( 88, 16 );
            this.label5.Text = "Description";
            // 
            // closebutton
            // 
            this.closebutton.Location = new System.Drawing.Point( 160, 232 );
            this.closebutton.Size = new System.Drawing.Size( 72, 24 );
            this.closebutton.Text = "Close";
            this.closebutton.Click += new System.EventHandler(this.closebutton_Click);
            // 
            // AddItemForm
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size( 240, 270 );
            this.Controls.Add(this.closebutton);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.addbutton);
            this.Menu = this.menu;
            this.Text = "Add item";
            this.Load += new System.EventHandler(this.add_Load);

        }

        private void add_Load(object sender, EventArgs e)
        {

        }

        private void add_item_Click(object sender, EventArgs e)
        {
            AddItemForm a = new AddItemForm();
            a.Show();
            this.Close();
        }

        private void item_list_Click(object sender, EventArgs e)
        {
            MainForm a = new MainForm();
            a.Show();
            this.Close();
        }

        private void del_item_Click(object sender, EventArgs e)
        {
            DeleteItemForm a = new DeleteItemForm();
            a.Show();
            this.Close();
        }

        private void change_key_Click(object sender, EventArgs e)
        {
            change_key a = new change_key();
            a.Show();
            this.Close();
            
        }

        private void addbutton_Click(object sender, EventArgs e)
        {
            if (this.pwd1box.Text == this.pwd2box.Text)
            {
                if (this.descbox.Text == "") this.descbox.Text = "vuoto";
                Global.Engine.createAccount(this.namebox.Text, this.usernamebox.Text, this.pwd1box.Text, this.descbox.Text);
                if (!Global.Engine.SaveAccounts()) return;
                MainForm a = new MainForm();
                a.Show();
                this.Close();
            }
            else
            {
                MessageBox.Show("Password not valid!");
                this.pwd1box.Text = "";
                this.pwd2box.Text = "";

            }
        }


        private void general_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void closebutton_Click(object sender, EventArgs e)
        {
            MainForm a = new MainForm();
            a.Show();
            this.Close();
        }
    }
}
