/*
 * Edits a two-level menu kept in the menu_main and menu_sub tables, with names in five languages,
 * a link, a use flag and, for sub entries, a type. Each visible ListBox has a hidden twin filled
 * from the same rows, holding the row number at the same index; a selection in a visible list is
 * forwarded to its twin, whose handler loads the row into the editor. Choosing a main entry shows
 * the sub panel and lists that entry's subs. Each Send button inserts when its number label is
 * empty and updates that row otherwise, then reloads the list. The arrow buttons reorder a list
 * and rewrite its sort column.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace norvevik.setup
{
    public class IntraMenu : Form
    {
        ResourceManager rm = new ResourceManager("norvevik.Lang.Resource", Assembly.Load("norvevik"));
        mysql my = new mysql();
        Lib lib = new Lib();
        ini myini = new ini();
        /// <summary>
        /// Culture passed to rm.GetString when setting the window title in the Load handler.
        /// </summary>
        CultureInfo ci;
        string sql;
        /// <summary>
        /// Used as a column-name suffix when filling the lists: if the ini setting reads "English",
        /// the list shows main_name_English.
        /// </summary>
        string lang;
        private IContainer components = null;

        private ListBox sub;
        private Panel panel1;
        private Label label5;
        private TextBox tVnS;
        private Label label6;
        private TextBox tJpS;
        private Label label7;
        private TextBox tCnS;
        private Label label8;
        private TextBox tEnS;
        private Label label9;
        private TextBox tKrS;
        private Button btnDown2;
        private Button btnUp2;
        private Button btnSend2;
        private Button btnNew2;
        private Button btnDown1;
        private Button btnUp1;
        private ListBox subHid;
        private ListBox mainHid;
        private Label lblName1;
        private Button btnSend1;
        private TextBox tkrM;
        private Button btnNew1;
        private ListBox main;
        private Label label1;
        private TextBox tEnM;
        private Label label2;
        private TextBox tChM;
        private Label label3;
        private TextBox tJpM;
        private Label label4;
        private TextBox tVnM;
        private Label lblNumM;
        private Label lblNumS;
        private CheckBox useS;
        private Label label11;
        private TextBox tLinkS;
        private Label label10;
        private TextBox tLinkM;
        private CheckBox useM;
        private RadioButton tTypeCalendar;
        private RadioButton tTypeBBS;
        private Label label12;

        public IntraMenu()
        {
            this.InitializeComponent();
        }

        private void btnAdd1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// lang must be read before loadMain, which builds its column name from it. lblNumM is then
        /// emptied so that a Send with no main row selected takes the insert branch instead of
        /// updating by the label's design-time text.
        /// </summary>
        private void IntraMenu_Load(object sender, EventArgs e)
        {
            this.ci = this.lib.getLang("");
            this.Text = this.rm.GetString("main_mnu_intramnu", this.ci);
            this.lang = this.myini.iniRead("language", "lang");
            this.loadMain();
            this.lblNumM.Text = "";
        }

        /// <summary>
        /// Both lists are cleared and refilled from the same rows in main_sort order, so index i in
        /// main and index i in mainHid always describe the same row.
        /// </summary>
        private void loadMain()
        {
            this.main.Items.Clear();
            this.mainHid.Items.Clear();
            this.my.Open();
            this.sql = "select * from menu_main order by main_sort";
            foreach (DataRow dataRow in this.my.FillData(this.sql).Tables[0].Rows)
            {
                this.main.Items.Add(dataRow[("main_name_" + this.lang)]);
                this.mainHid.Items.Add(dataRow["main_num"].ToString());
            }
            this.my.Close();
        }

        /// <summary>
        /// Only forwards the index; the row is loaded by the hidden list's handler, which runs
        /// because its selection changes here.
        /// </summary>
        private void main_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.mainHid.SelectedIndex = this.main.SelectedIndex;
            this.panel1.Visible = true;
        }

        /// <summary>
        /// The use box is cleared before the query, so it ends checked only when main_yn is exactly
        /// "on". If no row matches, the text boxes keep their previous values. loadSub runs last
        /// and reads mainHid.Text, so it lists the subs of the entry just selected.
        /// </summary>
        private void mainHid_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblNumM.Text = this.mainHid.Text;
            this.useM.Checked = false;
            this.my.Open();
            this.sql = "select * from menu_main where main_num = '" + this.mainHid.Text + "'";
            foreach (DataRow dataRow in this.my.FillData(this.sql).Tables[0].Rows)
            {
                this.tkrM.Text = dataRow["main_name_Korea"].ToString();
                this.tEnM.Text = dataRow["main_name_English"].ToString();
                this.tChM.Text = dataRow["main_name_Chinese"].ToString();
                this.tJpM.Text = dataRow["main_name_Japan"].ToString();
                this.tVnM.Text = dataRow["main_name_Vietnam"].ToString();
                if (dataRow["main_yn"].ToString().Equals("on"))
                {
                    this.useM.Checked = true;
                }
                this.tLinkM.Text = dataRow["main_link"].ToString();
            }
            this.my.Close();
            this.loadSub();
        }

        /// <summary>
        /// An empty number label makes the next btnSend1 click an insert. The sub panel is hidden
        /// because there is no selected main row for new subs to attach to.
        /// </summary>
        private void btnNew1_Click(object sender, EventArgs e)
        {
            this.tkrM.Text = "";
            this.tEnM.Text = "";
            this.tChM.Text = "";
            this.tJpM.Text = "";
            this.tVnM.Text = "";
            this.lblNumM.Text = "";
            this.useM.Checked = true;
            this.tLinkM.Text = "";
            this.panel1.Visible = false;
        }

        /// <summary>
        /// Drops every single quote before passing the text to MySqlHelper.EscapeString, so
        /// "O'Brien" is stored as "OBrien".
        /// </summary>
        private string esc(string value)
        {
            return MySqlHelper.EscapeString(value.Replace("'", ""));
        }

        /// <summary>
        /// yn is "on" when the box is checked and empty otherwise. The insert leaves main_sort out,
        /// so a new row's sort value comes from the table. loadMain afterwards rebuilds both lists,
        /// which drops the current selection.
        /// </summary>
        private void btnSend1_Click(object sender, EventArgs e)
        {
            string yn = "";
            if (this.useM.Checked)
                yn = "on";
            if (this.lblNumM.Text == "")
            {
                this.sql = "insert into menu_main(main_link, main_name_Korea, main_name_English, main_name_Chinese, main_name_Japan, main_name_Vietnam, main_yn) values('" + this.esc(this.tLinkM.Text) + "','" + this.esc(this.tkrM.Text) + "','" + this.esc(this.tEnM.Text) + "','" + this.esc(this.tChM.Text) + "','" + this.esc(this.tJpM.Text) + "','" + this.esc(this.tVnM.Text) + "','" + yn + "')";
            }
            else
            {
                this.sql = "update menu_main set main_link = '" + this.esc(this.tLinkM.Text) + "', main_name_Korea = '" + this.esc(this.tkrM.Text) + "', main_name_English = '" + this.esc(this.tEnM.Text) + "', main_name_Chinese = '" + this.esc(this.tChM.Text) + "', main_name_Japan = '" + this.esc(this.tJpM.Text) + "', main_name_Vietnam = '" + this.esc(this.tVnM.Text) + "', main_yn = '" + yn + "' where main_num = '" + this.lblNumM.Text + "'";
            }
            this.my.Open();
            this.my.ExecuteNonQuery(this.sql);
            this.my.Close();
            this.loadMain();
        }

        /// <summary>
        /// direction is -1 for up and 1 for down. table is the prefix of the table name and of its
        /// columns: "sub" gives menu_sub, sub_sort and sub_num. Moving the first item up gives
        /// newIndex -1, and the method returns without changing anything.
        /// </summary>
        public void MoveItem(int direction, ListBox lb, ListBox hid, string table)
        {
            if (lb.SelectedItem == null || lb.SelectedIndex < 0)
                return;
            int newIndex = lb.SelectedIndex + direction;
            if (newIndex < 0 || newIndex >= lb.Items.Count)
                return;
            // The hidden twin moves first, by index, so the selection events raised below always
            // find both lists in the same order.
            int old = lb.SelectedIndex;
            object selectedItem = hid.Items[old];
            hid.Items.RemoveAt(old);
            hid.Items.Insert(newIndex, selectedItem);
            selectedItem = lb.SelectedItem;
            lb.Items.RemoveAt(old);
            lb.Items.Insert(newIndex, selectedItem);
            // Selecting here raises the list's SelectedIndexChanged handler, which sets the twin
            // list's index and reloads the moved row into the editor.
            lb.SetSelected(newIndex, true);
            hid.SetSelected(newIndex, true);
            this.my.Open();
            // One update per row number in the hidden list, numbering the sort column 0 to
            // Count-1 in list order; three items get 0, 1 and 2.
            for (int index = 0; index < hid.Items.Count; ++index)
            {
                this.sql = "update menu_" + table + " set " + table + "_sort = '" + index.ToString() + "' where " + table + "_num = '" + hid.Items[index].ToString() + "'";
                this.my.ExecuteNonQuery(this.sql);
            }
            this.my.Close();
        }

        /// <summary>
        /// The four arrow handlers differ only in direction and in which list pair and table they
        /// pass.
        /// </summary>
        private void btnUp1_Click(object sender, EventArgs e)
        {
            MoveItem(-1, this.main, this.mainHid, "main");
        }

        private void btnDown1_Click(object sender, EventArgs e)
        {
            MoveItem(1, this.main, this.mainHid, "main");
        }

        private void btnUp2_Click(object sender, EventArgs e)
        {
            MoveItem(-1, this.sub, this.subHid, "sub");
        }

        private void btnDown2_Click(object sender, EventArgs e)
        {
            MoveItem(1, this.sub, this.subHid, "sub");
        }

        /// <summary>
        /// Also called by loadSub, so every reload of the sub list starts with an empty editor, an
        /// empty number label and Use checked.
        /// </summary>
        private void btnNew2_Click(object sender, EventArgs e)
        {
            this.tKrS.Text = "";
            this.tEnS.Text = "";
            this.tCnS.Text = "";
            this.tJpS.Text = "";
            this.tVnS.Text = "";
            this.lblNumS.Text = "";
            this.useS.Checked = true;
            this.tLinkS.Text = "";
        }

        /// <summary>
        /// Forwards the index to subHid; its handler fills the sub editor.
        /// </summary>
        private void sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.subHid.SelectedIndex = this.sub.SelectedIndex;
        }

        /// <summary>
        /// Type falls back to BBS and Use to unchecked before reading, so Calendar is chosen only
        /// for a sub_type of exactly "calendar" and Use only for a sub_yn of exactly "on".
        /// </summary>
        private void subHid_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblNumS.Text = this.subHid.Text;
            this.useS.Checked = false;
            this.my.Open();
            this.tTypeBBS.Checked = true;
            this.sql = "select * from menu_sub where sub_num = '" + this.subHid.Text + "'";
            foreach (DataRow row in this.my.FillData(this.sql).Tables[0].Rows)
            {
                this.tKrS.Text = row["sub_name_Korea"].ToString();
                this.tEnS.Text = row["sub_name_English"].ToString();
                this.tCnS.Text = row["sub_name_Chinese"].ToString();
                this.tJpS.Text = row["sub_name_Japan"].ToString();
                this.tVnS.Text = row["sub_name_Vietnam"].ToString();
                if (row["sub_type"].ToString().Equals("calendar"))
                {
                    this.tTypeCalendar.Checked = true;
                }
                if (row["sub_yn"].ToString().Equals("on"))
                {
                    this.useS.Checked = true;
                }
                this.tLinkS.Text = row["sub_link"].ToString();
            }
            this.my.Close();
        }

        /// <summary>
        /// type is "bbs" unless Calendar is checked. An insert links the new sub to the main row
        /// whose number is in lblNumM through sub_main; an update leaves sub_main and sub_sort
        /// unchanged.
        /// </summary>
        private void btnSend2_Click(object sender, EventArgs e)
        {
            string yn = "";
            string type = "bbs";
            if (this.useS.Checked)
                yn = "on";
            if (this.tTypeCalendar.Checked)
                type = "calendar";

            if (this.lblNumS.Text == "")
            {
                this.sql = "insert into menu_sub(sub_link, sub_yn, sub_name_Korea, sub_name_English, sub_name_Chinese, sub_name_Japan, sub_name_Vietnam, sub_main, sub_type) values('" + this.esc(this.tLinkS.Text) + "','" + yn + "','" + this.esc(this.tKrS.Text) + "','" + this.esc(this.tEnS.Text) + "','" + this.esc(this.tCnS.Text) + "','" + this.esc(this.tJpS.Text) + "','" + this.esc(this.tVnS.Text) + "','" + this.lblNumM.Text + "','" + type + "')";
            }
            else
            {
                this.sql = "update menu_sub set sub_link = '" + this.esc(this.tLinkS.Text) + "', sub_yn = '" + yn + "', sub_name_Korea = '" + this.esc(this.tKrS.Text) + "', sub_name_English = '" + this.esc(this.tEnS.Text) + "', sub_name_Chinese = '" + this.esc(this.tCnS.Text) + "', sub_name_Japan = '" + this.esc(this.tJpS.Text) + "', sub_name_Vietnam = '" + this.esc(this.tVnS.Text) + "', sub_type = '" + type + "' where sub_num = '" + this.lblNumS.Text + "'";
            }
            this.my.Open();
            this.my.ExecuteNonQuery(this.sql);
            this.my.Close();
            this.loadSub();
        }

        /// <summary>
        /// Lists only subs whose sub_main equals the selected number in mainHid, ordered by
        /// sub_sort, filling sub and subHid in parallel just as loadMain does.
        /// </summary>
        private void loadSub()
        {
            this.btnNew2_Click(null, null);
            this.sub.Items.Clear();
            this.subHid.Items.Clear();
            this.my.Open();
            this.sql = "select * from menu_sub where sub_main = '" + this.mainHid.Text + "'  order by sub_sort ";
            foreach (DataRow dataRow in this.my.FillData(this.sql).Tables[0].Rows)
            {
                this.sub.Items.Add(dataRow[("sub_name_" + this.lang)]);
                this.subHid.Items.Add(dataRow["sub_num"].ToString());
            }
            this.my.Close();
        }

        /// <summary>
        /// components is disposed only when it was created and only on an explicit dispose;
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both hidden lists are created with Visible false, and panel1 starts hidden until a main
        /// entry is selected. The window text set here is replaced in the Load handler by the
        /// resource string.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IntraMenu));
            this.sub = new ListBox();
            this.panel1 = new Panel();
            this.tTypeCalendar = new RadioButton();
            this.tTypeBBS = new RadioButton();
            this.label12 = new Label();
            this.useS = new CheckBox();
            this.label11 = new Label();
            this.tLinkS = new TextBox();
            this.lblNumS = new Label();
            this.label5 = new Label();
            this.tVnS = new TextBox();
            this.label6 = new Label();
            this.tJpS = new TextBox();
            this.label7 = new Label();
            this.tCnS = new TextBox();
            this.label8 = new Label();
            this.tEnS = new TextBox();
            this.label9 = new Label();
            this.tKrS = new TextBox();
            this.btnDown2 = new Button();
            this.btnUp2 = new Button();
            this.btnSend2 = new Button();
            this.btnNew2 = new Button();
            this.btnDown1 = new Button();
            this.btnUp1 = new Button();
            this.subHid = new ListBox();
            this.mainHid = new ListBox();
            this.lblName1 = new Label();
            this.btnSend1 = new Button();
            this.tkrM = new TextBox();
            this.btnNew1 = new Button();
            this.main = new ListBox();
            this.label1 = new Label();
            this.tEnM = new TextBox();
            this.label2 = new Label();
            this.tChM = new TextBox();
            this.label3 = new Label();
            this.tJpM = new TextBox();
            this.label4 = new Label();
            this.tVnM = new TextBox();
            this.lblNumM = new Label();
            this.label10 = new Label();
            this.tLinkM = new TextBox();
            this.useM = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.sub.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.sub.FormattingEnabled = true;
            this.sub.ItemHeight = 12;
            this.sub.Location = new System.Drawing.Point(0, 0);
            this.sub.Name = "sub";
            this.sub.Size = new System.Drawing.Size(233, 424);
            this.sub.TabIndex = 1;
            this.sub.SelectedIndexChanged += new EventHandler(this.sub_SelectedIndexChanged);
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.Controls.Add(this.tTypeCalendar);
            this.panel1.Controls.Add(this.tTypeBBS);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.useS);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.tLinkS);
            this.panel1.Controls.Add(this.lblNumS);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tVnS);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tJpS);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tCnS);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tEnS);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.tKrS);
            this.panel1.Controls.Add(this.sub);
            this.panel1.Controls.Add(this.btnDown2);
            this.panel1.Controls.Add(this.btnUp2);
            this.panel1.Controls.Add(this.btnSend2);
            this.panel1.Controls.Add(this.btnNew2);
            this.panel1.Location = new System.Drawing.Point(399, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 425);
            this.panel1.TabIndex = 35;
            this.panel1.Visible = false;
            this.tTypeCalendar.AutoSize = true;
            this.tTypeCalendar.Location = new System.Drawing.Point(332, 349);
            this.tTypeCalendar.Name = "tTypeCalendar";
            this.tTypeCalendar.Size = new System.Drawing.Size(74, 16);
            this.tTypeCalendar.TabIndex = 60;
            this.tTypeCalendar.TabStop = true;
            this.tTypeCalendar.Text = "Calendar";
            this.tTypeCalendar.UseVisualStyleBackColor = true;
            this.tTypeBBS.AutoSize = true;
            this.tTypeBBS.Location = new System.Drawing.Point(279, 349);
            this.tTypeBBS.Name = "tTypeBBS";
            this.tTypeBBS.Size = new System.Drawing.Size(47, 16);
            this.tTypeBBS.TabIndex = 59;
            this.tTypeBBS.TabStop = true;
            this.tTypeBBS.Text = "BBS";
            this.tTypeBBS.UseVisualStyleBackColor = true;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(279, 323);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 12);
            this.label12.TabIndex = 58;
            this.label12.Text = "Type";
            this.useS.AutoSize = true;
            this.useS.Location = new System.Drawing.Point(282, 240);
            this.useS.Name = "useS";
            this.useS.Size = new System.Drawing.Size(46, 16);
            this.useS.TabIndex = 57;
            this.useS.Text = "Use";
            this.useS.UseVisualStyleBackColor = true;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(279, 271);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 12);
            this.label11.TabIndex = 56;
            this.label11.Text = "Link";
            this.tLinkS.Location = new System.Drawing.Point(279, 286);
            this.tLinkS.Name = "tLinkS";
            this.tLinkS.Size = new System.Drawing.Size(126, 21);
            this.tLinkS.TabIndex = 55;
            this.lblNumS.AutoSize = true;
            this.lblNumS.Location = new System.Drawing.Point(239, 4);
            this.lblNumS.Name = "lblNumS";
            this.lblNumS.Size = new System.Drawing.Size(53, 12);
            this.lblNumS.TabIndex = 54;
            this.lblNumS.Text = "lblNumS";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 191);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 12);
            this.label5.TabIndex = 53;
            this.label5.Text = "Vietnam";
            this.tVnS.Location = new System.Drawing.Point(282, 206);
            this.tVnS.Name = "tVnS";
            this.tVnS.Size = new System.Drawing.Size(126, 21);
            this.tVnS.TabIndex = 52;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "Japan";
            this.tJpS.Location = new System.Drawing.Point(282, 168);
            this.tJpS.Name = "tJpS";
            this.tJpS.Size = new System.Drawing.Size(126, 21);
            this.tJpS.TabIndex = 50;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(282, 114);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 12);
            this.label7.TabIndex = 49;
            this.label7.Text = "Chinese";
            this.tCnS.Location = new System.Drawing.Point(282, 129);
            this.tCnS.Name = "tCnS";
            this.tCnS.Size = new System.Drawing.Size(126, 21);
            this.tCnS.TabIndex = 48;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(282, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 47;
            this.label8.Text = "English";
            this.tEnS.Location = new System.Drawing.Point(282, 90);
            this.tEnS.Name = "tEnS";
            this.tEnS.Size = new System.Drawing.Size(126, 21);
            this.tEnS.TabIndex = 46;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 12);
            this.label9.TabIndex = 45;
            this.label9.Text = "Korea";
            this.tKrS.Location = new System.Drawing.Point(282, 51);
            this.tKrS.Name = "tKrS";
            this.tKrS.Size = new System.Drawing.Size(126, 21);
            this.tKrS.TabIndex = 44;
            this.btnDown2.Location = new System.Drawing.Point(239, 233);
            this.btnDown2.Name = "btnDown2";
            this.btnDown2.Size = new System.Drawing.Size(31, 23);
            this.btnDown2.TabIndex = 24;
            this.btnDown2.Text = "↓";
            this.btnDown2.UseVisualStyleBackColor = true;
            this.btnDown2.Click += new EventHandler(this.btnDown2_Click);
            this.btnUp2.Location = new System.Drawing.Point(239, 199);
            this.btnUp2.Name = "btnUp2";
            this.btnUp2.Size = new System.Drawing.Size(31, 23);
            this.btnUp2.TabIndex = 23;
            this.btnUp2.Text = "↑";
            this.btnUp2.UseVisualStyleBackColor = true;
            this.btnUp2.Click += new EventHandler(this.btnUp2_Click);
            this.btnSend2.Location = new System.Drawing.Point(281, 381);
            this.btnSend2.Name = "btnSend2";
            this.btnSend2.Size = new System.Drawing.Size(121, 23);
            this.btnSend2.TabIndex = 11;
            this.btnSend2.Text = "Send";
            this.btnSend2.UseVisualStyleBackColor = true;
            this.btnSend2.Click += new EventHandler(this.btnSend2_Click);
            this.btnNew2.Location = new System.Drawing.Point(284, 10);
            this.btnNew2.Name = "btnNew2";
            this.btnNew2.Size = new System.Drawing.Size(121, 23);
            this.btnNew2.TabIndex = 12;
            this.btnNew2.Text = "New Sub";
            this.btnNew2.UseVisualStyleBackColor = true;
            this.btnNew2.Click += new EventHandler(this.btnNew2_Click);
            this.btnDown1.Location = new System.Drawing.Point(208, 225);
            this.btnDown1.Name = "btnDown1";
            this.btnDown1.Size = new System.Drawing.Size(31, 23);
            this.btnDown1.TabIndex = 34;
            this.btnDown1.Text = "↓";
            this.btnDown1.UseVisualStyleBackColor = true;
            this.btnDown1.Click += new EventHandler(this.btnDown1_Click);
            this.btnUp1.Location = new System.Drawing.Point(208, 191);
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.Size = new System.Drawing.Size(31, 23);
            this.btnUp1.TabIndex = 33;
            this.btnUp1.Text = "↑";
            this.btnUp1.UseVisualStyleBackColor = true;
            this.btnUp1.Click += new EventHandler(this.btnUp1_Click);
            this.subHid.FormattingEnabled = true;
            this.subHid.ItemHeight = 12;
            this.subHid.Location = new System.Drawing.Point(327, 351);
            this.subHid.Name = "subHid";
            this.subHid.Size = new System.Drawing.Size(52, 76);
            this.subHid.TabIndex = 32;
            this.subHid.Visible = false;
            this.subHid.SelectedIndexChanged += new EventHandler(this.subHid_SelectedIndexChanged);
            this.mainHid.FormattingEnabled = true;
            this.mainHid.ItemHeight = 12;
            this.mainHid.Location = new System.Drawing.Point(268, 351);
            this.mainHid.Name = "mainHid";
            this.mainHid.Size = new System.Drawing.Size(52, 76);
            this.mainHid.TabIndex = 31;
            this.mainHid.Visible = false;
            this.mainHid.SelectedIndexChanged += new EventHandler(this.mainHid_SelectedIndexChanged);
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new System.Drawing.Point(267, 36);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(38, 12);
            this.lblName1.TabIndex = 30;
            this.lblName1.Text = "Korea";
            this.btnSend1.Location = new System.Drawing.Point(266, 315);
            this.btnSend1.Name = "btnSend1";
            this.btnSend1.Size = new System.Drawing.Size(127, 23);
            this.btnSend1.TabIndex = 29;
            this.btnSend1.Text = "Send";
            this.btnSend1.UseVisualStyleBackColor = true;
            this.btnSend1.Click += new EventHandler(this.btnSend1_Click);
            this.tkrM.Location = new System.Drawing.Point(267, 51);
            this.tkrM.Name = "tkrM";
            this.tkrM.Size = new System.Drawing.Size(126, 21);
            this.tkrM.TabIndex = 28;
            this.btnNew1.Location = new System.Drawing.Point(266, 2);
            this.btnNew1.Name = "btnNew1";
            this.btnNew1.Size = new System.Drawing.Size(127, 23);
            this.btnNew1.TabIndex = 27;
            this.btnNew1.Text = "New Main";
            this.btnNew1.UseVisualStyleBackColor = true;
            this.btnNew1.Click += new EventHandler(this.btnNew1_Click);
            this.main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.main.FormattingEnabled = true;
            this.main.ItemHeight = 12;
            this.main.Location = new System.Drawing.Point(3, 2);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(199, 424);
            this.main.TabIndex = 26;
            this.main.SelectedIndexChanged += new EventHandler(this.main_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(267, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "English";
            this.tEnM.Location = new System.Drawing.Point(267, 90);
            this.tEnM.Name = "tEnM";
            this.tEnM.Size = new System.Drawing.Size(126, 21);
            this.tEnM.TabIndex = 36;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(267, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "Chinese";
            this.tChM.Location = new System.Drawing.Point(267, 129);
            this.tChM.Name = "tChM";
            this.tChM.Size = new System.Drawing.Size(126, 21);
            this.tChM.TabIndex = 38;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 12);
            this.label3.TabIndex = 41;
            this.label3.Text = "Japan";
            this.tJpM.Location = new System.Drawing.Point(267, 168);
            this.tJpM.Name = "tJpM";
            this.tJpM.Size = new System.Drawing.Size(126, 21);
            this.tJpM.TabIndex = 40;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(267, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "Vietnam";
            this.tVnM.Location = new System.Drawing.Point(267, 206);
            this.tVnM.Name = "tVnM";
            this.tVnM.Size = new System.Drawing.Size(126, 21);
            this.tVnM.TabIndex = 42;
            this.lblNumM.AutoSize = true;
            this.lblNumM.Location = new System.Drawing.Point(208, 12);
            this.lblNumM.Name = "lblNumM";
            this.lblNumM.Size = new System.Drawing.Size(56, 12);
            this.lblNumM.TabIndex = 44;
            this.lblNumM.Text = "lblNumM";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(269, 273);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 12);
            this.label10.TabIndex = 46;
            this.label10.Text = "Link";
            this.tLinkM.Location = new System.Drawing.Point(269, 288);
            this.tLinkM.Name = "tLinkM";
            this.tLinkM.Size = new System.Drawing.Size(126, 21);
            this.tLinkM.TabIndex = 45;
            this.useM.AutoSize = true;
            this.useM.Location = new System.Drawing.Point(268, 241);
            this.useM.Name = "useM";
            this.useM.Size = new System.Drawing.Size(46, 16);
            this.useM.TabIndex = 47;
            this.useM.Text = "Use";
            this.useM.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 436);
            this.Controls.Add(this.useM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tLinkM);
            this.Controls.Add(this.lblNumM);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tVnM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tJpM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tChM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tEnM);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDown1);
            this.Controls.Add(this.btnUp1);
            this.Controls.Add(this.subHid);
            this.Controls.Add(this.mainHid);
            this.Controls.Add(this.lblName1);
            this.Controls.Add(this.btnSend1);
            this.Controls.Add(this.tkrM);
            this.Controls.Add(this.btnNew1);
            this.Controls.Add(this.main);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "IntraMenu";
            this.Text = "인트라넷 메뉴수정";
            this.Load += new EventHandler(this.IntraMenu_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
