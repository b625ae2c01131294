using System;
using System.Windows.Forms;
using System.Drawing;

namespace PocketPasswordWallet
{
    /// <summary>
    /// Read-only view of one stored account, loaded from Global.Engine by id; its buttons hand off
    /// to the main form or the edit form.
    /// </summary>
    public class view_account : Form
    {
        #region Fields
        private Label itemlabel;
        private Button closebutton;
        private Label label4;
        private TextBox usernamebox;
        private Label label3;
        private Button modifybutton;
        private Label label1;
        private TextBox descbox;
        private TextBox pwdbox;
        private MainMenu menu;
        /// <summary>
        /// Kept as the original string so the Modify button can pass it on to modify_account
        /// unchanged.
        /// </summary>
        private string idaccount;
        #endregion
        #region Constructor
        public view_account(string aid)
        {
            this.InitializeComponent();

            // Convert.ToInt32 throws FormatException on non-numeric text and turns null into 0.
            int id = Convert.ToInt32(aid);

            idaccount = aid;

            account tempacc = Global.Engine.getAccount(id);

            // Initialize view

            this.itemlabel.Text = tempacc.getName();
            // These boxes are set ReadOnly in InitializeComponent, so the values can be shown but
            // not edited here.
            this.usernamebox.Text = tempacc.getUsername();
            this.pwdbox.Text = tempacc.getPassword();
            this.descbox.Text = tempacc.getDesc();
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
        #region Designer
        private void InitializeComponent()
        {
            this.itemlabel = new Label();
            this.closebutton = new Button();
            this.modifybutton = new Button();
            this.pwdbox = new TextBox();
            this.label4 = new Label();
            this.usernamebox = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.descbox = new TextBox();
            this.menu = new MainMenu();
            // 
            // itemlabel
            // 
            this.itemlabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.itemlabel.Location = new System.Drawing.Point(8, 8);
            this.itemlabel.Size = new System.Drawing.Size(224, 16);
            this.itemlabel.Text = "item";
            // 
            // closebutton
            // 
            this.closebutton.Location = new System.Drawing.Point(16, 240);
            this.closebutton.Size = new System.Drawing.Size(80, 24);
            this.closebutton.Text = "Close";
            this.closebutton.Click += new EventHandler(this.closebutton_Click);
            // 
            // modifybutton
            // 
            this.modifybutton.Location = new System.Drawing.Point(144, 240);
            this.modifybutton.Size = new System.Drawing.Size(80, 24);
            this.modifybutton.Text = "Modify";
            this.modifybutton.Click += new EventHandler(this.modifybutton_Click);
            // 
            // pwdbox
            // 
            this.pwdbox.Location = new System.Drawing.Point(8, 96);
            this.pwdbox.ReadOnly = true;
            this.pwdbox.Size = new System.Drawing.Size(224, 20);
            this.pwdbox.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 80);
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.Text = "Password";
            // 
            // usernamebox
            // 
            this.usernamebox.Location = new System.Drawing.Point(8, 48);
            this.usernamebox.ReadOnly = true;
            this.usernamebox.Size = new System.Drawing.Size(224, 20);
            this.usernamebox.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 32);
            this.label3.Size = new System.Drawing.Size(96, 16);
            this.label3.Text = "Username";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 128);
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.Text = "Description";
            // 
            // descbox
            // 
            this.descbox.Location = new System.Drawing.Point(8, 144);
            this.descbox.Multiline = true;
            this.descbox.ReadOnly = true;
            this.descbox.Size = new System.Drawing.Size(224, 88);
            this.descbox.Text = "";
            // 
            // view_account
            // 
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.descbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pwdbox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.usernamebox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.modifybutton);
            this.Controls.Add(this.closebutton);
            this.Controls.Add(this.itemlabel);
            this.Menu = menu;
            this.Text = "View Account";
            this.Load += new System.EventHandler(this.view_account_Load);

        }
        #endregion

        private void closebutton_Click(object sender, EventArgs e)
        {
            // A new MainForm instance is created and shown before this form closes.
            MainForm form = new MainForm();
            form.Show();
            this.Close();
        }


        private void view_account_Load(object sender, EventArgs e)
        {

        }

        private void modifybutton_Click(object sender, EventArgs e)
        {
            // The id goes over in its original string form, and this view then closes.
            modify_account form = new modify_account(idaccount);
            form.Show();
            this.Close();
        }
    }
}
