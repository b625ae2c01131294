using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace PocketPasswordWallet
{
	public class login : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox passwordbox;
        private System.Windows.Forms.Button okbutton;
		private System.Windows.Forms.MainMenu mainMenu1;

		public login()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(login));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.passwordbox = new System.Windows.Forms.TextBox();
            this.okbutton = new System.Windows.Forms.Button();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(40, 0);
            this.label1.Size = new System.Drawing.Size(200, 24);
            this.label1.Text = "PocketPasswordWallet";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 40);
            this.pictureBox1.Size = new System.Drawing.Size(208, 120);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(72, 160);
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.Text = "Enter a password";
            // 
            // passwordbox
            // 
            this.passwordbox.Location = new System.Drawing.Point(8, 184);
            this.passwordbox.MaxLength = 12;
            this.passwordbox.PasswordChar = '*';
            this.passwordbox.Size = new System.Drawing.Size(224, 20);
            this.passwordbox.Text = "";
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(32, 216);
            this.okbutton.Size = new System.Drawing.Size(176, 32);
            this.okbutton.Text = "OK";
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // login
            // 
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.passwordbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Text = "PocketPasswordWallet";
            this.Load += new System.EventHandler(this.login_Load);

        }

        #endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
            Application.Run(new login());
		}

        private void login_Load(object sender, System.EventArgs e)
        {
            Global.Engine = new DataEngine();         
            if (!Global.Engine.verifyMD5File())
            {
                keyset frm = new keyset();
                frm.Show();
                this.BeginInvoke(new MethodInvoker(this.Hide));

            }
        }

        private void okbutton_Click(object sender, System.EventArgs e)
        {
            Global.KEY = passwordbox.Text;
            if (Global.KEY.Length == 12)
            {

                // verify key
                string encryptedMD5 = Global.Engine.LoadMD5();
                string inputMD5 = Global.Engine.EncryptMD5(Global.KEY);

                if (inputMD5 == encryptedMD5)
                {
                    MainForm frm = new MainForm();
                    frm.Show();
                    this.Hide();
                }
                else MessageBox.Show("Error: password invalid!");

            }
            else
            {
                MessageBox.Show("Error: password invalid!");
            }
        }


	}
}
