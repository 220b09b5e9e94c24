/*
 * Edits one row of the promises table for the board cell that opened this dialog. Load copies the
 * slot, member and sequence from the owning Promise form, so the dialog must be shown with that
 * form as Owner. A member number from the board locks the member and loads the stored details.
 * Save inserts when there is no sequence yet and updates otherwise, Delete removes the row, and
 * both call the owner's loadPromise before closing so the board redraws.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace norvevik
{
    /// <summary>
    /// Adds, edits or deletes the reservation at the slot clicked on the Promise board.
    /// </summary>
    public class PromiseWin : Form
    {
        Lib lib = new Lib();
        mysql my = new mysql();
        string sql;
        Promise owner;
        /// <summary>
        /// Stays "" until a member is known, and Save refuses to run while it is empty.
        /// </summary>
        string memNo = "";
        /// <summary>
        /// The reservation's p_seq within its member; "" marks a new booking, and Save assigns it
        /// just before the insert.
        /// </summary>
        string seq = "";
        // The slot the window shows; the board's current cell may move on before Save.
        string ymd, time, room, size;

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
        private TextBox txtGu;
        private Label label2;
        private TextBox txtCode;
        private Label label3;
        private TextBox txtMemo;
        private Label label4;
        private ComboBox cboStat;
        private Label label5;
        private ComboBox cboManager;
        private Label label6;
        private TextBox txtColor;
        private Button btnColor;
        private ColorDialog colorDialog1;
        private Button btnSave;
        private Button btnDelete;

        public PromiseWin()
        {
            InitializeComponent();
        }

        private void PromiseWin_Load(object sender, EventArgs e)
        {
            owner = (Promise)this.Owner;
            memNo = owner.MyNo;
            seq = owner.MySeq;
            ymd = owner.dateTimePicker1.Value.ToString("yyyy-MM-dd");
            time = owner.GridRow;
            room = owner.GridCol;
            size = owner.GridSize;
            lib.setUser(cboManager, "u_set2");
            // Index 0 is the item "0", the status a new booking keeps unless the stored row sets
            // another below.
            cboStat.SelectedIndex = 0;

            my.Open();
            sql = "select r_name from room where r_num = @dr";
            // Each returned row overwrites the label, so with no matching room it stays blank;
            // e.g. time 10:30, room name Room 1 and size 2 give "<date>  10:30  Room 1 (2)".
            foreach (DataRow dr in my.FillData(sql, new MySqlParameter("@dr", room)).Tables[0].Rows)
            {
                lblSlot.Text = ymd + "  " + time + "  " + dr["r_name"] + " (" + size + ")";
            }
            // A booked slot opens with its reservation; the member is then fixed.
            if (memNo != "")
            {
                lblMember.Text = owner.MyName + " (" + owner.MyCno + ")";
                txtFind.Enabled = false;
                btnFind.Enabled = false;
                btnDelete.Enabled = true;
                // Params supplies every parameter, but only @mem and @seq are read here; the text
                // boxes are still empty at this point.
                sql = "select p_gu, p_code, p_memo, p_stat, p_manager, p_color from promises where p_mem = @mem and p_seq = @seq";
                foreach (DataRow dr in my.FillData(sql, Params()).Tables[0].Rows)
                {
                    txtGu.Text = dr["p_gu"].ToString();
                    txtCode.Text = dr["p_code"].ToString();
                    txtMemo.Text = dr["p_memo"].ToString();
                    cboStat.Text = dr["p_stat"].ToString();
                    // Matched by value, so a staff member shows only if the stored p_manager
                    // equals one of the box's values.
                    cboManager.SelectedValue = dr["p_manager"].ToString();
                    txtColor.Text = dr["p_color"].ToString();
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
            // Clearing the selection also raises this event; returning keeps the member chosen
            // before.
            if (lvMember.SelectedItems.Count == 0) return;
            memNo = lvMember.SelectedItems[0].Text;
            // Columns are No, Chart, Name, Phone: the item text is the member number and the label
            // reads "Name (Chart)".
            lblMember.Text = lvMember.SelectedItems[0].SubItems[2].Text + " (" + lvMember.SelectedItems[0].SubItems[1].Text + ")";
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            Color c = colorDialog1.Color;
            // Two lowercase hex digits per channel, e.g. R 255, G 128, B 0 gives "#ff8000".
            txtColor.Text = string.Format("#{0:x2}{1:x2}{2:x2}", c.R, c.G, c.B);
        }

        private MySqlParameter[] Params()
        {
            // Builds new parameters on each call from the fields and boxes as they are at that
            // moment, so in Save they carry the seq just assigned; no selected manager is sent as
            // "".
            return new MySqlParameter[] {
                new MySqlParameter("@ymd", ymd),
                new MySqlParameter("@time", time),
                new MySqlParameter("@mem", memNo),
                new MySqlParameter("@dr", room),
                new MySqlParameter("@size", size),
                new MySqlParameter("@gu", txtGu.Text),
                new MySqlParameter("@code", txtCode.Text),
                new MySqlParameter("@memo", txtMemo.Text),
                new MySqlParameter("@stat", cboStat.Text),
                new MySqlParameter("@manager", cboManager.SelectedValue ?? ""),
                new MySqlParameter("@color", txtColor.Text),
                new MySqlParameter("@seq", seq) };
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
                // Next sequence per member is max p_seq plus one, so a member holding 1 and 3 gets
                // 4, and one with no rows gets 1 through ifnull.
                seq = my.getSeq("select ifnull(max(p_seq),0)+1 from promises where p_mem = @mem", new MySqlParameter("@mem", memNo));
                sql = "insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_gu, p_code, p_memo, p_stat, p_manager, p_color, p_seq) " +
                      "values (@ymd, @time, @mem, @dr, @size, @gu, @code, @memo, @stat, @manager, @color, @seq)";
            }
            else
            {
                // Only the detail columns change; an existing booking's date, time, room, size and
                // member stay as stored.
                sql = "update promises set p_gu = @gu, p_code = @code, p_memo = @memo, p_stat = @stat, p_manager = @manager, p_color = @color " +
                      "where p_mem = @mem and p_seq = @seq";
            }
            my.ExecuteNonQuery(sql, Params());
            my.Close();
            owner.loadPromise();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            my.Open();
            // Delete is enabled only when Load started with a member number, so mem and seq come
            // from the board.
            my.ExecuteNonQuery("delete from promises where p_mem = @mem and p_seq = @seq", Params());
            my.Close();
            owner.loadPromise();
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
            this.txtGu = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboStat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboManager = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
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
            this.label1.Text = "Type";
            this.txtGu.Location = new System.Drawing.Point(85, 165);
            this.txtGu.Name = "txtGu";
            this.txtGu.Size = new System.Drawing.Size(305, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.Text = "Code";
            this.txtCode.Location = new System.Drawing.Point(85, 192);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(305, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.Text = "Memo";
            this.txtMemo.Location = new System.Drawing.Point(85, 219);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(305, 50);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 15);
            this.label4.Text = "Status";
            this.cboStat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStat.Items.AddRange(new object[] { "0", "1", "2" });
            this.cboStat.Location = new System.Drawing.Point(85, 278);
            this.cboStat.Name = "cboStat";
            this.cboStat.Size = new System.Drawing.Size(60, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(160, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.Text = "Manager";
            this.cboManager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboManager.Location = new System.Drawing.Point(225, 278);
            this.cboManager.Name = "cboManager";
            this.cboManager.Size = new System.Drawing.Size(165, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 310);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 15);
            this.label6.Text = "Colour";
            this.txtColor.Location = new System.Drawing.Point(85, 307);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(80, 21);
            this.btnColor.Location = new System.Drawing.Point(170, 306);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(30, 23);
            this.btnColor.Text = "...";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(315, 340);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // PromiseWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 375);
            this.Controls.Add(this.lblSlot);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lvMember);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboStat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboManager);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PromiseWin";
            this.Text = "Reservation";
            this.Load += new System.EventHandler(this.PromiseWin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
