/*
 * Gates the program's screens behind a user check. Load only warns when a newer version is
 * reported, without blocking. A successful login hides the ID and password fields and reveals five
 * buttons in their place, each opening a new, non-modal screen, so the login window stays open as
 * a launcher.
 */
using MySql.Data.MySqlClient;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace norvevik
{
    /// <summary>
    /// Checks the ID and password against user, then offers the screens.
    /// </summary>
    public class Login : Form
    {
        mysql my = new mysql();
        string sql;

        private Label lblId;
        private TextBox txtId;
        private Label lblPw;
        private TextBox txtPw;
        private Button btnLogin;
        private Button btnPromise;
        private Button btnAst;
        private Button btnSms;
        private Button btnSms2;
        private Button btnIntraMenu;

        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            UpdateChecker uc = new UpdateChecker();
            if (uc.IsNewUpdateExists(Assembly.GetExecutingAssembly().GetName().Version))
            {
                MessageBox.Show("A newer version of this program exists.");
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only active users; an ID or password that is not set never matches.
            sql = "select u_no from user where u_yn = 'on' and u_id = @id and u_pw = @pw";
            my.Open();
            // Any count from one up is accepted; the matching user's number itself is not kept.
            int found = my.FillData(sql, new MySqlParameter("@id", txtId.Text), new MySqlParameter("@pw", txtPw.Text)).Tables[0].Rows.Count;
            my.Close();
            if (found == 0)
            {
                MessageBox.Show("Please check your ID and password.");
                // Only the password is cleared, so the ID stays for another try.
                txtPw.Text = "";
                return;
            }
            lblId.Visible = false;
            txtId.Visible = false;
            lblPw.Visible = false;
            txtPw.Visible = false;
            btnLogin.Visible = false;
            btnPromise.Visible = true;
            btnAst.Visible = true;
            btnSms.Visible = true;
            btnSms2.Visible = true;
            btnIntraMenu.Visible = true;
        }

        private void btnPromise_Click(object sender, EventArgs e)
        {
            // Show is non-modal, so each click opens one more window.
            new Promise().Show();
        }

        private void btnAst_Click(object sender, EventArgs e)
        {
            new Ast().Show();
        }

        private void btnSms_Click(object sender, EventArgs e)
        {
            new Biz.Sms().Show();
        }

        private void btnSms2_Click(object sender, EventArgs e)
        {
            new Biz.Sms2().Show();
        }

        private void btnIntraMenu_Click(object sender, EventArgs e)
        {
            new setup.IntraMenu().Show();
        }

        /// <summary>
        /// AcceptButton makes Enter run btnLogin_Click; the five screen buttons start hidden and
        /// sit over the area the login fields leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblPw = new System.Windows.Forms.Label();
            this.txtPw = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnPromise = new System.Windows.Forms.Button();
            this.btnAst = new System.Windows.Forms.Button();
            this.btnSms = new System.Windows.Forms.Button();
            this.btnSms2 = new System.Windows.Forms.Button();
            this.btnIntraMenu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblId
            // 
            this.lblId.Location = new System.Drawing.Point(20, 23);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(70, 12);
            this.lblId.Text = "ID";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(95, 20);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(150, 21);
            this.txtId.TabIndex = 0;
            // 
            // lblPw
            // 
            this.lblPw.Location = new System.Drawing.Point(20, 53);
            this.lblPw.Name = "lblPw";
            this.lblPw.Size = new System.Drawing.Size(70, 12);
            this.lblPw.Text = "Password";
            // 
            // txtPw
            // 
            this.txtPw.Location = new System.Drawing.Point(95, 50);
            this.txtPw.Name = "txtPw";
            this.txtPw.PasswordChar = '*';
            this.txtPw.Size = new System.Drawing.Size(150, 21);
            this.txtPw.TabIndex = 1;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(95, 80);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(150, 25);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnPromise
            // 
            this.btnPromise.Location = new System.Drawing.Point(20, 10);
            this.btnPromise.Name = "btnPromise";
            this.btnPromise.Size = new System.Drawing.Size(225, 25);
            this.btnPromise.Text = "Reservations";
            this.btnPromise.Visible = false;
            this.btnPromise.Click += new System.EventHandler(this.btnPromise_Click);
            // 
            // btnAst
            // 
            this.btnAst.Location = new System.Drawing.Point(20, 40);
            this.btnAst.Name = "btnAst";
            this.btnAst.Size = new System.Drawing.Size(225, 25);
            this.btnAst.Text = "Skin Care";
            this.btnAst.Visible = false;
            this.btnAst.Click += new System.EventHandler(this.btnAst_Click);
            // 
            // btnSms
            // 
            this.btnSms.Location = new System.Drawing.Point(20, 70);
            this.btnSms.Name = "btnSms";
            this.btnSms.Size = new System.Drawing.Size(225, 25);
            this.btnSms.Text = "SMS";
            this.btnSms.Visible = false;
            this.btnSms.Click += new System.EventHandler(this.btnSms_Click);
            // 
            // btnSms2
            // 
            this.btnSms2.Location = new System.Drawing.Point(20, 100);
            this.btnSms2.Name = "btnSms2";
            this.btnSms2.Size = new System.Drawing.Size(225, 25);
            this.btnSms2.Text = "Targeted SMS";
            this.btnSms2.Visible = false;
            this.btnSms2.Click += new System.EventHandler(this.btnSms2_Click);
            // 
            // btnIntraMenu
            // 
            this.btnIntraMenu.Location = new System.Drawing.Point(20, 130);
            this.btnIntraMenu.Name = "btnIntraMenu";
            this.btnIntraMenu.Size = new System.Drawing.Size(225, 25);
            this.btnIntraMenu.Text = "Intranet Menu";
            this.btnIntraMenu.Visible = false;
            this.btnIntraMenu.Click += new System.EventHandler(this.btnIntraMenu_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 170);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblPw);
            this.Controls.Add(this.txtPw);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnPromise);
            this.Controls.Add(this.btnAst);
            this.Controls.Add(this.btnSms);
            this.Controls.Add(this.btnSms2);
            this.Controls.Add(this.btnIntraMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
