/*
 * Sends SMS messages through an HTTP gateway, either typed by hand to checked phone numbers or as
 * timed reminders built from reservations. On load, the config table supplies the gateway host,
 * account values, message template, header, send time and day offset. A one-second timer keeps the
 * clock shown; when it passes the send time it loads the target date's reservations into listView2
 * and calls button3_Click, which turns each one into a number-and-message row in listView1 and
 * posts it. Both send paths build the same form body through BuildSendParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace norvevik.Biz
{
    public class Sms : Form
    {
        private TextBox tMsg;
        private Button button1;
        private Button button2;
        public ListView listView1;
        private ColumnHeader columnHeader1;
        private TextBox textBox1;
        private ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer1;
        private DateTimePicker dateTimePicker1;
        public ListView listView2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button button3;
        private TextBox nowTime;
        private Label label1;
        private Label label2;
        private TextBox sendTime;
        private Label label3;
        private Label label4;
        private TextBox sendDate;
        private Label label5;
        private Button loadPromise;
        private ColumnHeader columnHeader5;
        private Label label6;

        mysql my = new mysql();
        Lib lib = new Lib();

        /// <summary>
        /// Gateway settings, all empty until Sms_Load copies them from the config table.
        /// </summary>
        string smsserver = "";
        string smsmsg = "";
        string smsid = "";
        string smspw = "";
        string smsacc = "";
        string smsheader = "";

        private IContainer components = null;

        public Sms()
        {
            InitializeComponent();

        }
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Posts the typed message once for each checked row, using the row's text as the recipient
        /// number; an empty message is refused.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string strMsg = tMsg.Text;
            if (strMsg == "")
            {
                MessageBox.Show("Please Message");
                tMsg.Focus();
                return;
            }
            
            // A configured header is always prepended; without one, the fixed bracketed prefix is
            // added only when the text does not already start with it, so "Hi" becomes prefix +
            // "Hi".
            if (smsheader != "")
                strMsg = smsheader+strMsg;
            else
                if (!strMsg.StartsWith("【tellavan】"))
                    strMsg = "【tellavan】" + strMsg;

            // The Message column is ignored here, so every checked number gets the same text.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Checked)
                {
                    string strParam = BuildSendParam(strMsg, listView1.Items[i].Text);

                    lib.HttpPost("https://" + smsserver+"/sms.aspx", strParam);
                }
            }
        }


        /// <summary>
        /// Builds one JSON request for all checked numbers and blocks until the gateway answers;
        /// each entry's text_param value is meant to replace the #param# marker in the shared text.
        /// </summary>
        public void PostAsync()
        {
            string text = tMsg.Text;
            // Backslashes and quotes are escaped and CRLF becomes a literal \n, so the text stays
            // valid inside the JSON string.
            text = text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", "\\n");

            string strParam = "{\"text\":\"" + text + " #param#\",\"port\":[2,3],";
            strParam += "\"param\":[";
            string strMobile = "";
            int j = 0, sent = 0;
            for (j = 0; j < listView1.Items.Count; j++)
            {
                if (listView1.Items[j].Checked)
                {
                    strMobile = listView1.Items[j].Text;
                    // user_id is the row index, so with rows 0 and 2 checked the ids sent are 0
                    // and 2.
                    strParam += @"{""number"":""" + strMobile + @""",""text_param"":[""Sir""],""user_id"":"+j.ToString()+"},";
                    sent++;

                }
            }
            if(sent > 0)
            {
                // Drops the trailing comma of the last entry; this runs only when at least one
                // entry was added.
                strParam = strParam.Substring(0, strParam.Length - 1);
                strParam += "]}";
            }
            else
            {
                MessageBox.Show("");
                return;
            }

            WebRequest webRequest = WebRequest.Create("https://" + smsserver + "/api/send_sms");
            webRequest.ContentType = "application/json";
            webRequest.Method = "POST";
            webRequest.Credentials = new NetworkCredential("admin", "admin");


            byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(strParam);

            string result;

            using (Stream reqStream = webRequest.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
            }

            // An HTTP error status throws a WebException from GetResponse, so the sent-count
            // message is then not shown.
            using (WebResponse webResponse = webRequest.GetResponse())
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
            {
                result = reader.ReadToEnd();
            }
            Debug.Print(result);
            MessageBox.Show(sent.ToString() + " Send");
            return;

        }
        
        /// <summary>
        /// Enter adds the typed number as a checked row with the number in both columns; pressing
        /// it twice adds the number twice.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = textBox1.Text;
                lvi.SubItems.Add(textBox1.Text);
                lvi.Checked = true;
                listView1.Items.Add(lvi);
            }
        }

        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox1.Text = "10000000000";
        }

        /// <summary>
        /// Each config row overwrites the previous values, so the last row wins.
        /// </summary>
        private void Sms_Load(object sender, EventArgs e)
        {
            string sql = "select * from config";
            my.Open();
            DataSet ds = my.FillData(sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                smsserver = dr["smsserver"].ToString();
                // An sms_time of "09:30" becomes "09:30:00", the same HH:mm:ss shape as nowTime,
                // so the ordinal comparison in timer1_Tick lines up.
                sendTime.Text = dr["sms_time"].ToString() + ":00";
                sendDate.Text = dr["sms_day"].ToString();
                smsmsg = dr["sms_msg"].ToString();
                textBox1.Text = dr["comptel"].ToString();

                smsid = dr["sms_id"].ToString();
                smsacc = dr["sms_account"].ToString();
                smspw = dr["sms_pw"].ToString();
                smsheader = dr["sms_header"].ToString();

            }
            if (smsserver == null || smsserver == "")
                MessageBox.Show("Please check SmsServerURL");
            // The reminders go to the reservations sms_day days ahead from the start, not only
            // after the hourly update in timer1_Tick.
            dateTimePicker1.Value = DateTime.Now.AddDays(Convert.ToDouble(sendDate.Text));

            my.Close();
            
        }

        /// <summary>
        /// Runs every second, since timer1's interval is 1000 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The target date is refreshed on every tick during minute 58 of each hour; with
            // sms_day 1 it moves from the 6th to the 7th at 00:58 on the 6th.
            if (DateTime.Now.ToString("mm").Equals("58"))
            {
                dateTimePicker1.Value = DateTime.Now.AddDays(Convert.ToDouble(sendDate.Text));
            }
            // On the first tick before is empty, so no send can happen then.
            string before = nowTime.Text;
            nowTime.Text = DateTime.Now.ToString("HH:mm:ss");

            // The send time is reached when it lies after the previous tick's time and not after
            // this one's, so a tick that comes a second late does not skip it.
            if (before != "" && string.CompareOrdinal(before, sendTime.Text) < 0 && string.CompareOrdinal(nowTime.Text, sendTime.Text) >= 0)
            {
                timer1.Enabled = false;

                // getReservations must fill listView2 first, because button3_Click builds its rows
                // from it.
                getReservations();
                button3_Click(null, null);
                timer1.Enabled = true;
            }

        }

        /// <summary>
        /// Loads members with a non-empty m_cel whose promises fall on the picker date
        /// (yyyy-MM-dd), clearing listView2 first so repeated calls do not pile up rows.
        /// </summary>
        private void getReservations()
        {
            my.Open();
            string sql = "select m_name, m_cel, p_time "+
                         "from member, promises where m_num = p_mem "+
                         "and m_cel <> '' and p_ymd = '"+ dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'";

            listView2.Items.Clear();
            DataSet ds = my.FillData(sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Column order name, phone, time matters: button3_Click reads SubItems[1] and
                // SubItems[2] by position.
                ListViewItem li = new ListViewItem();
                li.Text = dr["m_name"].ToString();
                li.SubItems.Add(dr["m_cel"].ToString());                
                li.SubItems.Add(dr["p_time"].ToString());                
                listView2.Items.Add(li);
            }
            my.Close();
        }

        /// <summary>
        /// Rebuilds listView1 from listView2 and posts every row, checked or not; the header and
        /// prefix rules of button1_Click are not applied here.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            for (int i = 0; i < listView2.Items.Count; i++)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = listView2.Items[i].SubItems[1].Text;
                // Fills the template; "See you {Date} {Time}" with time "14:00" gives the short
                // date in the current culture followed by 14:00.
                lvi.SubItems.Add(smsmsg.Replace("{Name}", listView2.Items[i].Text).Replace("{Time}", listView2.Items[i].SubItems[2].Text).Replace("{Date}", dateTimePicker1.Value.ToShortDateString()));
                lvi.Checked = true;
                listView1.Items.Add(lvi);
            }
            //발송
            string strMobile = "";
            string strMsg = "";
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                    strMobile = listView1.Items[i].Text;
                    strMsg = listView1.Items[i].SubItems[1].Text;
                    string strParam = BuildSendParam(strMsg, strMobile);
                    lib.HttpPost("https://" + smsserver+"/sms.aspx", strParam);
            }
        }

        /// <summary>
        /// Returns a form-encoded body where each value is escaped with Uri.EscapeDataString and
        /// null becomes empty, so content "A&amp;B" is sent as "A%26B"; sendtime is left empty.
        /// </summary>
        private string BuildSendParam(string content, string mobile)
        {
            return "action=send&userid=" + Uri.EscapeDataString(smsid ?? "") +
                   "&account=" + Uri.EscapeDataString(smsacc ?? "") +
                   "&password=" + Uri.EscapeDataString(smspw ?? "") +
                   "&content=" + Uri.EscapeDataString(content ?? "") +
                   "&mobile=" + Uri.EscapeDataString(mobile ?? "") +
                   "&sendtime=";
        }

        /// <summary>
        /// Busy-waits while pumping window messages until MS milliseconds have passed, then returns
        /// the time at exit; the &gt;= check ends the loop only once the clock is strictly past the
        /// target.
        /// </summary>
        private static DateTime Delay(int MS)
        {
            DateTime thisMoment = System.DateTime.Now;
            TimeSpan duration = new System.TimeSpan(0, 0, 0, 0, MS);
            DateTime afterWards = thisMoment.Add(duration);
            while (afterWards >= thisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                thisMoment = System.DateTime.Now;
            }
            return DateTime.Now;
        }
        
        /// <summary>
        /// Reloads the reservation list without sending anything.
        /// </summary>
        private void loadPromise_Click(object sender, EventArgs e)
        {
            getReservations();
        }

        /// <summary>
        /// The components container owns timer1, so disposing it also stops the timer.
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
        /// timer1 starts enabled, so ticks begin once the form runs; the date picker is disabled
        /// and button3 and loadPromise are hidden, leaving the target date and the reminder send to
        /// code and the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Sms));
            this.tMsg = new TextBox();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.button1 = new Button();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dateTimePicker1 = new DateTimePicker();
            this.listView2 = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.button3 = new Button();
            this.nowTime = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.sendTime = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.sendDate = new TextBox();
            this.label5 = new Label();
            this.loadPromise = new Button();
            this.label6 = new Label();
            this.SuspendLayout();
            // 
            // tMsg
            // 
            this.tMsg.Location = new Point(2, 22);
            this.tMsg.Multiline = true;
            this.tMsg.Name = "tMsg";
            this.tMsg.Size = new Size(206, 178);
            this.tMsg.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(2, 206);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(206, 221);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "PhoneNumber";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Message";
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button1.Location = new Point(2, 459);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button2.Location = new Point(108, 459);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBox1.Location = new Point(2, 433);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 21);
            this.textBox1.TabIndex = 46;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.MouseDoubleClick += new MouseEventHandler(this.textBox1_MouseDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(327, 85);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(100, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // listView2
            // 
            this.listView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listView2.CheckBoxes = true;
            this.listView2.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4, this.columnHeader5 });
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new Point(218, 112);
            this.listView2.Name = "listView2";
            this.listView2.Size = new Size(328, 315);
            this.listView2.TabIndex = 3;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "PhoneNumber";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Time";
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button3.Location = new Point(446, 433);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 23);
            this.button3.TabIndex = 49;
            this.button3.Text = "Send";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // nowTime
            // 
            this.nowTime.Location = new Point(293, 4);
            this.nowTime.Name = "nowTime";
            this.nowTime.ReadOnly = true;
            this.nowTime.Size = new Size(101, 21);
            this.nowTime.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(223, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "Now Time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "SendTime";
            // 
            // sendTime
            // 
            this.sendTime.Location = new Point(293, 58);
            this.sendTime.Name = "sendTime";
            this.sendTime.ReadOnly = true;
            this.sendTime.Size = new Size(78, 21);
            this.sendTime.TabIndex = 52;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(224, 91);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "Reservation Date";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(223, 34);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 56;
            this.label4.Text = "SendDate";
            // 
            // sendDate
            // 
            this.sendDate.Location = new Point(293, 31);
            this.sendDate.Name = "sendDate";
            this.sendDate.ReadOnly = true;
            this.sendDate.Size = new Size(43, 21);
            this.sendDate.TabIndex = 55;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(342, 34);
            this.label5.Name = "label5";
            this.label5.Size = new Size(51, 12);
            this.label5.TabIndex = 57;
            this.label5.Text = "day ago";
            // 
            // loadPromise
            // 
            this.loadPromise.Location = new Point(433, 83);
            this.loadPromise.Name = "loadPromise";
            this.loadPromise.Size = new Size(116, 23);
            this.loadPromise.TabIndex = 58;
            this.loadPromise.Text = "loadPromise";
            this.loadPromise.UseVisualStyleBackColor = true;
            this.loadPromise.Visible = false;
            this.loadPromise.Click += new EventHandler(this.loadPromise_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0, 7);
            this.label6.Name = "label6";
            this.label6.Size = new Size(58, 12);
            this.label6.TabIndex = 59;
            this.label6.Text = "Message";
            // 
            // Sms
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(557, 516);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.loadPromise);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sendDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sendTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nowTime);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.tMsg);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Sms";
            this.Text = "SMS";
            this.Load += new EventHandler(this.Sms_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
