/*
 * Shows one day's bookings as a grid of time rows against room-slot columns, and lets the user
 * move a booking from one slot to another. loadRoom builds the columns from the room table,
 * filtered by the departments checked in listView1, and the rows from the configured start time,
 * end time and step. loadPromise then fills the cells for the date in dateTimePicker1, so it must
 * run after loadRoom. Mouse-down and double-click on a cell copy that slot and its booking into
 * the public fields, which the right-click menu and PromiseWin then use. The timer reloads after
 * about a minute without grid clicks, and column widths and department choices are kept in the ini
 * file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace norvevik
{
    /// <summary>
    /// Promise에 대한 요약 설명입니다.
    /// </summary>
    public class Promise : System.Windows.Forms.Form
    {
        Lib lib = new Lib();
        ini myini = new ini();
        /// <summary>
        /// Lookups pass ci, which stays null until Promise_Load sets it from lib.getLang.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("norvevik.Lang.Resource", Assembly.Load("norvevik"));
        CultureInfo ci;

        string sql;
        string gwa = "";
        string ymd;

        /// <summary>
        /// i and j are loop counters shared by loadRoom, loadPromise and btnGwaView_Click, so they
        /// hold nothing useful between calls; k counts timer ticks since the last grid click.
        /// </summary>
        int i;
        int j;
        int k;

        /// <summary>
        /// Set from the last pressed cell: GridCol is the room number from the column tooltip,
        /// GridRow is the time label from the row header, and GridSize is the 1-based slot number
        /// from the column tag.
        /// </summary>
        public string GridCol;
        public string GridRow;
        public string GridSize;
        /// <summary>
        /// Filled by getPromiseData, with MyNo taken from the cell tag; all four are emptied when
        /// the cell has no tag.
        /// </summary>
        public string MyName;
        public string MyNo;
        public string MySeq;
        public string MyCno;

        /// <summary>
        /// The booking held by Cut, as member number and sequence; both empty means nothing is
        /// held, and that decides whether the menu shows Cut or Paste.
        /// </summary>
        public string _cp_no = "";
        public string _cp_seq = "";
        private Button btnReLoad;
        private DataGridView grid;
        private SaveFileDialog saveFileDialog1;
        private Button btnXls;
        private Button btnPrint;
        public DateTimePicker dateTimePicker1;
        private Button btnToday;
        private Label lblTotal;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private Button btnGwaView;
        private Timer timer;


        mysql my = new mysql();

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Resets the idle count, records the cell's slot and booking the same way
        /// grid_CellMouseDown does, then opens PromiseWin.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            k = 1;
            if( e.ColumnIndex < 0) return;
		    if( e.RowIndex < 0 )return;
            // The last row gets no header label in loadRoom, so clicks on it are ignored.
            if (grid.Rows[e.RowIndex].HeaderCell.Value == null) return;

		    GridCol = grid.Columns[e.ColumnIndex].ToolTipText;
		    GridRow = grid.Rows[e.RowIndex].HeaderCell.Value.ToString();
		    GridSize = grid.Columns[e.ColumnIndex].Tag.ToString();

		    string _data = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            if(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {
                getPromiseData(_data,grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
            }
            else
            {
                MyName = "";
                MyNo = "";
                MySeq = "";
                MyCno = "";
            }

            
            // Opened only after the fields above are set, with this form as its owner.
            PromiseWin frm = new PromiseWin();
            frm.Owner = this;
            frm.Show();
		}

        
		/// <summary>
		/// Splits a cell's text into name, chart number and sequence. An empty slot holds its time
		/// label, such as "10:30", which is five characters long, so the length test leaves every
		/// field empty for it. For "Name [A] (1234)\n7\n..." the name is the text before the space
		/// ahead of "[", which gives "Name". MyCno is the text between "(" and ")", "1234". MySeq
		/// is the second line, "7". MyNo is the passed tag.
		/// </summary>
		private void getPromiseData(string str, string num )
		{
            MyName = "";
            MyNo = "";
            MySeq = "";
            MyCno = "";

            if(str.Length>5)
            {
                string[] tmp = str.Split('\n');
                MyName = str.Substring(0,str.IndexOf("[") -1 );

                MyCno = str.Substring(str.IndexOf("(")+1);
                MyCno = MyCno.Substring(0,MyCno.IndexOf(")"));
                MyCno = MyCno.Replace(")","");
                MyNo = num;
                MySeq = tmp[1];

                Debug.Print(GridCol+"/"+GridRow+"/"+GridSize+"/"+MyName+"/"+MyNo+"/"+MySeq);
            }
        }

        /// <summary>
        /// On a right click, builds a fresh menu each time; its handlers use the slot and booking
        /// stored by grid_CellMouseDown.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            k = 1;
            if( e.Button.Equals(MouseButtons.Right) )
            {
                // 1. 마우스 오른쪽 버튼으로 고객 환자 보기 
                ContextMenu cm = new ContextMenu();

                MenuItem mitem1 = new MenuItem();
                MenuItem mitem2 = new MenuItem();
                MenuItem mitem3 = new MenuItem();
                MenuItem mitem4 = new MenuItem();

                mitem1.Text = "Cut";
                mitem2.Text = "Paste";
                mitem3.Text = rm.GetString("DeskMainTitle",ci) ;
                mitem4.Text = rm.GetString("RoomTile", ci);

                mitem1.Visible=false;
                mitem2.Visible=false;

                // Only one of Cut and Paste shows: Cut when no booking is held, Paste otherwise.
                if( _cp_no.Equals("") && _cp_seq.Equals(""))
                {
                    mitem1.Visible=true;
                }
                else
                {
                    mitem2.Visible=true;
                }

                cm.MenuItems.Add(mitem1);
                cm.MenuItems.Add(mitem2);
                cm.MenuItems.Add(mitem3);
                cm.MenuItems.Add(mitem4);

                // Holds the clicked booking; on a slot without one this copies empty values, so
                // the menu still shows Cut next time.
                mitem1.Click += delegate (object senders, EventArgs es) {
                    _cp_no = MyNo;
                    _cp_seq = MySeq;
                };

                // Moves the held booking to the clicked slot on the picker's date: room from
                // GridCol, slot from GridSize, time from GridRow. It then releases the hold and
                // redraws the grid.
                mitem2.Click += delegate (object senders, EventArgs ex) {
                    my.Open();
                    sql = "update promises set p_dr = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(GridCol) + "', p_size = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(GridSize) + "',  p_ymd = '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "', p_time = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(GridRow) + "' where p_mem = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(_cp_no) + "' and p_seq = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(_cp_seq) + "'";
                    my.ExecuteNonQuery(sql);
                    _cp_no = "";
                    _cp_seq = "";
                    my.Close();
                    loadPromise();
                };

                // Both of these items open another form for the clicked booking's member number;
                // it is empty when the slot has no booking.
                mitem3.Click += delegate (object senders, EventArgs ed) {
                    norvevik.Desk.Main frm = new norvevik.Desk.Main();
                    frm.mem_num = MyNo;
                    frm.Show();
                };

                mitem4.Click += delegate (object senders, EventArgs ej) {
                    norvevik.Room.rMain frm = new norvevik.Room.rMain();
                    frm.mem_num = MyNo;
                    frm.Show();
                };


                cm.Show(grid, new Point(e.X, e.Y));
            }

        }

        /// <summary>
        /// Saves column widths as "w, " pieces, e.g. "100, 80, " for two columns, plus a trailing
        /// ", ". The "Promise" key must match this.Name, which Promise_Load reads back.
        /// </summary>
        private void Promise_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 폭정보 저장
            string wid = "";
            for (int i = 0; i <= grid.ColumnCount; i++)
            {
                try
                {
                    wid = wid + grid.Columns[i].Width.ToString() + ", ";
                }
                catch { }
            }
            myini.iniWrite("GridWidth", "Promise", wid + ", ");
        }

        private void btnXls_Click(object sender, EventArgs e)
        {
            lib.SaveXls(true, saveFileDialog1, grid, null, this.Text);
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Setting Value also raises ValueChanged, which calls loadPromise as well.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Today;
            loadPromise();
        }

        /// <summary>
        /// Toggles the department list between full grid height and a 24-pixel strip. Collapsing it
        /// applies the checked departments.
        /// </summary>
        private void btnGwaView_Click(object sender, EventArgs e)
        {
            if (btnGwaView.Text == "▼")
            {
                btnGwaView.Text = "▲";
                listView1.BringToFront();
                btnGwaView.BringToFront();
                listView1.Height = grid.Height;
            }
            else
            {
                btnGwaView.Text = "▼";
                listView1.SendToBack();
                btnGwaView.BringToFront();
                listView1.Height = 24;

                // Saved as codes each followed by a comma, e.g. "3,5,"; loadRoom reads this to
                // filter rooms, and it must run before loadPromise so the bookings fill the new
                // columns.
                string str = "";
                for (i = 0; i < listView1.Items.Count; i++)
                {
                    if (listView1.Items[i].Checked == true)
                    {
                        str = str + listView1.Items[i].Tag.ToString() + ",";
                    }
                }
                myini.iniWrite("userinfo", "gwas", str);
                loadRoom();
                loadPromise();
            } 
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            
        }

        /// <summary>
        /// With a 1000 ms interval, the grid reloads after about 60 seconds in which no grid click
        /// resets k to 1.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            k++;
            if (k >= 60)
            {
                loadPromise();
                k = 1;
            }
        }

        private void Promise_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ClsPrint p = new ClsPrint(grid, this.Text);
            p.PrintForm();
        }

        private void grid_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        // CellMouseDown comes before the grid's MouseClick that opens the menu.
        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Unlike the double-click handler, this does not open a window; it only records the
            // cell for the context menu's handlers.
            k = 1;
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            if (grid.Rows[e.RowIndex].HeaderCell.Value == null) return;


            GridCol = grid.Columns[e.ColumnIndex].ToolTipText;
            GridRow = grid.Rows[e.RowIndex].HeaderCell.Value.ToString();
            GridSize = grid.Columns[e.ColumnIndex].Tag.ToString();

            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {
                getPromiseData(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
            }
            else
            {
                MyName = "";
                MyNo = "";
                MySeq = "";
                MyCno = "";
            }
        }

        public Promise()
        {
		
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }

        private IContainer components = null;

        
        /// <summary>
        /// Reloads bookings whenever the date changes, including from btnToday.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            loadPromise();
        }

        /// <summary>
        /// The order matters: language first for captions, then the department list, then columns
        /// and rows from loadRoom, then bookings, and saved widths last once the columns exist.
        /// </summary>
        private void Promise_Load(object sender, System.EventArgs e)
        {
            ci = lib.getLang("");
            listView1.Columns[0].Text = rm.GetString("DeskMoneyGwa", ci);
            this.Text = rm.GetString("frmPromiseTitiel", ci); 

            ymd = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            gwa = myini.iniRead("userinfo", "gwa");

            my.Open();
            // c_gu '21' rows that are switched on supply the department codes shown in the list.
            sql = "select c_num, c_name from code where c_gu = '21' and c_yn = 'on' order by c_sort";
            listView1.Items.Clear();
            string tmpgwa = myini.iniRead("userinfo", "gwas");
            foreach (DataRow dr in my.FillData(sql).Tables[0].Rows)
            {
                ListViewItem aa = new ListViewItem();
                aa.Text = dr["c_name"].ToString();
                aa.Tag = dr["c_num"].ToString();
                // An item is checked when its code appears as a whole entry in the saved list.
                if (("," + tmpgwa).IndexOf("," + aa.Tag.ToString() + ",") >= 0)
                {
                    aa.Checked = true;
                }
                // Inserting at index 0 puts the list in reverse c_sort order.
                listView1.Items.Insert(0, aa);
            }
            my.Close();

            loadRoom();
            btnReLoad_Click(null, null);
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            //  폭정보가 있다면 적용한다.
            string GridWidth = myini.iniRead("GridWidth", this.Name);
            // For a saved "100, 80, , " the split gives "100", "80" and empty pieces; each piece
            // is stripped of commas and spaces and parsed, and pieces that fail to parse, or that
            // have no matching column, are skipped by the catch.
            if (GridWidth.Length > 3)
            {
                string[] words = Regex.Split(GridWidth, ", ");

                for (int i1 = 0; i1 <= words.Length; i1++)
                {
                    try
                    {
                        grid.Columns[i1].Width = int.Parse(words[i1].Replace(",", "").Replace(" ", ""));
                    }
                    catch { }
                }
            }

            // Header clicks don't reorder rows, so rows stay in time order.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }



        /// <summary>
        /// Rebuilds every column and row, which leaves all cells empty until loadPromise runs.
        /// </summary>
        public void loadRoom()
        {
            my.Open();
            string _stime = "10:00";
            string _etime = "20:00";
            string _term = "30";

            sql = "select * from config";
            // If config has several rows, the last one wins; with none, the defaults above apply.
            foreach (DataRow dr in my.FillData(sql).Tables[0].Rows)
            {
                _stime = dr["promise_stime"].ToString();
                _etime = dr["promise_etime"].ToString();
                _term = dr["promise_term"].ToString();
            }

            string sWhere = "";
            string chkgwa = myini.iniRead("userinfo", "gwas");
            // For a saved "3,5," this gives " and r_gwa in('3','5','')", and the next line turns
            // the empty '' into '0'.
            if (chkgwa != "") sWhere = " and r_gwa in('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(chkgwa).Replace(",", "','") + "')";
            sWhere = sWhere.Replace("''", "'0'");
            if (sWhere == " and r_gwa in('0')") sWhere = "";

            sql = "select * from room where r_yn = 'on' " + sWhere + " order by r_sort";

            i = 0;
            j = 0;
            // Clearing columns first drops those of rooms that are now filtered out.
            grid.ColumnCount = 0;
            foreach (DataRow dr in my.FillData(sql).Tables[0].Rows)
            {
                int _rsize = int.Parse(dr["r_size"].ToString());
                string _roomname = dr["r_name"].ToString();
                string _roomno = dr["r_num"].ToString();

                // A room with r_size 3 named "R" gives columns "R(1)" to "R(3)", tagged 1 to 3,
                // and each has the room number as its tooltip.
                for (i = 0; i < _rsize; i++)
                {
                    grid.ColumnCount++;
                    grid.Columns[j].Name = _roomname + "(" + (i + 1).ToString() + ")";
                    grid.Columns[j].Tag = i + 1;
                    grid.Columns[j].ToolTipText = _roomno;
                    j++;
                }
            }

            // Only the time of day matters here, because labels are formatted as HH:mm.
            DateTime fromDate = DateTime.Parse(_stime + ":00");
            DateTime toDate = DateTime.Parse(_etime + ":00");

            // Starting from one row and adding one per label leaves the final row unlabeled. For
            // 10:00 to 11:00 in 30-minute steps the labels are 10:00, 10:30 and 11:00, and
            // RowCount ends at 4. promise_term must be a positive number of minutes, because each
            // pass adds it to fromDate.
            grid.RowCount = 1;
            j = 0;
            while (fromDate <= toDate)
            {
                grid.RowCount++;
                grid.Rows[j++].HeaderCell.Value = string.Format("{0:HH:mm}", fromDate);
                fromDate = fromDate.AddMinutes(int.Parse(_term));
            }
            grid.RowHeadersWidth = 80;

            my.Close();
        }

        /// <summary>
        /// Loads the picker date's bookings into one text block, then checks each labeled cell
        /// against every record.
        /// </summary>
        public void loadPromise()
        {
            ymd = dateTimePicker1.Value.ToString("yyyy-MM-dd");

            my.Open();
            sql = "select m_num, m_cnum, m_name, m_old, p_time, p_ymd, p_mem, p_term, p_dr, p_size, p_code, p_memo, p_check, p_color, p_seq, p_stat, p_gu,  if(p_manager='', (select u_name from user where user.u_no = b.m_manager), u_name) as u_name from promises as a " +
                   " left outer join member b on a.p_mem = b.m_num " +
                   " left outer join user c on a.p_manager = c.u_no " +
                   " where p_ymd = '" + ymd + "' order by p_time";
            String _data = "";

            i = 0;
            foreach (DataRow dr in my.FillData(sql).Tables[0].Rows)
            {
                // Bookings with no matching member have an empty m_num and are neither shown nor
                // counted in the total.
                if (dr["m_num"].ToString() != "")
                {
                    // Each booking becomes one '|'-separated record; any '|' inside a value is
                    // turned into '/', and the memo's line breaks into spaces, so records and
                    // field positions stay fixed. Positions: 0 p_time, 5 p_dr, 6 p_size,
                    // 11 p_color, 12 p_seq, 13 m_name, 14 m_cnum, 15 p_stat, 16 m_num, 17 p_gu.
                    _data = _data + dr["p_time"].ToString();
                    _data = _data + "|" + dr["p_ymd"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_mem"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["m_old"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_term"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_dr"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_size"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["u_name"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_code"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_memo"].ToString().Replace("|", "/").Replace("\r", "").Replace('\n', ' ');
                    _data = _data + "|" + dr["p_check"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_color"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_seq"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["m_name"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["m_cnum"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_stat"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["m_num"].ToString().Replace("|", "/");
                    _data = _data + "|" + dr["p_gu"].ToString().Replace("|", "/");
                    _data = _data + "\n";
                    i++;
                }
            }
            lblTotal.Text = "Total : " + i.ToString();
            // The trailing newline leaves an empty last element; its field 0 never equals a time
            // label, so the && stops before fields 5 and 6 are read.
            string[] myStr = _data.Split('\n');
            Color cl = Color.Blue;
            for (i = 0; i < grid.ColumnCount; i++)
            {
                for (j = 0; j < grid.RowCount - 1; j++)
                {
                    // Every cell is first reset to its time label, white, with no tooltip, so
                    // slots whose bookings have gone show as free.
                    grid.Rows[j].Cells[i].Value = grid.Rows[j].HeaderCell.Value;
                    grid.Rows[j].Cells[i].Style.BackColor = Color.White;
                    grid.Rows[j].Cells[i].ToolTipText = "";
                    // A local k, so the timer's idle count in the field k is left alone.
                    for (int k = 0; k < myStr.Length; k++)
                    {
                        string[] _str = myStr[k].Split('|');
                        // A record matches when its time equals the row label, its p_dr equals the
                        // room number and its p_size equals the slot number; with several matches
                        // the last one in p_time order wins.
                        if (_str[0].Equals(grid.Rows[j].HeaderCell.Value.ToString()) && _str[5].Equals(grid.Columns[i].ToolTipText) && _str[6].Equals(grid.Columns[i].Tag.ToString()))
                        {
                            // The cell shows "name [p_gu] (m_cnum)" and then p_seq, p_code, p_memo
                            // and u_name on separate lines, which is the layout getPromiseData
                            // parses.
                            grid.Rows[j].Cells[i].Value = _str[13] + " [" + _str[17] + "] (" + _str[14] + ")\n" + _str[12] + "\n" + _str[8] + "\n" + _str[9] + "\n" + _str[7];
                            grid.Rows[j].Cells[i].Tag = _str[16];
                            // The colour comes from p_stat: 0, 1 and 2 each get their own colour,
                            // and any other value gets MistyRose.
                            switch (_str[15])
                            {
                                case "0":
                                    cl = Color.LightCyan;
                                    break;
                                case "1":
                                    cl = Color.LightYellow;
                                    break;
                                case "2":
                                    cl = Color.BlanchedAlmond;
                                    break;
                                default:
                                    cl = Color.MistyRose;
                                    break;
                            }
                            grid.Rows[j].Cells[i].Style.BackColor = cl;
                            // A stored p_color replaces the status colour unless it is empty or
                            // "#ffffff".
                            if(_str[11] != "")
                            {
                                if (_str[11] != "#ffffff") grid.Rows[j].Cells[i].Style.BackColor = ColorTranslator.FromHtml(_str[11]);
                            }
                            // The tooltip shows the whole raw record.
                            grid.Rows[j].Cells[i].ToolTipText = myStr[k];
                        }
                    }
                }
            }
            // Mono does not resize rows when cell values change, so fit them to the new text.
            grid.AutoResizeRows();
            my.Close();
        }

        private void btnReLoad_Click(object sender, EventArgs e)
        {
            loadPromise();
        }

        /// <summary>
        /// Frees the timer and the other components in the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the controls and wires their events: the grid is read-only with single-cell
        /// selection, and the timer starts enabled with a 1000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Promise));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.grid = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnToday = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnGwaView = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnXls = new System.Windows.Forms.Button();
            this.btnReLoad = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(5, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(105, 21);
            this.dateTimePicker1.TabIndex = 40;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Location = new System.Drawing.Point(2, 29);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowHeadersWidth = 30;
            this.grid.RowTemplate.Height = 23;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.Size = new System.Drawing.Size(592, 513);
            this.grid.TabIndex = 41;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick_1);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(116, 3);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(75, 23);
            this.btnToday.TabIndex = 64;
            this.btnToday.Text = "ToDay";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(424, 9);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(45, 12);
            this.lblTotal.TabIndex = 65;
            this.lblTotal.Text = "Total : ";
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(359, 3);
            this.listView1.Name = "listView1";
            this.listView1.Scrollable = false;
            this.listView1.Size = new System.Drawing.Size(235, 24);
            this.listView1.TabIndex = 66;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "진료과";
            this.columnHeader1.Width = 161;
            // 
            // btnGwaView
            // 
            this.btnGwaView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGwaView.Location = new System.Drawing.Point(568, 4);
            this.btnGwaView.Name = "btnGwaView";
            this.btnGwaView.Size = new System.Drawing.Size(25, 22);
            this.btnGwaView.TabIndex = 67;
            this.btnGwaView.Text = "▼";
            this.btnGwaView.UseVisualStyleBackColor = true;
            this.btnGwaView.Click += new System.EventHandler(this.btnGwaView_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = global::norvevik.Properties.Resources.print;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrint.Location = new System.Drawing.Point(259, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(25, 23);
            this.btnPrint.TabIndex = 63;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnXls
            // 
            this.btnXls.Image = global::norvevik.Properties.Resources.xls;
            this.btnXls.Location = new System.Drawing.Point(228, 2);
            this.btnXls.Name = "btnXls";
            this.btnXls.Size = new System.Drawing.Size(25, 23);
            this.btnXls.TabIndex = 62;
            this.btnXls.UseVisualStyleBackColor = true;
            this.btnXls.Click += new System.EventHandler(this.btnXls_Click);
            // 
            // btnReLoad
            // 
            this.btnReLoad.Image = global::norvevik.Properties.Resources.Refresh;
            this.btnReLoad.Location = new System.Drawing.Point(197, 3);
            this.btnReLoad.Name = "btnReLoad";
            this.btnReLoad.Size = new System.Drawing.Size(25, 23);
            this.btnReLoad.TabIndex = 39;
            this.btnReLoad.UseVisualStyleBackColor = true;
            this.btnReLoad.Click += new System.EventHandler(this.btnReLoad_Click);
            // 
            // Promise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 546);
            this.Controls.Add(this.btnGwaView);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnToday);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnXls);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnReLoad);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Promise";
            this.Text = "예약현황";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Promise_FormClosed);
            this.Load += new System.EventHandler(this.Promise_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Promise_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
