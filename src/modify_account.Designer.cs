using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketPasswordWallet
{
	public class modify_account : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okbutton;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage general;
        private System.Windows.Forms.TextBox pwd2box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox pwd1box;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox usernamebox;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox namebox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage description;
        private System.Windows.Forms.TextBox descbox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button closebutton;
		private System.Windows.Forms.MainMenu menu;

        private int id;

        public modify_account(string accountid)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            id = Convert.ToInt32(accountid);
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
            this.okbutton = new System.Windows.Forms.Button();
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
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(8, 232);
            this.okbutton.Size = new System.Drawing.Size(72, 24);
            this.okbutton.Text = "Save";
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.general);
            this.tab.Controls.Add(this.description);
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(240, 224);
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
            this.general.Location = new System.Drawing.Point(4, 4);
            this.general.Size = new System.Drawing.Size(232, 198);
            this.general.Text = "General";
            // 
            // pwd2box
            // 
            this.pwd2box.Location = new System.Drawing.Point(8, 168);
            this.pwd2box.PasswordChar = '*';
            this.pwd2box.Size = new System.Drawing.Size(216, 20);
            this.pwd2box.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 152);
            this.label4.Size = new System.Drawing.Size(152, 16);
            this.label4.Text = "Verify Password";
            // 
            // pwd1box
            // 
            this.pwd1box.Location = new System.Drawing.Point(8, 120);
            this.pwd1box.PasswordChar = '*';
            this.pwd1box.Size = new System.Drawing.Size(216, 20);
            this.pwd1box.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 104);
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.Text = "Password";
            // 
            // usernamebox
            // 
            this.usernamebox.Location = new System.Drawing.Point(8, 64);
            this.usernamebox.Size = new System.Drawing.Size(216, 20);
            this.usernamebox.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.Text = "Username";
            // 
            // namebox
            // 
            this.namebox.Location = new System.Drawing.Point(8, 24);
            this.namebox.Size = new System.Drawing.Size(216, 20);
            this.namebox.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.Text = "Account Name";
            // 
            // description
            // 
            this.description.Controls.Add(this.descbox);
            this.description.Controls.Add(this.label5);
            this.description.Location = new System.Drawing.Point(4, 4);
            this.description.Size = new System.Drawing.Size(232, 198);
            this.description.Text = "Description";
            // 
            // descbox
            // 
            this.descbox.Location = new System.Drawing.Point(8, 32);
            this.descbox.Multiline = true;
            this.descbox.Size = new System.Drawing.Size(216, 152);
            this.descbox.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.Text = "Description";
            // 
            // closebutton
            // 
            this.closebutton.Location = new System.Drawing.Point(160, 232);
            this.closebutton.Size = new System.Drawing.Size(72, 24);
            this.closebutton.Text = "Close";
            this.closebutton.Click += new System.EventHandler(this.closebutton_Click);
            // 
            // modify_account
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.closebutton);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.okbutton);
            this.Menu = this.menu;
            this.Text = "Modify Account";
            this.Load += new System.EventHandler(this.modify_account_Load);

        }

		#endregion

        private void modify_account_Load(object sender, System.EventArgs e)
        {
            account acc = Global.Engine.getAccount(id);
            namebox.Text = acc.getName();
            usernamebox.Text = acc.getUsername();
            pwd1box.Text = acc.getPassword();
            pwd2box.Text = acc.getPassword();
            descbox.Text = acc.getDesc();
        }

        private void okbutton_Click(object sender, System.EventArgs e)
        {
            if (pwd1box.Text == pwd2box.Text)
            {
                // save account
                Global.Engine.modifyAccount(id, namebox.Text, usernamebox.Text, pwd1box.Text, descbox.Text);
                if (!Global.Engine.SaveAccounts()) return;

                // go back to main
                MainForm frm = new MainForm();
                frm.Show();
                this.Close();
            }
            else
            {
                MessageBox.Show("Password not valid!");
                pwd1box.Text = "";
                pwd2box.Text = "";
            }
        }

        private void closebutton_Click(object sender, System.EventArgs e)
        {
            // back to main form
            MainForm frm = new MainForm();
            frm.Show();
            this.Close();
        }

	}
}
