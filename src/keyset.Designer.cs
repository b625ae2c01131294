using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketPasswordWallet
{
	public class keyset : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox key1box;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox key2box;
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button setkeybutton;

		public keyset()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.key1box = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.key2box = new System.Windows.Forms.TextBox();
            this.setkeybutton = new System.Windows.Forms.Button();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.Text = "Set KEY";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Size = new System.Drawing.Size(176, 16);
            this.label2.Text = "Enter key";
            // 
            // key1box
            // 
            this.key1box.Location = new System.Drawing.Point(8, 56);
            this.key1box.MaxLength = 12;
            this.key1box.PasswordChar = '*';
            this.key1box.Size = new System.Drawing.Size(224, 20);
            this.key1box.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 96);
            this.label3.Size = new System.Drawing.Size(168, 16);
            this.label3.Text = "Enter key (verify)";
            // 
            // key2box
            // 
            this.key2box.Location = new System.Drawing.Point(8, 112);
            this.key2box.MaxLength = 12;
            this.key2box.PasswordChar = '*';
            this.key2box.Size = new System.Drawing.Size(224, 20);
            this.key2box.Text = "";
            // 
            // setkeybutton
            // 
            this.setkeybutton.Location = new System.Drawing.Point(8, 160);
            this.setkeybutton.Size = new System.Drawing.Size(224, 32);
            this.setkeybutton.Text = "OK";
            this.setkeybutton.Click += new System.EventHandler(this.setkeybutton_Click);
            // 
            // keyset
            // 
            this.Controls.Add(this.setkeybutton);
            this.Controls.Add(this.key2box);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.key1box);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Text = "Set Key";
        }

		#endregion

        private void setkeybutton_Click(object sender, System.EventArgs e)
        {
            if (key1box.Text == key2box.Text && key1box.Text.Length == 12)
            {
                Global.Engine.SaveMD5(key1box.Text);

                login frm = new login();
                frm.Show();
                this.Hide();

            }
            else
            {
                MessageBox.Show("Key set error!");
            }
        }


	}
}
