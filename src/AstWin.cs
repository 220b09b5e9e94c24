/*
 * Edits one booking on the Ast board from a dialog that must be shown with that board as its
 * Owner. Load copies the slot (date, time row, manager column, term) and any booking keys from the
 * owner, fills the treatment combo and checklist from code group 30 and, for a booked slot, loads
 * the booking. Find and the member list set memNo for a new booking. Save inserts or updates the
 * aesthetic row together with its aesthetic_list row, and Delete removes both; each builds its
 * values through Params, then refreshes the board via loadAst and closes.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace norvevik
{
    /// <summary>
    /// Adds, edits or deletes the skin-care booking at the slot clicked on the Ast board.
    /// </summary>
    public class AstWin : Form
    {
        // Skin-care treatments are the code rows of this group.
        const string TreatmentGroup = "30";

        Lib lib = new Lib();
        mysql my = new mysql();
        string sql;
        /// <summary>
        /// Set in Load from this.Owner; the cast fails, or the next line throws, unless the window
        /// is shown with an Ast as its Owner.
        /// </summary>
        Ast owner;
        /// <summary>
        /// memNo "" means no member is chosen yet and blocks Save; seq "" means no booking row
        /// exists yet, so Save inserts instead of updating.
        /// </summary>
        string memNo = "";
        string seq = "";
        // The slot the window shows; the board's current cell may move on before Save.
        string ymd, time, manager, term;

        private Label lblSlot;
        private Label lblMember;
        private TextBox txtFind;
        private Button btnFind;
        private ListView lvMember;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Label label1;
        private ComboBox cboCode;
        private Label label2;
        private ListView lvCodes;
        private Label label3;
        private TextBox txtMemo;
        private CheckBox chkCheck;
        private Button btnSave;
        private Button btnDelete;

        public AstWin()
        {
            InitializeComponent();
        }

        private void AstWin_Load(object sender, EventArgs e)
        {
            owner = (Ast)this.Owner;
            memNo = owner.MyNo;
            seq = owner.MySeq;
            ymd = owner.dateTimePicker1.Value.ToString("yyyy-MM-dd");
            time = owner.GridRow;
            manager = owner.GridCol;
            term = owner.GridSize;
            lib.setCombo(cboCode, TreatmentGroup);
            // Item text is c_name and subitem 1 is c_num; Load and Params match codes on that
            // subitem.
            lib.ListViewSet(lvCodes, "select c_name, c_num from code where c_gu = @gu order by c_sort", new MySqlParameter("@gu", TreatmentGroup));

            my.Open();
            sql = "select u_name from user where u_no = @manager";
            foreach (DataRow dr in my.FillData(sql, new MySqlParameter("@manager", manager)).Tables[0].Rows)
            {
                lblSlot.Text = ymd + "  " + time + "  " + dr["u_name"];
            }
            // A booked slot opens with its booking; the member is then fixed.
            if (memNo != "")
            {
                lblMember.Text = owner.MyName;
                txtFind.Enabled = false;
                btnFind.Enabled = false;
                btnDelete.Enabled = true;
                // The outer join still loads a booking that has no aesthetic_list row; al_codes is
                // then DBNull, which turns into empty text below.
                sql = "select a_code, a_memo, a_check, al_codes from aesthetic left outer join aesthetic_list on al_mem = a_mem and al_seq = a_seq " +
                      "where a_mem = @mem and a_seq = @seq";
                // Params is built here from controls not yet filled, but this query reads only
                // @mem and @seq, which come from the owner.
                foreach (DataRow dr in my.FillData(sql, Params()).Tables[0].Rows)
                {
                    cboCode.SelectedValue = dr["a_code"].ToString();
                    txtMemo.Text = dr["a_memo"].ToString();
                    chkCheck.Checked = dr["a_check"].ToString() == "on";
                    // Commas on both ends make the match whole-code: in ",3,13," item 3 finds
                    // ",3," while item 1 finds no ",1,".
                    string codes = "," + dr["al_codes"] + ",";
                    foreach (ListViewItem item in lvCodes.Items)
                    {
                        item.Checked = codes.Contains("," + item.SubItems[1].Text + ",");
                    }
                }
            }
            my.Close();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            lib.findMember(lvMember, txtFind.Text);
        }

        private void lvMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event; returning keeps the last chosen
            // member.
            if (lvMember.SelectedItems.Count == 0) return;
            memNo = lvMember.SelectedItems[0].Text;
            // Columns follow findMember: text is m_num, subitem 1 the chart number, subitem 2 the
            // name, shown as "name (chart)".
            lblMember.Text = lvMember.SelectedItems[0].SubItems[2].Text + " (" + lvMember.SelectedItems[0].SubItems[1].Text + ")";
        }

        private MySqlParameter[] Params()
        {
            // The further treatments as "3,7".
            string codes = "";
            foreach (ListViewItem item in lvCodes.CheckedItems)
            {
                codes += (codes == "" ? "" : ",") + item.SubItems[1].Text;
            }
            return new MySqlParameter[] {
                new MySqlParameter("@ymd", ymd),
                new MySqlParameter("@time", time),
                new MySqlParameter("@manager", manager),
                new MySqlParameter("@term", term),
                new MySqlParameter("@mem", memNo),
                new MySqlParameter("@seq", seq),
                new MySqlParameter("@code", cboCode.SelectedValue ?? ""),
                new MySqlParameter("@memo", txtMemo.Text),
                new MySqlParameter("@check", chkCheck.Checked ? "on" : ""),
                new MySqlParameter("@codes", codes) };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (memNo == "")
            {
                MessageBox.Show("Please select a member.");
                return;
            }
            my.Open();
            if (seq == "")
            {
                // Next number per member: with seqs 1 and 4 it gives 5, with none ifnull gives 0+1
                // = 1. It is stored before Params so both inserts share it.
                seq = my.getSeq("select ifnull(max(a_seq),0)+1 from aesthetic where a_mem = @mem", new MySqlParameter("@mem", memNo));
                sql = "insert into aesthetic (a_ymd, a_time, a_manager, a_term, a_mem, a_seq, a_code, a_memo, a_check) " +
                      "values (@ymd, @time, @manager, @term, @mem, @seq, @code, @memo, @check); " +
                      "insert into aesthetic_list (al_mem, al_seq, al_codes) values (@mem, @seq, @codes)";
            }
            else
            {
                // The slot columns are left as they are; only the treatment, memo, check flag and
                // further codes change.
                sql = "update aesthetic set a_code = @code, a_memo = @memo, a_check = @check where a_mem = @mem and a_seq = @seq; " +
                      "update aesthetic_list set al_codes = @codes where al_mem = @mem and al_seq = @seq";
            }
            my.ExecuteNonQuery(sql, Params());
            my.Close();
            owner.loadAst();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            my.Open();
            my.ExecuteNonQuery("delete from aesthetic where a_mem = @mem and a_seq = @seq; " +
                               "delete from aesthetic_list where al_mem = @mem and al_seq = @seq", Params());
            my.Close();
            owner.loadAst();
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSlot = new System.Windows.Forms.Label();
            this.lblMember = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lvMember = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lvCodes = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.chkCheck = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSlot
            // 
            this.lblSlot.Location = new System.Drawing.Point(10, 10);
            this.lblSlot.Name = "lblSlot";
            this.lblSlot.Size = new System.Drawing.Size(380, 15);
            // 
            // lblMember
            // 
            this.lblMember.Location = new System.Drawing.Point(10, 32);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(200, 15);
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(215, 29);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(120, 21);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(340, 28);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(50, 23);
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lvMember
            // 
            this.lvMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4});
            this.lvMember.FullRowSelect = true;
            this.lvMember.GridLines = true;
            this.lvMember.HideSelection = false;
            this.lvMember.Location = new System.Drawing.Point(10, 56);
            this.lvMember.MultiSelect = false;
            this.lvMember.Name = "lvMember";
            this.lvMember.Size = new System.Drawing.Size(380, 100);
            this.lvMember.View = System.Windows.Forms.View.Details;
            this.lvMember.SelectedIndexChanged += new System.EventHandler(this.lvMember_SelectedIndexChanged);
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 40;
            this.columnHeader2.Text = "Chart";
            this.columnHeader2.Width = 70;
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 140;
            this.columnHeader4.Text = "Phone";
            this.columnHeader4.Width = 110;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.Text = "Treatment";
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.Location = new System.Drawing.Point(85, 165);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(305, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.Text = "Also";
            this.lvCodes.CheckBoxes = true;
            this.lvCodes.Location = new System.Drawing.Point(85, 190);
            this.lvCodes.Name = "lvCodes";
            this.lvCodes.Size = new System.Drawing.Size(305, 70);
            this.lvCodes.View = System.Windows.Forms.View.List;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 272);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.Text = "Memo";
            this.txtMemo.Location = new System.Drawing.Point(85, 269);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(305, 50);
            // 
            // chkCheck
            // 
            this.chkCheck.Location = new System.Drawing.Point(85, 327);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Size = new System.Drawing.Size(100, 20);
            this.chkCheck.Text = "Checked";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 355);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(315, 355);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // AstWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 390);
            this.Controls.Add(this.lblSlot);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lvMember);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lvCodes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.chkCheck);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AstWin";
            this.Text = "Skin Care";
            this.Load += new System.EventHandler(this.AstWin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
