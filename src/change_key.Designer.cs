using System;
using System.Windows.Forms;

namespace PocketPasswordWallet
{
    public class change_key : System.Windows.Forms.Form
    {
        
        #region "variabili"
        private System.Windows.Forms.MainMenu menu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBox oldkeybox;
        private System.Windows.Forms.Label label3;
        private TextBox newkeybox;
        private System.Windows.Forms.Button changekeybutton;
        #endregion

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem add_item;
        private System.Windows.Forms.MenuItem item_list;
        private System.Windows.Forms.MenuItem del_item;
        private System.Windows.Forms.MenuItem chkey;
        private System.Windows.Forms.MenuItem exit;
        private Label label4;

        public change_key()
        {
            InitializeComponent();
        }
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
            this.menu = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.add_item = new System.Windows.Forms.MenuItem();
            this.item_list = new System.Windows.Forms.MenuItem();
            this.del_item = new System.Windows.Forms.MenuItem();
            this.chkey = new System.Windows.Forms.MenuItem();
            this.exit = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.oldkeybox = new TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.newkeybox = new TextBox();
            this.changekeybutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();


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
            this.menuItem1.MenuItems.Add(this.chkey);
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
            // chkey
            // 
            this.chkey.Text = "change key";
            this.chkey.Click += new System.EventHandler(this.chkey_Click);
            // 
            // exit
            // 
            this.exit.Text = "Exit";
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point( 8, 8 );
            this.label1.Size = new System.Drawing.Size( 96, 24 );
            this.label1.Text = "Change Key";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 8, 40 );
            this.label2.Size = new System.Drawing.Size( 160, 16 );
            this.label2.Text = "Insert old key";
            // 
            // oldkeybox
            // 
            this.oldkeybox.Location = new System.Drawing.Point( 8, 64 );
            this.oldkeybox.MaxLength = 12;
            this.oldkeybox.Size = new System.Drawing.Size( 224, 20 );
            this.oldkeybox.Text = "";
            this.oldkeybox.PasswordChar = '*';
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 8, 112 );
            this.label3.Size = new System.Drawing.Size( 104, 16 );
            this.label3.Text = "Insert new key";
            // 
            // newkeybox
            // 
            this.newkeybox.Location = new System.Drawing.Point( 8, 128 );
            this.newkeybox.MaxLength = 12;
            this.newkeybox.Size = new System.Drawing.Size( 224, 20 );
            this.newkeybox.Text = "";
            this.newkeybox.PasswordChar = '*';
            // 
            // changekeybutton
            // 
            this.changekeybutton.Location = new System.Drawing.Point( 8, 224 );
            this.changekeybutton.Size = new System.Drawing.Size( 224, 24 );
            this.changekeybutton.Text = "Change Key";
            this.changekeybutton.Click += new System.EventHandler(this.changekeybutton_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 160);
            this.label4.Size = new System.Drawing.Size(224, 56);
            this.label4.Text = "Attention: changing the key, all data will be change";



            // 
            // change_key
            // 
            this.Controls.Add(label4);
            this.Controls.Add(this.changekeybutton);
            this.Controls.Add(this.newkeybox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.oldkeybox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.menu;
            this.Text = "Change Key";
            this.Load += new System.EventHandler(this.change_key_Load);
            

        }

        private void change_key_Load(object sender, EventArgs e)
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

        private void chkey_Click(object sender, EventArgs e)
        {
            
            change_key a = new change_key();
            a.Show();
            this.Close();
        }

        private void exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void changekeybutton_Click(object sender, EventArgs e)
        {
            if (this.oldkeybox.Text == Global.KEY && this.newkeybox.Text.Length == 12)
            {
                Global.KEY = this.newkeybox.Text;
                Global.Engine.SaveMD5(this.newkeybox.Text);
                if (!Global.Engine.SaveAccounts())
                {
                    Global.KEY = this.oldkeybox.Text;
                    Global.Engine.SaveMD5(this.oldkeybox.Text);
                }

            }
            else MessageBox.Show("Key set error!");
        }


    }
}
