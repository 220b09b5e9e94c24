/*
 * Shows one member for the front desk: Load titles the window in the configured language, fills
 * the label from the member row with its manager's name and binds the member's reservations to the
 * grid, newest first. mem_num must be set before the window loads, since only Load reads it.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace norvevik.Desk
{
    /// <summary>
    /// The front desk's window for one member: the member's row and their reservations.
    /// </summary>
    public class Main : Form
    {
        ResourceManager rm = new ResourceManager("norvevik.Lang.Resource", Assembly.Load("norvevik"));
        mysql my = new mysql();
        Lib lib = new Lib();
        string sql;

        // m_num of the member; "" opens the window with nothing listed.
        public string mem_num = "";

        private Label lblMember;
        private DataGridView grid;

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // getLang("") reads the language from the ini; an unknown name gives the invariant
            // culture, so the neutral resources are used.
            this.Text = rm.GetString("DeskMainTitle", lib.getLang(""));
            my.Open();
            sql = "select m_cnum, concat(m_name,' ',m_name2) m_name, m_cel, m_marry, m_ymd, u_name from member " +
                  " left outer join user on m_manager = u_no where m_num = @mem";
            foreach (DataRow dr in my.FillData(sql, new MySqlParameter("@mem", mem_num)).Tables[0].Rows)
            {
                lblMember.Text = "(" + dr["m_cnum"] + ") " + dr["m_name"] + "   Tel " + dr["m_cel"] + "   Birth " + dr["m_marry"] +
                    "   Registered " + dr["m_ymd"] + "   Manager " + dr["u_name"];
            }
            // The aliases become the grid's column headers; the outer join keeps reservations
            // whose room is missing.
            sql = "select p_ymd Date, p_time Time, r_name Room, p_stat Status, p_memo Memo from promises " +
                  " left outer join room on p_dr = r_num where p_mem = @mem order by p_ymd desc, p_time desc";
            grid.DataSource = my.FillData(sql, new MySqlParameter("@mem", mem_num)).Tables[0];
            my.Close();
        }

        private void InitializeComponent()
        {
            this.lblMember = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMember
            // 
            this.lblMember.Location = new System.Drawing.Point(5, 8);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(690, 15);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.Location = new System.Drawing.Point(5, 30);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new System.Drawing.Size(690, 365);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblMember);
            this.Name = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
