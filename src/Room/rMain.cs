/*
 * Shows one member's name and chart number and lists their aesthetic bookings newest first in a
 * read-only grid. Load reads mem_num, so it must be set before the form is shown; the title comes
 * from the localized resource "RoomTile".
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace norvevik.Room
{
    /// <summary>
    /// The treatment room's window for one member: name, chart number and skin-care bookings.
    /// </summary>
    public class rMain : Form
    {
        ResourceManager rm = new ResourceManager("norvevik.Lang.Resource", Assembly.Load("norvevik"));
        mysql my = new mysql();
        Lib lib = new Lib();
        string sql;

        // m_num of the member; "" opens the window with nothing listed.
        public string mem_num = "";

        private Label lblMember;
        private DataGridView grid;

        public rMain()
        {
            InitializeComponent();
        }

        private void rMain_Load(object sender, EventArgs e)
        {
            this.Text = rm.GetString("RoomTile", lib.getLang(""));
            my.Open();
            sql = "select m_cnum, concat(m_name,' ',m_name2) m_name from member where m_num = @mem";
            foreach (DataRow dr in my.FillData(sql, new MySqlParameter("@mem", mem_num)).Tables[0].Rows)
            {
                // Concat joins both name parts with a space; with no matching member the label
                // stays empty.
                lblMember.Text = dr["m_name"] + " (" + dr["m_cnum"] + ")";
            }
            // Left outer joins keep bookings whose staff or treatment has no match, with those
            // cells blank; the aliases become the grid's column headers.
            sql = "select a_ymd Date, a_time Time, u_name Staff, c_name Treatment, a_memo Memo from aesthetic " +
                  " left outer join user on a_manager = u_no left outer join code on a_code = c_num " +
                  " where a_mem = @mem order by a_ymd desc, a_time desc";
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
            // rMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblMember);
            this.Name = "rMain";
            this.Load += new System.EventHandler(this.rMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
