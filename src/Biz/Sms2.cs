/*
 * Builds a list of members from the database, gives each one a personal message, and posts the
 * checked rows one at a time to an SMS web service. Load reads the service host, credentials,
 * clinic number and optional prefix from the config table, then asks the service for account
 * figures. Search runs one of six queries chosen by the open tab, fills listViewAll and applies
 * the message template at once. Send walks the checked rows. Every query returns its columns in a
 * fixed order, so the template step and the sender read name, mobile, time and message by
 * position.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace norvevik.Biz
{
	public class Sms2 : Form
	{
		private TextBox txt_tel;

		private Label label24;

		private Button btnApply;

		private Button btnSend;

		private TextBox txtCon1;

		private Button btnSearch;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private Label lblSex;

		private ComboBox tSex;

		private CheckBox checkBox1;

		private DateTimePicker tEYmd;

		private Label label1;

		private DateTimePicker tSYmd;

		private Label lblAuth;

		private ComboBox tAuth;

		private Label lblIn;

		private ComboBox tIn;

		private ComboBox tJob;

		private Label lblJob;

		private ComboBox tManager;

		private Label lblManager;

		private Label label26;

		private Label label88;

		private TextBox txtAge2;

		private TextBox txtAge1;

		private TabPage tabPage2;

		private Label label2;

		private DateTimePicker PromiseYmd;

		private TabPage tabPage3;

		private Label label5;

		private DateTimePicker birthYmd;

		private TabPage tabPage4;

		private ListView listView1;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader11;

		private CheckBox chkDis;

		private DateTimePicker disEymd;

		private Label label7;

		private DateTimePicker disSymd;

		private TabPage tabPage5;

		private ListView listView2;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader12;

		private CheckBox chkDrg;

		private DateTimePicker drgEymd;

		private Label label8;

		private DateTimePicker drgSymd;

		private TabPage tabPage6;

		private ListView listView3;

		private ColumnHeader columnHeader9;

		private ColumnHeader columnHeader13;

		private CheckBox chkTk;

		private DateTimePicker tkEymd;

		private Label label10;

		private DateTimePicker tkSymd;

		private Label lblListItemCount;

		private ListView listViewAll;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		private CheckBox checkBox2;

		private TextBox txtAuth;

		private Label label3;

		private TextBox txtMoney;

		private Label label4;

		private ListBox listBox1;

		/// <summary>
		/// Last query built by the search. It is kept between clicks, so it is empty only before
		/// the first search.
		/// </summary>
		private string sql = "";

		private string smsserver = "";

		private string smsmsg = "";

		private string contents = "";

		private string smsid = "";

		private string smspw = "";

		private string smsacc = "";

		/// <summary>
		/// Prefix put before every sent message when it is not empty; otherwise smsSend uses a
		/// fixed bracketed prefix.
		/// </summary>
		private string smsheader = "";

		private mysql my = new mysql();

		private Lib lib = new Lib();

		/// <summary>
		/// Filter fragment added to the search SQL and reset at each search. Tab 0 builds it from
		/// several " and ..." clauses; tabs 3 to 5 build it from a date range alone.
		/// </summary>
		private string where = "";

		private IContainer components = null;

		public Sms2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds every row's message from the template in txtCon1, whether or not the row is
		/// checked. Search calls this right after loading, so a later edit to the template reaches
		/// listed rows only after another Apply click.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			contents = txtCon1.Text;
			for (int i = 0; i < listViewAll.Items.Count; i++)
			{
				// Column 2 fills {Name} and column 6 (p_time on the reservation tab) fills {Time}.
				// One other placeholder takes the clinic number from txt_tel and another is removed.
				// The result goes into column 4, which smsSend reads.
				listViewAll.Items[i].SubItems[4].Text = txtCon1.Text.Replace("{Name}", listViewAll.Items[i].SubItems[2].Text).Replace("{전화번호}", txt_tel.Text).Replace("{병원}", "").Replace("{Time}", listViewAll.Items[i].SubItems[6].Text);
			}
		}

		/// <summary>
		/// Picks a query by the selected tab index (0 to 5), runs it into listViewAll and applies
		/// the template. Each query selects seven columns in the same order: empty, chart number,
		/// name, mobile, empty message slot, empty, and time, which only the reservation tab fills.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			where = "";
			if (tabControl1.SelectedIndex == 0)
			{
				// An empty SelectedValue means no filter for that field; a chosen value adds one "
				// and column = value" clause.
				if (!tSex.SelectedValue.Equals(""))
				{
					where = where + " and m_sex = '" + tSex.SelectedValue?.ToString() + "'";
				}
				if (!tManager.SelectedValue.Equals(""))
				{
					where = where + " and m_manager = '" + tManager.SelectedValue?.ToString() + "'";
				}
				if (!tJob.SelectedValue.Equals(""))
				{
					where = where + " and m_job = '" + tJob.SelectedValue?.ToString() + "'";
				}
				if (!tIn.SelectedValue.Equals(""))
				{
					where = where + " and m_in = '" + tIn.SelectedValue?.ToString() + "'";
				}
				if (!tAuth.SelectedValue.Equals(""))
				{
					where = where + " and m_auth = '" + tAuth.SelectedValue?.ToString() + "'";
				}
				if (checkBox1.Checked)
				{
					where = where + " and m_ymd between '" + tSYmd.Value.ToString("yyyy-MM-dd") + "' and '" + tEYmd.Value.ToString("yyyy-MM-dd") + "'";
				}
				// Both year boxes must be filled. The first four characters of m_marry are
				// compared as text, so 1980 and 1990 keep rows whose value starts with 1980
				// through 1990.
				if (!txtAge1.Text.Equals("") && !txtAge2.Text.Equals(""))
				{
					where = where + " and left(m_marry,4) between '" + MySqlHelper.EscapeString(txtAge1.Text) + "' and '" + MySqlHelper.EscapeString(txtAge2.Text) + "'";
				}
				sql = "select '', m_cnum, m_name, m_cel, '', '', '' from member where m_cel <> '' " + where + " order by m_ymd desc";
			}
			if (tabControl1.SelectedIndex == 1)
			{
				// Joins members to their reservations on the chosen date; p_time lands in the last
				// column and fills {Time}.
				sql = "select '', m_cnum, m_name, m_cel, '', '', p_time from member, promises where m_num = p_mem and m_cel <> '' and p_ymd = '" + PromiseYmd.Value.ToString("yyyy-MM-dd") + "'";
			}
			if (tabControl1.SelectedIndex == 2)
			{
				// Matches month and day only. A stored value ending "03-07" or "03.07" becomes
				// "0307" once spaces, dashes and dots are removed, and equals the picker's MMdd
				// for March 7.
				sql = "select '', m_cnum, m_name, m_cel, '', '', '' from member where  m_cel <> '' and replace(replace(replace(right(m_marry,5),' ',''),'-',''),'.','') = '" + birthYmd.Value.ToString("MMdd") + "' and m_cel <> '' order by m_ymd desc";
			}
			if (tabControl1.SelectedIndex == 3)
			{
				// The date filter is added only when its box is checked; the pickers on this tab
				// stay enabled either way.
				if (chkDis.Checked)
				{
					where = "and ymd between '" + disSymd.Value.ToString("yyyy-MM-dd") + "' and '" + disEymd.Value.ToString("yyyy-MM-dd") + "'";
				}
				string ids = "";
				// Collects the codes of checked items as a quoted list that ends with a trailing
				// comma.
				for (int j = 0; j < listView1.Items.Count; j++)
				{
					if (listView1.Items[j].Checked)
					{
						ids = ids + "'" + listView1.Items[j].Text + "',";
					}
				}
				if (ids != "")
				{
					// The closing '-1' absorbs the trailing comma: codes 3 and 5 give in
					// ('3','5','-1'). With nothing checked, no code filter is added.
					ids = " and dise_idx in (" + ids + "'-1')";
				}
				sql = "select '', m_cnum, m_name, m_cel, '', '', '' from member where  m_cel <> '' and  m_num in (select a.mem from drug_idx a, dise_list b where a.idx = b.seq " + where + ids + " group by a.mem);";
			}
			if (tabControl1.SelectedIndex == 4)
			{
				if (chkDrg.Checked)
				{
					where = "and a.ymd between '" + drgSymd.Value.ToString("yyyy-MM-dd") + "' and '" + drgEymd.Value.ToString("yyyy-MM-dd") + "'";
				}
				string ids = "";
				for (int k = 0; k < listView2.Items.Count; k++)
				{
					if (listView2.Items[k].Checked)
					{
						ids = ids + "'" + listView2.Items[k].Text + "',";
					}
				}
				if (ids != "")
				{
					ids = " and drug_idx in (" + ids + "'-1')";
				}
				sql = "select '', m_cnum, m_name, m_cel, '', '', '' from member where  m_cel <> '' and m_num in (select a.mem from drug_idx a, drug_list b where a.idx = b.seq " + where + ids + " group by a.mem);";
				Debug.Print(sql);
			}
			if (tabControl1.SelectedIndex == 5)
			{
				if (chkTk.Checked)
				{
					where = "and l_ymd between '" + tkSymd.Value.ToString("yyyy-MM-dd") + "' and '" + tkEymd.Value.ToString("yyyy-MM-dd") + "'";
				}
				string ids = "";
				for (int l = 0; l < listView3.Items.Count; l++)
				{
					if (listView3.Items[l].Checked)
					{
						ids = ids + "'" + listView3.Items[l].Text + "',";
					}
				}
				if (ids != "")
				{
					ids = " and l_skin in (" + ids + "'-1')";
				}
				// Starts from jin_list rather than member and looks up chart number, name and
				// mobile for each l_mem, giving one row per member after grouping.
				sql = "select '', (select m_cnum from member where m_num = l_mem), (select m_name from member where m_num = l_mem), (select m_cel from member where m_num = l_mem), '', '', '' from jin_list where l_mem > 0 " + where + ids + " group by l_mem";
			}
			if (sql != "")
			{
				loadList(sql);
				btnApply_Click(null, null);
			}
		}

		/// <summary>
		/// Fills listViewAll through lib.ListViewSet and shows the row count in lblListItemCount,
		/// which smsSend later reuses for progress.
		/// </summary>
		private void loadList(string sql)
		{
			Debug.Print(sql);
			lib.ListViewSet(listViewAll, sql);
			lblListItemCount.Text = listViewAll.Items.Count.ToString();
		}

		/// <summary>
		/// Keeps the registration-date pickers enabled only while the box is checked, matching
		/// their disabled start in InitializeComponent.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			tSYmd.Enabled = false;
			tEYmd.Enabled = false;
			if (checkBox1.Checked)
			{
				tSYmd.Enabled = true;
				tEYmd.Enabled = true;
			}
		}

		/// <summary>
		/// Must run before any search or send, because it fills the sms fields, combos and pick
		/// lists that those handlers read.
		/// </summary>
		private void Sms2_Load(object sender, EventArgs e)
		{
			string query = "select * from config";
			my.Open();
			// If config has several rows, the last one wins. With no rows, every field stays empty
			// and all three warnings appear; loading then goes on.
			foreach (DataRow row in my.FillData(query).Tables[0].Rows)
			{
				txt_tel.Text = row["comptel"].ToString();
				smsserver = row["smsserver"].ToString();
				smsmsg = row["sms_msg"].ToString();
				smsid = row["sms_id"].ToString();
				smsacc = row["sms_account"].ToString();
				smspw = row["sms_pw"].ToString();
				smsheader = row["sms_header"].ToString();
			}
			if (smsserver == null || smsserver == "")
			{
				MessageBox.Show("Please check SmsServerURL");
			}
			if (smsid == null || smsid == "")
			{
				MessageBox.Show("Please check smsid");
			}
			if (smspw == null || smspw == "")
			{
				MessageBox.Show("Please check sms password");
			}
			my.Close();
			// The default template holds today's date as text plus the {Name} and {Time}
			// placeholders that btnApply replaces.
			txtCon1.Text = "你好!" + Environment.NewLine + "{Name} " + Environment.NewLine + DateTime.Now.ToShortDateString() + " {Time}预约。";
			lib.setCombo(tJob, "0");
			lib.setCombo(tIn, "2");
			lib.setCombo(tAuth, "1");
			lib.setCombo(tSex, "10");
			lib.setUser(tManager, "u_set2");
			query = "select idx, name from dise order by sort";
			lib.ListViewSet(listView1, query);
			query = "select idx, name from drug order by sort";
			lib.ListViewSet(listView2, query);
			query = "select s_num, s_name from scod order by s_sort";
			lib.ListViewSet(listView3, query);
			// The account queries come after the config read because they use the host and
			// credentials it just loaded.
			getAuth();
			getCount();
		}

		/// <summary>
		/// Posts each checked row of the given list, taking the mobile from column 3 and the text
		/// from column 4, and shows progress in the given label. The count is of posts made, not of
		/// replies that reported success; each raw reply is added to listBox1.
		/// </summary>
		private void smsSend(ListView listview, Label lab)
		{
			Cursor.Current = Cursors.WaitCursor;
			int i = 0;
			int sent = 0;
			string mobile = "";
			string content = "";
			string reply = "";
			while (i < listview.Items.Count)
			{
				if (listview.Items[i].Checked)
				{
					mobile = listview.Items[i].SubItems[3].Text;
					content = listview.Items[i].SubItems[4].Text;
					// A configured header always wins; without one, the fixed prefix is added
					// unless the message already starts with it.
					if (smsheader != "")
					{
						content = smsheader + content;
					}
					else if (!content.StartsWith("【示例店】"))
					{
						content = "【示例店】" + content;
					}
					// Every value is percent-encoded before it goes into the form body; sendtime
					// is left empty.
					reply = lib.HttpPost("https://" + smsserver + "/sms.aspx", "action=send&userid=" + Uri.EscapeDataString(smsid) + "&account=" + Uri.EscapeDataString(smsacc) + "&password=" + Uri.EscapeDataString(smspw) + "&content=" + Uri.EscapeDataString(content) + "&mobile=" + Uri.EscapeDataString(mobile) + "&sendtime=");
					listBox1.Items.Add(reply);
					sent++;
					lab.Text = sent.ToString() + " Sending...";
					lab.Refresh();
					listview.RedrawItems(i, i, invalidateOnly: false);
					listview.Items[i].EnsureVisible();
					// Waits 500 ms between posts. The UI keeps handling input during the wait, so
					// btnSend_Click turns Search and Send off while this runs.
					Delay(500);
				}
				i++;
			}
			lab.Text = sent + " Sended";
			lab.Refresh();
			Cursor.Current = Cursors.Default;
			// The account figures are fetched again after the batch.
			getAuth();
			getCount();
		}

		/// <summary>
		/// Posts an overage request and shows the payinfo node of the reply. getCount sends the
		/// same request on its own and keeps the overage node, so each refresh makes two calls.
		/// </summary>
		private void getAuth()
		{
			txtAuth.Text = lib.HttpPost("https://" + smsserver + "/sms.aspx", "action=overage&userid=" + Uri.EscapeDataString(smsid) + "&account=" + Uri.EscapeDataString(smsacc) + "&password=" + Uri.EscapeDataString(smspw));
			txtAuth.Text = XmlNodeRead(txtAuth.Text, "payinfo");
		}

		private void getCount()
		{
			txtMoney.Text = lib.HttpPost("https://" + smsserver + "/sms.aspx", "action=overage&userid=" + Uri.EscapeDataString(smsid) + "&account=" + Uri.EscapeDataString(smsacc) + "&password=" + Uri.EscapeDataString(smspw));
			txtMoney.Text = XmlNodeRead(txtMoney.Text, "overage");
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			// Search and Send are off while the batch runs, as its pauses let clicks through.
			btnSearch.Enabled = btnSend.Enabled = false;
			try
			{
				smsSend(listViewAll, lblListItemCount);
			}
			finally
			{
				btnSearch.Enabled = btnSend.Enabled = true;
			}
		}

		/// <summary>
		/// Removes literal backslash-n pairs and then all remaining backslashes from the reply
		/// before parsing. A reply that is not well-formed XML makes LoadXml throw, and nothing
		/// here catches it.
		/// </summary>
		private string XmlNodeRead(string xmlString, string nodeName)
		{
			string result = "";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xmlString.Replace("\\n", "").Replace("\\", ""));
			// Only the root element can match. If the root is not returnsms, or it lacks the node
			// (an error reply), the result stays "".
			XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/returnsms");
			foreach (XmlNode item in xmlNodeList)
			{
				result = item[nodeName]?.InnerText ?? "";
			}
			return result;
		}

		/// <summary>
		/// Loops until the clock passes start plus MS milliseconds, pumping the message queue on
		/// each pass; with 500 the loop ends once half a second has gone by. It returns the time at
		/// exit.
		/// </summary>
		private static DateTime Delay(int MS)
		{
			DateTime now = DateTime.Now;
			TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0, MS);
			DateTime dateTime = now.Add(timeSpan);
			while (dateTime >= now)
			{
				Application.DoEvents();
				now = DateTime.Now;
			}
			return DateTime.Now;
		}

		/// <summary>
		/// Sets every row's check to match the header box, so unchecking it also clears rows that
		/// were checked by hand.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < listViewAll.Items.Count; i++)
			{
				if (checkBox2.Checked)
				{
					listViewAll.Items[i].Checked = true;
				}
				else
				{
					listViewAll.Items[i].Checked = false;
				}
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing; the base Form handles the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the Load, Search, Apply and Send handlers and the two
		/// checkbox handlers. The date pickers next to chkDis, chkDrg and chkTk have no handler and
		/// start enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.txt_tel = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.txtCon1 = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblSex = new System.Windows.Forms.Label();
			this.tSex = new System.Windows.Forms.ComboBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.tEYmd = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.tSYmd = new System.Windows.Forms.DateTimePicker();
			this.lblAuth = new System.Windows.Forms.Label();
			this.tAuth = new System.Windows.Forms.ComboBox();
			this.lblIn = new System.Windows.Forms.Label();
			this.tIn = new System.Windows.Forms.ComboBox();
			this.tJob = new System.Windows.Forms.ComboBox();
			this.lblJob = new System.Windows.Forms.Label();
			this.tManager = new System.Windows.Forms.ComboBox();
			this.lblManager = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.txtAge2 = new System.Windows.Forms.TextBox();
			this.txtAge1 = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.PromiseYmd = new System.Windows.Forms.DateTimePicker();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.birthYmd = new System.Windows.Forms.DateTimePicker();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.chkDis = new System.Windows.Forms.CheckBox();
			this.disEymd = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.disSymd = new System.Windows.Forms.DateTimePicker();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.listView2 = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.chkDrg = new System.Windows.Forms.CheckBox();
			this.drgEymd = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.drgSymd = new System.Windows.Forms.DateTimePicker();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.listView3 = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.chkTk = new System.Windows.Forms.CheckBox();
			this.tkEymd = new System.Windows.Forms.DateTimePicker();
			this.label10 = new System.Windows.Forms.Label();
			this.tkSymd = new System.Windows.Forms.DateTimePicker();
			this.lblListItemCount = new System.Windows.Forms.Label();
			this.listViewAll = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.txtAuth = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMoney = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			base.SuspendLayout();
			this.txt_tel.BackColor = System.Drawing.SystemColors.MenuBar;
			this.txt_tel.Enabled = false;
			this.txt_tel.Location = new System.Drawing.Point(395, 6);
			this.txt_tel.Name = "txt_tel";
			this.txt_tel.Size = new System.Drawing.Size(103, 21);
			this.txt_tel.TabIndex = 125;
			this.txt_tel.TabStop = false;
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(324, 10);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(69, 12);
			this.label24.TabIndex = 124;
			this.label24.Text = "来电号码  : ";
			this.btnApply.Location = new System.Drawing.Point(118, 594);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(85, 35);
			this.btnApply.TabIndex = 117;
			this.btnApply.Text = "运用";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(btnApply_Click);
			this.btnSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSend.Location = new System.Drawing.Point(911, 592);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(94, 42);
			this.btnSend.TabIndex = 121;
			this.btnSend.Text = "发送短信";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(btnSend_Click);
			this.txtCon1.Font = new System.Drawing.Font("굴림", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			this.txtCon1.Location = new System.Drawing.Point(5, 450);
			this.txtCon1.Multiline = true;
			this.txtCon1.Name = "txtCon1";
			this.txtCon1.Size = new System.Drawing.Size(309, 138);
			this.txtCon1.TabIndex = 116;
			this.btnSearch.Location = new System.Drawing.Point(113, 405);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(90, 35);
			this.btnSearch.TabIndex = 122;
			this.btnSearch.Text = "查询";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(btnSearch_Click);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Location = new System.Drawing.Point(4, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(317, 397);
			this.tabControl1.TabIndex = 120;
			this.tabPage1.Controls.Add(this.lblSex);
			this.tabPage1.Controls.Add(this.tSex);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.tEYmd);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.tSYmd);
			this.tabPage1.Controls.Add(this.lblAuth);
			this.tabPage1.Controls.Add(this.tAuth);
			this.tabPage1.Controls.Add(this.lblIn);
			this.tabPage1.Controls.Add(this.tIn);
			this.tabPage1.Controls.Add(this.tJob);
			this.tabPage1.Controls.Add(this.lblJob);
			this.tabPage1.Controls.Add(this.tManager);
			this.tabPage1.Controls.Add(this.lblManager);
			this.tabPage1.Controls.Add(this.label26);
			this.tabPage1.Controls.Add(this.label88);
			this.tabPage1.Controls.Add(this.txtAge2);
			this.tabPage1.Controls.Add(this.txtAge1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(309, 371);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "All";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.lblSex.AutoSize = true;
			this.lblSex.Location = new System.Drawing.Point(19, 228);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(29, 12);
			this.lblSex.TabIndex = 127;
			this.lblSex.Text = "性别";
			this.tSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tSex.FormattingEnabled = true;
			this.tSex.Location = new System.Drawing.Point(19, 248);
			this.tSex.Name = "tSex";
			this.tSex.Size = new System.Drawing.Size(261, 20);
			this.tSex.TabIndex = 125;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(19, 285);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(60, 16);
			this.checkBox1.TabIndex = 124;
			this.checkBox1.Text = "登记日";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			this.tEYmd.CustomFormat = "yyyy-MM-dd";
			this.tEYmd.Enabled = false;
			this.tEYmd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tEYmd.Location = new System.Drawing.Point(154, 306);
			this.tEYmd.Name = "tEYmd";
			this.tEYmd.Size = new System.Drawing.Size(116, 21);
			this.tEYmd.TabIndex = 123;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(137, 312);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 12);
			this.label1.TabIndex = 122;
			this.label1.Text = "~";
			this.tSYmd.CustomFormat = "yyyy-MM-dd";
			this.tSYmd.Enabled = false;
			this.tSYmd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tSYmd.Location = new System.Drawing.Point(19, 307);
			this.tSYmd.Name = "tSYmd";
			this.tSYmd.Size = new System.Drawing.Size(116, 21);
			this.tSYmd.TabIndex = 120;
			this.lblAuth.AutoSize = true;
			this.lblAuth.Location = new System.Drawing.Point(19, 182);
			this.lblAuth.Name = "lblAuth";
			this.lblAuth.Size = new System.Drawing.Size(29, 12);
			this.lblAuth.TabIndex = 118;
			this.lblAuth.Text = "等级";
			this.tAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tAuth.FormattingEnabled = true;
			this.tAuth.Location = new System.Drawing.Point(19, 202);
			this.tAuth.Name = "tAuth";
			this.tAuth.Size = new System.Drawing.Size(261, 20);
			this.tAuth.TabIndex = 117;
			this.lblIn.AutoSize = true;
			this.lblIn.Location = new System.Drawing.Point(19, 136);
			this.lblIn.Name = "lblIn";
			this.lblIn.Size = new System.Drawing.Size(53, 12);
			this.lblIn.TabIndex = 115;
			this.lblIn.Text = "来院途径";
			this.tIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tIn.FormattingEnabled = true;
			this.tIn.Location = new System.Drawing.Point(19, 156);
			this.tIn.Name = "tIn";
			this.tIn.Size = new System.Drawing.Size(261, 20);
			this.tIn.TabIndex = 114;
			this.tJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tJob.FormattingEnabled = true;
			this.tJob.Location = new System.Drawing.Point(19, 110);
			this.tJob.Name = "tJob";
			this.tJob.Size = new System.Drawing.Size(261, 20);
			this.tJob.TabIndex = 111;
			this.lblJob.AutoSize = true;
			this.lblJob.Location = new System.Drawing.Point(19, 90);
			this.lblJob.Name = "lblJob";
			this.lblJob.Size = new System.Drawing.Size(29, 12);
			this.lblJob.TabIndex = 112;
			this.lblJob.Text = "职业";
			this.tManager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tManager.FormattingEnabled = true;
			this.tManager.Location = new System.Drawing.Point(19, 66);
			this.tManager.Name = "tManager";
			this.tManager.Size = new System.Drawing.Size(261, 20);
			this.tManager.TabIndex = 108;
			this.lblManager.AutoSize = true;
			this.lblManager.Location = new System.Drawing.Point(19, 47);
			this.lblManager.Name = "lblManager";
			this.lblManager.Size = new System.Drawing.Size(41, 12);
			this.lblManager.TabIndex = 109;
			this.lblManager.Text = "负责人";
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(108, 20);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(14, 12);
			this.label26.TabIndex = 107;
			this.label26.Text = "~";
			this.label88.AutoSize = true;
			this.label88.Location = new System.Drawing.Point(7, 19);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(41, 12);
			this.label88.TabIndex = 104;
			this.label88.Text = "出生年";
			this.txtAge2.Location = new System.Drawing.Point(128, 15);
			this.txtAge2.Name = "txtAge2";
			this.txtAge2.Size = new System.Drawing.Size(39, 21);
			this.txtAge2.TabIndex = 103;
			this.txtAge1.Location = new System.Drawing.Point(56, 15);
			this.txtAge1.Name = "txtAge1";
			this.txtAge1.Size = new System.Drawing.Size(45, 21);
			this.txtAge1.TabIndex = 102;
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.PromiseYmd);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(309, 371);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "预约";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 122;
			this.label2.Text = "预约日";
			this.PromiseYmd.CustomFormat = "yyyy-MM-dd";
			this.PromiseYmd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.PromiseYmd.Location = new System.Drawing.Point(66, 13);
			this.PromiseYmd.Name = "PromiseYmd";
			this.PromiseYmd.Size = new System.Drawing.Size(116, 21);
			this.PromiseYmd.TabIndex = 121;
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Controls.Add(this.birthYmd);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(309, 371);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "生日";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 12);
			this.label5.TabIndex = 124;
			this.label5.Text = "生日";
			this.birthYmd.CustomFormat = "MM-dd";
			this.birthYmd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.birthYmd.Location = new System.Drawing.Point(58, 15);
			this.birthYmd.Name = "birthYmd";
			this.birthYmd.Size = new System.Drawing.Size(72, 21);
			this.birthYmd.TabIndex = 123;
			this.tabPage4.Controls.Add(this.listView1);
			this.tabPage4.Controls.Add(this.chkDis);
			this.tabPage4.Controls.Add(this.disEymd);
			this.tabPage4.Controls.Add(this.label7);
			this.tabPage4.Controls.Add(this.disSymd);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(309, 371);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "病名";
			this.tabPage4.UseVisualStyleBackColor = true;
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2] { this.columnHeader7, this.columnHeader11 });
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(3, 34);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(302, 334);
			this.listView1.TabIndex = 144;
			this.listView1.TabStop = false;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.columnHeader7.Text = "号码";
			this.columnHeader11.Text = "名称";
			this.columnHeader11.Width = 200;
			this.chkDis.AutoSize = true;
			this.chkDis.Location = new System.Drawing.Point(6, 12);
			this.chkDis.Name = "chkDis";
			this.chkDis.Size = new System.Drawing.Size(48, 16);
			this.chkDis.TabIndex = 143;
			this.chkDis.Text = "日期";
			this.chkDis.UseVisualStyleBackColor = true;
			this.disEymd.CustomFormat = "yyyy-MM-dd";
			this.disEymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.disEymd.Location = new System.Drawing.Point(189, 8);
			this.disEymd.Name = "disEymd";
			this.disEymd.Size = new System.Drawing.Size(116, 21);
			this.disEymd.TabIndex = 142;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(173, 14);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(14, 12);
			this.label7.TabIndex = 141;
			this.label7.Text = "~";
			this.disSymd.CustomFormat = "yyyy-MM-dd";
			this.disSymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.disSymd.Location = new System.Drawing.Point(54, 9);
			this.disSymd.Name = "disSymd";
			this.disSymd.Size = new System.Drawing.Size(116, 21);
			this.disSymd.TabIndex = 140;
			this.tabPage5.Controls.Add(this.listView2);
			this.tabPage5.Controls.Add(this.chkDrg);
			this.tabPage5.Controls.Add(this.drgEymd);
			this.tabPage5.Controls.Add(this.label8);
			this.tabPage5.Controls.Add(this.drgSymd);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(309, 371);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "施术";
			this.tabPage5.UseVisualStyleBackColor = true;
			this.listView2.CheckBoxes = true;
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2] { this.columnHeader8, this.columnHeader12 });
			this.listView2.FullRowSelect = true;
			this.listView2.GridLines = true;
			this.listView2.Location = new System.Drawing.Point(3, 34);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(302, 334);
			this.listView2.TabIndex = 144;
			this.listView2.TabStop = false;
			this.listView2.UseCompatibleStateImageBehavior = false;
			this.listView2.View = System.Windows.Forms.View.Details;
			this.columnHeader8.Text = "号码";
			this.columnHeader12.Text = "名称";
			this.columnHeader12.Width = 200;
			this.chkDrg.AutoSize = true;
			this.chkDrg.Location = new System.Drawing.Point(6, 12);
			this.chkDrg.Name = "chkDrg";
			this.chkDrg.Size = new System.Drawing.Size(48, 16);
			this.chkDrg.TabIndex = 143;
			this.chkDrg.Text = "日期";
			this.chkDrg.UseVisualStyleBackColor = true;
			this.drgEymd.CustomFormat = "yyyy-MM-dd";
			this.drgEymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.drgEymd.Location = new System.Drawing.Point(189, 8);
			this.drgEymd.Name = "drgEymd";
			this.drgEymd.Size = new System.Drawing.Size(116, 21);
			this.drgEymd.TabIndex = 142;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(173, 14);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(14, 12);
			this.label8.TabIndex = 141;
			this.label8.Text = "~";
			this.drgSymd.CustomFormat = "yyyy-MM-dd";
			this.drgSymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.drgSymd.Location = new System.Drawing.Point(54, 9);
			this.drgSymd.Name = "drgSymd";
			this.drgSymd.Size = new System.Drawing.Size(116, 21);
			this.drgSymd.TabIndex = 140;
			this.tabPage6.Controls.Add(this.listView3);
			this.tabPage6.Controls.Add(this.chkTk);
			this.tabPage6.Controls.Add(this.tkEymd);
			this.tabPage6.Controls.Add(this.label10);
			this.tabPage6.Controls.Add(this.tkSymd);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(309, 371);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "成交";
			this.tabPage6.UseVisualStyleBackColor = true;
			this.listView3.CheckBoxes = true;
			this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2] { this.columnHeader9, this.columnHeader13 });
			this.listView3.FullRowSelect = true;
			this.listView3.GridLines = true;
			this.listView3.Location = new System.Drawing.Point(3, 34);
			this.listView3.Name = "listView3";
			this.listView3.Size = new System.Drawing.Size(302, 333);
			this.listView3.TabIndex = 139;
			this.listView3.TabStop = false;
			this.listView3.UseCompatibleStateImageBehavior = false;
			this.listView3.View = System.Windows.Forms.View.Details;
			this.columnHeader9.Text = "号码";
			this.columnHeader13.Text = "名称";
			this.columnHeader13.Width = 200;
			this.chkTk.AutoSize = true;
			this.chkTk.Location = new System.Drawing.Point(6, 12);
			this.chkTk.Name = "chkTk";
			this.chkTk.Size = new System.Drawing.Size(48, 16);
			this.chkTk.TabIndex = 138;
			this.chkTk.Text = "日期";
			this.chkTk.UseVisualStyleBackColor = true;
			this.tkEymd.CustomFormat = "yyyy-MM-dd";
			this.tkEymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tkEymd.Location = new System.Drawing.Point(189, 8);
			this.tkEymd.Name = "tkEymd";
			this.tkEymd.Size = new System.Drawing.Size(116, 21);
			this.tkEymd.TabIndex = 137;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(173, 14);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(14, 12);
			this.label10.TabIndex = 136;
			this.label10.Text = "~";
			this.tkSymd.CustomFormat = "yyyy-MM-dd";
			this.tkSymd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tkSymd.Location = new System.Drawing.Point(54, 9);
			this.tkSymd.Name = "tkSymd";
			this.tkSymd.Size = new System.Drawing.Size(116, 21);
			this.tkSymd.TabIndex = 135;
			this.lblListItemCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblListItemCount.AutoSize = true;
			this.lblListItemCount.ForeColor = System.Drawing.Color.Blue;
			this.lblListItemCount.Location = new System.Drawing.Point(325, 607);
			this.lblListItemCount.Name = "lblListItemCount";
			this.lblListItemCount.Size = new System.Drawing.Size(11, 12);
			this.lblListItemCount.TabIndex = 119;
			this.lblListItemCount.Text = "0";
			this.listViewAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listViewAll.CheckBoxes = true;
			this.listViewAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[6] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6 });
			this.listViewAll.FullRowSelect = true;
			this.listViewAll.GridLines = true;
			this.listViewAll.Location = new System.Drawing.Point(327, 28);
			this.listViewAll.Name = "listViewAll";
			this.listViewAll.Size = new System.Drawing.Size(678, 560);
			this.listViewAll.TabIndex = 115;
			this.listViewAll.TabStop = false;
			this.listViewAll.UseCompatibleStateImageBehavior = false;
			this.listViewAll.View = System.Windows.Forms.View.Details;
			this.columnHeader1.Text = "11";
			this.columnHeader1.Width = 25;
			this.columnHeader2.Text = "图表编号";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Text = "姓名";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Text = "手机";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 85;
			this.columnHeader5.Text = "短信内容";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader5.Width = 367;
			this.columnHeader6.Text = "预约时间";
			this.columnHeader6.Width = 355;
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(334, 35);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(15, 14);
			this.checkBox2.TabIndex = 126;
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
			this.txtAuth.BackColor = System.Drawing.SystemColors.MenuBar;
			this.txtAuth.Location = new System.Drawing.Point(583, 6);
			this.txtAuth.Multiline = true;
			this.txtAuth.Name = "txtAuth";
			this.txtAuth.Size = new System.Drawing.Size(103, 21);
			this.txtAuth.TabIndex = 128;
			this.txtAuth.TabStop = false;
			this.txtAuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(512, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 12);
			this.label3.TabIndex = 127;
			this.label3.Text = "验证帐号  : ";
			this.txtMoney.BackColor = System.Drawing.SystemColors.MenuBar;
			this.txtMoney.Location = new System.Drawing.Point(768, 6);
			this.txtMoney.Multiline = true;
			this.txtMoney.Name = "txtMoney";
			this.txtMoney.Size = new System.Drawing.Size(103, 21);
			this.txtMoney.TabIndex = 130;
			this.txtMoney.TabStop = false;
			this.txtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(697, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(69, 12);
			this.label4.TabIndex = 129;
			this.label4.Text = "查询余额  : ";
			this.listBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(414, 594);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(491, 40);
			this.listBox1.TabIndex = 131;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1010, 643);
			base.Controls.Add(this.listBox1);
			base.Controls.Add(this.txtMoney);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.txtAuth);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.checkBox2);
			base.Controls.Add(this.txt_tel);
			base.Controls.Add(this.label24);
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnSend);
			base.Controls.Add(this.txtCon1);
			base.Controls.Add(this.btnSearch);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.lblListItemCount);
			base.Controls.Add(this.listViewAll);
			this.MinimumSize = new System.Drawing.Size(1026, 682);
			base.Name = "Sms2";
			this.Text = "消息发送";
			base.Load += new System.EventHandler(Sms2_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
