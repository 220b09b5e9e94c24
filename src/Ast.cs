/*
 * Shows one day's bookings from the aesthetic table as a grid of time slots (rows) by staff user
 * (columns), and lets the user open, move, export and print them. Ast_Load builds the grid's shape
 * from the config table and the active users, then loadAst fills the cells for the picker's date.
 * The picker, the reload button, a paste and the timer all run loadAst again. Cell clicks store
 * the clicked column, slot and booking in the public Grid* and My* fields, and the context menu
 * and the double-click window then use them. Ast_Load closes its connection before calling
 * loadAst, which opens its own.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

namespace norvevik
{
    public partial class Ast : Form
    {
        Lib lib = new Lib();
        ini myini = new ini();
        /// <summary>
        /// One connection object is shared by Ast_Load, loadAst and the paste action; each opens it
        /// on entry and closes it when done.
        /// </summary>
        mysql my = new mysql();
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("norvevik.Lang.Resource", System.Reflection.Assembly.Load("norvevik"));
        private System.Globalization.CultureInfo ci;
        string sql;
        /// <summary>
        /// _cp_no and _cp_seq hold the member number and sequence of a booking picked with Cut.
        /// When both are empty nothing is held, and that decides whether the menu offers Cut or
        /// Paste.
        /// </summary>
        public string _cp_no = "";
        public string _cp_seq = "";
        string ymd;
        /// <summary>
        /// These fields are reused as loop counters by Ast_Load and loadAst; the mouse handlers set
        /// k to 1 before their own work.
        /// </summary>
        int i, j, k;
        /// <summary>
        /// GridCol is the user number from the column tooltip, GridRow the slot label such as
        /// 10:30, and GridSize the column's Tag, which is its position. Together they describe the
        /// last clicked cell, and the paste action writes them into the moved booking.
        /// </summary>
        public string GridCol;
        public string GridRow;
        public string GridSize;
        /// <summary>
        /// They describe the booking in the last clicked cell, or are all empty when that cell has
        /// no Tag.
        /// </summary>
        public string MyName, MyNo, MySeq;

        /// <summary>
        /// Escapes a value for use inside the single quotes of the SQL strings built below; null
        /// becomes an empty string.
        /// </summary>
        private static string Esc(string s)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(s ?? "");
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            loadAst();
        }

        private void Ast_Load(object sender, EventArgs e)
        {
            // Culture for resource lookups; the context menu labels use it as well.
            ci = lib.getLang("");
            this.Text = rm.GetString("RoomFrm9SkinCare", ci);

            ymd = dateTimePicker1.Value.ToString("yyyy-MM-dd");

            my.Open();

            //기본설정 불러오기
            string Astimestart = "10:00";
            string Astimeend = "20:00";
            string Astterm = "30";
            // The defaults above apply when config has no rows; with several rows, the last one
            // read wins.
            sql = "select * from config";
            foreach (DataRow tmp in my.FillData(sql).Tables[0].Rows)
            {
                Astimestart = tmp["aesthetic_stime"].ToString();
                Astimeend = tmp["aesthetic_etime"].ToString();
                Astterm = tmp["aesthetic_term"].ToString();
            }

            //컬럼갯수 u_set1 = on, u_yn = on , u_sort 표시순서
            sql = "select * from user where u_yn = 'on' and u_set1 = 'on' order by u_sort";
            // Adds one column per active user in u_sort order. Name shows u_name, ToolTipText
            // keeps u_no (bookings are matched on it through a_manager), and Tag keeps the column
            // index.
            i = 0; j = 0;
            grid.ColumnCount = 0;
            string u_name, u_num;
            foreach (DataRow dn in my.FillData(sql).Tables[0].Rows)
            {
                u_name = dn["u_name"].ToString();
                u_num = dn["u_no"].ToString();
                grid.ColumnCount++;
                grid.Columns[j].Name = u_name;
                grid.Columns[j].Tag = j;
                grid.Columns[j].ToolTipText = u_num;
                j++;
            }

            //Row 시간이 n분단위
            DateTime a, b;
            // Rows run from start to end inclusive, one every term minutes. With 10:00, 20:00 and
            // 30 that gives 21 labelled slots, and because RowCount starts at 1 the grid ends with
            // 22 rows, the last one without a label.
            a = DateTime.Parse(Astimestart + ":00");
            b = DateTime.Parse(Astimeend + ":00");
            grid.RowCount = 1;
            j = 0;
            while (a <= b)
            {
                grid.RowCount++;
                grid.Rows[j++].HeaderCell.Value = string.Format("{0:HH:mm}", a);
                a = a.AddMinutes(Int32.Parse(Astterm));
            }

            grid.RowHeadersWidth = 80;
            my.Close();

            // Fills the cells for the current date.
            btnReLoad_Click(null, null);

            //Riempimento Grid
            //Impostare AutoRowSize
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Larghezze griglia
            string w = myini.iniRead("GridWidth", "Ast");
            // The saved string looks like "100, 120, , " (see Ast_FormClosed). Splitting on ", "
            // gives 100, 120 and two empty pieces. Any piece that fails to parse, or that has no
            // matching column, is dropped by the empty catch.
            if (w.Length > 3)
            {
                string[] gw = Regex.Split(w, ", ");
                for (int k = 0; k <= gw.Length; k++)
                {
                    try
                    {
                        grid.Columns[k].Width = Int32.Parse(gw[k].Replace(",", "").Replace(" ", ""));
                    }
                    catch { }
                }
            }

            //Auto sorting Disable
            foreach (DataGridViewColumn cx in grid.Columns)
            {
                // This runs after all columns exist, so every generated column is covered; sorting
                // a column would reorder the time rows.
                cx.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        //Seleziona data e orario prenotazione e apri finestra gestione
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            k = 1;
            //Prima casella "Colonna/Semaforo" Escludere il click
            if (e.ColumnIndex < 0) return;
            // Prima riga Tag colonna Escludere il click
            if (e.RowIndex < 0) return;
            // The unlabelled bottom row is not a slot.
            if (grid.Rows[e.RowIndex].HeaderCell.Value == null) return;

            //Ottieni il valore del tag della colonna selezionata e il valore del tag della cella selezionata
            //Quindi ottieni il valore.
            GridCol = grid.Columns[e.ColumnIndex].ToolTipText;
            GridRow = grid.Rows[e.RowIndex].HeaderCell.Value.ToString();
            GridSize = grid.Columns[e.ColumnIndex].Tag.ToString();
            //Value = member dati
            string MyValue = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            //Se Tag della cella è NULL, non ha membri salvati salvati al suo interno.
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {
                // loadAst sets a cell's Tag to the booking's member number (a_mem); the cell text
                // is parsed here for the name and the sequence.
                getAstData(MyValue, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
            }
            else
            {
                MyName = "";
                MyNo = "";
                MySeq = "";
            }
            // Apri la finestra di gestione
            AstWin afrm = new AstWin();
            // The clicked cell's details are stored in the public fields before this modeless
            // window, owned by this form, is shown.
            afrm.Owner = this;
            afrm.Show();
        }

        /// <summary>
        /// Parses a cell value that loadAst builds as four lines: name(card number), items, memo,
        /// sequence. For "Name(12)\nFacial\nnote\n7", MyName becomes "Name" and MySeq "7". MyNo
        /// ends up as num, the cell's Tag, rather than the number in parentheses. A value of five
        /// characters or fewer leaves all three empty.
        /// </summary>
        private void getAstData(string str, string num)
        {
            MyName = "";
            MyNo = "";
            MySeq = "";

            if (str.Length > 5)
            {
                string[] a = str.Split('\n');
                MyName = str.Substring(0, str.IndexOf("("));
                MyNo = str.Substring(str.IndexOf("(") + 1);
                MyNo = MyNo.Substring(0, MyNo.IndexOf(")"));
                MyNo = MyNo.Replace(")", "");
                MyNo = num;
                // Index 3 holds the sequence only because loadAst flattens line breaks out of the
                // memo.
                MySeq = a[3];
                Debug.Print(GridCol + "/" + GridRow + "/" + GridSize + "/" + MyName + "/" + MyNo + "/" + MySeq);
            }
        }

        //Seleziona il membro casuale prenotato senza aprire il popup della finestra
        // CellMouseDown comes before the grid's MouseClick that opens the menu.
        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Stores the pressed cell so that the menu actions that follow act on it;
            // right-clicking another cell therefore retargets Cut, Paste and the two window items.
            k = 1;
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            if (grid.Rows[e.RowIndex].HeaderCell.Value == null) return;
            GridCol = grid.Columns[e.ColumnIndex].ToolTipText;
            GridRow = grid.Rows[e.RowIndex].HeaderCell.Value.ToString();
            GridSize = grid.Columns[e.ColumnIndex].Tag.ToString();

            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {
                getAstData(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(),grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
            }
            else
            {
                MyName = "";
                MyNo = "";
                MySeq = "";
            }
        }

        //Caricamento prenotazioni giornaliere
        public void loadAst()
        {
            // Reads every booking for the selected date, turns each into one '|'-separated line,
            // then places each line in the cell whose row label and column user number match it.
            ymd = dateTimePicker1.Value.ToString("yyyy-MM-dd");

            my.Open();
            sql = " select a_time, a_manager, a_mem, a_seq, a_check, a_memo, a_color, a_term, concat(m_name,' ',m_name2) m_name, c_name, m_cnum  " +
                " from aesthetic as a " +
                " left outer join member b on a.a_mem = b.m_num  " +
                " left outer join user c on a.a_manager = c.u_no  " +
                " left outer join code d on a.a_code = d.c_num " +
                " where a_ymd = '" + Esc(ymd) +"'";
            sql += " order by a_time";
            Debug.Print(sql);
            string tmp = "", code = "", itemval = "";
            // Field order on each line: 0 a_time, 1 a_manager, 2 a_mem, 3 a_seq, 4 a_check, 5
            // a_memo, 6 a_color, 7 a_term, 8 m_name, 9 c_name plus extra item names, 10 m_cnum.
            // The indexes in the placement loop below depend on this order.
            foreach (DataRow dr in my.FillData(sql).Tables[0].Rows)
            {
                //Array
                tmp += dr["a_time"].ToString(); 
                tmp += "|" + dr["a_manager"].ToString();
                tmp += "|" + dr["a_mem"].ToString(); 
                tmp += "|" + dr["a_seq"].ToString();
                tmp += "|" + dr["a_check"].ToString(); 
                // The memo's line breaks and '|' would split the record, so they are flattened.
                tmp += "|" + dr["a_memo"].ToString().Replace("\r", "").Replace('\n', ' ').Replace('|', '/');
                tmp += "|" + dr["a_color"].ToString(); 
                tmp += "|" + dr["a_term"].ToString(); 
                tmp += "|" + dr["m_name"].ToString(); 
                //Query Result Value ---------------
                itemval = "";
                sql = " select al_codes from aesthetic_list where al_mem = '" + Esc(dr["a_mem"].ToString()) + "' and al_seq = '" + Esc(dr["a_seq"].ToString()) + "'";
                if (my.MyExecuteScalar(sql) != null)
                {
                    code = my.MyExecuteScalar(sql).ToString();
                    // al_codes holds a comma list of codes, so "3,5" becomes '3','5' for the IN
                    // clause. Each name found is appended after a slash, so Facial with Peel and
                    // Mask gives Facial/Peel/Mask.
                    code = "'" + Esc(code).Replace(",", "','") + "'";
                    sql = "select c_name from code where c_num in(" + code + ")";
                    itemval = "";
                    foreach (DataRow y in my.FillData(sql).Tables[0].Rows)
                    {
                        itemval += "/" + y[0].ToString();
                    }
                }
                tmp += "|" + dr["c_name"].ToString() + itemval ;
                //Fix Query Result Value ----------
                tmp += "|" + dr["m_cnum"].ToString(); 
                tmp += "\n";
            }

            // The trailing newline leaves an empty last piece. It never equals a row label, so the
            // && stops before index 1 is read.
            string[] tmpArr = tmp.Split('\n');
            Color tmpcolor = Color.Blue;

            for (i = 0; i < grid.ColumnCount; i++)
            {
                // RowCount - 1 skips the unlabelled last row made in Ast_Load.
                for (j = 0; j < grid.RowCount - 1; j++)
                {
                    // Every cell is reset to its time label, white and no tooltip first, so a
                    // slot whose booking was moved away shows empty after a refresh.
                    grid.Rows[j].Cells[i].Value = grid.Rows[j].HeaderCell.Value;
                    grid.Rows[j].Cells[i].Style.BackColor = Color.White;
                    grid.Rows[j].Cells[i].ToolTipText = "";

                    for (k = 0; k < tmpArr.Length; k++)
                    {
                        string[] tmpArr2 = tmpArr[k].Split('|');
                        // Matching is exact text equality: a_time must be stored in the same HH:mm
                        // form as the row labels, and a_manager must equal the column's u_no.
                        if (tmpArr2[0].Equals(grid.Rows[j].HeaderCell.Value.ToString()) &&
                            tmpArr2[1].Equals(grid.Columns[i].ToolTipText))
                        {
                            // The cell text is name(card number), items, memo and sequence, one
                            // per line; getAstData reads it back in that order.
                            grid.Rows[j].Cells[i].Value = tmpArr2[8] + "(" + tmpArr2[10] + ")\n"
                                + tmpArr2[9] + "\n" + tmpArr2[5] + "\n" + tmpArr2[3];
                            grid.Rows[j].Cells[i].Tag = tmpArr2[2];


                            // a_check "on" gives light cyan; any other value, empty included,
                            // gives misty rose.
                            switch (tmpArr2[4])
                            {
                                case "on": tmpcolor = Color.LightCyan; break;
                                default: tmpcolor = Color.MistyRose; break;
                            }
                            grid.Rows[j].Cells[i].Style.BackColor = tmpcolor;
                            // The full record line is kept as the tooltip.
                            grid.Rows[j].Cells[i].ToolTipText = tmpArr[k];
                        }
                    }
                }
            }
            // Mono does not resize rows when cell values change, so fit them to the new text.
            grid.AutoResizeRows();

            my.Close();
        }

        public Ast()
        {
            InitializeComponent();
        }

        //버튼 클릭으로 불러오기.
        private void btnReLoad_Click(object sender, EventArgs e)
        {
            loadAst();
        }

        //Aspetto quando si fa clic con il tasto destro del mouse sull'area della griglia
        private void grid_MouseClick(object sender, MouseEventArgs e)   
        {
            k = 1;
            if (e.Button.Equals(MouseButtons.Right))
            {
                ContextMenu menu = new ContextMenu();
                MenuItem menuItem1 = new MenuItem();
                MenuItem menuItem2 = new MenuItem();
                MenuItem menuItem3 = new MenuItem();
                MenuItem menuItem4 = new MenuItem();
                menuItem1.Text = "Cut";
                menuItem2.Text = "Paste";
                menuItem3.Text = rm.GetString("DeskMainTitle", ci);
                menuItem4.Text = rm.GetString("RoomTile", ci);
                menuItem1.Visible = false;
                menuItem2.Visible = false;
                // Only one of Cut and Paste is visible: Cut while nothing is held, Paste once a
                // booking has been cut. Cutting an empty cell stores empty values, so Cut stays on
                // offer.
                if (_cp_no.Equals("") && _cp_seq.Equals("")) { menuItem1.Visible = true; }
                else { menuItem2.Visible = true; }

                menu.MenuItems.Add(menuItem1);
                menu.MenuItems.Add(menuItem2);
                menu.MenuItems.Add(menuItem3);  //Gestione registrazione
                menu.MenuItems.Add(menuItem4);  //Stanza di gestione
                menuItem1.Click += delegate (object senders, EventArgs es)
                {
                    //Cut
                    _cp_no = MyNo;
                    _cp_seq = MySeq;
                };
                menuItem2.Click += delegate (object senders, EventArgs ex)
                {
                    // paste
                    //aesthetic per passare dall'altro membro
                    my.Open();
                    // Moves the held booking, found by a_mem and a_seq, to the last clicked
                    // column's user, its slot and the picker's date, and writes GridSize into
                    // a_term. The hold is then cleared and the grid reloaded.
                    sql = "update aesthetic set " +
                        "a_manager = '" + Esc(GridCol) + "', " +
                        "a_term = '" + Esc(GridSize) + "',  " +
                        "a_ymd = '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' , " +
                        "a_time = '" + Esc(GridRow) + "' " +
                        "where a_mem = '" + Esc(_cp_no) + "' " +
                        "and a_seq = '" + Esc(_cp_seq) + "'";
                    my.ExecuteNonQuery(sql);
                    _cp_no = ""; _cp_seq = "";
                    my.Close();
                    loadAst();
                };
                menuItem3.Click += delegate (object senders, EventArgs ed)
                {
                    // Both windows get MyNo, the member number from the clicked cell's Tag, or an
                    // empty string for an empty cell.
                    Desk.Main c = new Desk.Main();
                    //membro
                    c.mem_num = MyNo;
                    c.Show();
                };
                menuItem4.Click += delegate (object senders, EventArgs ej)
                {
                    Room.rMain c = new Room.rMain();
                    c.mem_num= MyNo;
                    c.Show();
                };
                menu.Show(grid, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void btnXls_Click(object sender, EventArgs e)
        {
            // Exports the grid as shown, passing the window title along.
            lib.SaveXls(true, saveFileDialog1, grid, null, this.Text);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passes the grid and the window title to ClsPrint.
            ClsPrint cp = new ClsPrint(this.grid, this.Text);
            cp.PrintForm();
        }

        //Ogni 60 secondi esegue loadAst ()
        double seconds = 1;
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 1000 ms, so the count reaches 61 on the 60th tick, reloads and
            // restarts at 1, about one reload a minute.
            seconds++;
            if (seconds > 60)
            {
                seconds = 1;
                loadAst();
            }
        }

        private void Ast_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Salva larghezze griglia su file

            string x = "";
            // Writes each width followed by ", ", then one more ", " at the end, so columns of 100
            // and 120 give "100, 120, , ", the form Ast_Load splits. Index ColumnCount has no
            // column, and the catch passes over it.
            for (int k = 0; k <= grid.ColumnCount; k++)
            {
                try
                {
                    x += grid.Columns[k].Width.ToString() + ", ";
                }
                catch { }

            }
            myini.iniWrite("GridWidth", "Ast", x + ", ");


        }
    }
}
