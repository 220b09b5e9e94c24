/*
 * Tests the Biz.Sms and Biz.Sms2 senders against a local python SMS gateway process that logs each
 * message posted to it. The constructor resets the database and starts the gateway with a balance
 * of 10, which also writes its port into config.smsserver. It then seeds three members, Park with
 * an empty mobile, three bookings for tomorrow and one for Lee today. gateway.Sent reads the log
 * back as "mobile content" strings, so assertions pin both the recipients and the final text.
 * Dispose closes forms before killing the gateway process and deleting its log.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    // Each test starts the gateway stand-in (account admin/admin/admin) that config.smsserver names.
    public class SmsTests : IDisposable
    {
        StandIn gateway;

        public SmsTests()
        {
            Db.Reset();
            gateway = StandIn.Gateway(10);
            // Park's empty mobile is why the scheduled sends below reach only two numbers for
            // three bookings tomorrow.
            Db.Exec("insert into member (m_cnum, m_name, m_cel) values ('1001', 'Kim', '0101'), ('1002', 'Lee', '0102'), ('1003', 'Park', ''); " +
                    "insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq) values " +
                    "('" + Db.Day(1) + "', '11:00', 1, '1', '1', 1), ('" + Db.Day(1) + "', '14:30', 2, '1', '1', 1), " +
                    "('" + Db.Day(1) + "', '15:00', 3, '1', '1', 1), ('" + Db.Day(0) + "', '10:00', 2, '1', '1', 2)");
        }

        public void Dispose()
        {
            UI.CloseAll();
            gateway.Dispose();
        }

        static Biz.Sms OpenSms()
        {
            Biz.Sms sms = new Biz.Sms();
            sms.Show();
            return sms;
        }

        static void TypeNumber(Biz.Sms sms, string number)
        {
            UI.Get<TextBox>(sms, "textBox1").Text = number;
            // The handler is called directly with a null sender and a Return key, as pressing
            // Enter in the box would call it.
            UI.Call(sms, "textBox1_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void ManualSendPostsTheMessageWithTheHeaderToEachCheckedNumber()
        {
            Db.Exec("update config set sms_header = '[Clinic] '");
            Biz.Sms sms = OpenSms();
            TypeNumber(sms, "0105");
            TypeNumber(sms, "0106");
            TypeNumber(sms, "0107");
            // Only checked numbers are sent, so 0107 must be missing from the result.
            sms.listView1.Items[2].Checked = false;

            // With an empty message, the send shows one box and posts nothing.
            Assert.Single(UI.AnswerDialogs(() => UI.Click(sms, "button1_Click")));
            Assert.Empty(gateway.Sent());

            UI.Get<TextBox>(sms, "tMsg").Text = "Closed on Monday";
            UI.Click(sms, "button1_Click");
            // The sms_header from config is put in front of the typed message.
            Assert.Equal(new[] { "0105 [Clinic] Closed on Monday", "0106 [Clinic] Closed on Monday" }, gateway.Sent());
        }

        [Fact]
        public void ScheduledSendFillsTheTemplateForEachReservationOfTheTargetDay()
        {
            Biz.Sms sms = OpenSms();
            // getReservations loads the target day's bookings before button3 sends them. Each text
            // carries the member's name, the short-date day and the booking time.
            UI.Call(sms, "getReservations");
            UI.Click(sms, "button3_Click");
            string day = DateTime.Today.AddDays(1).ToShortDateString();
            Assert.Equal(new[] { "0101 Kim, your reservation is on " + day + " at 11:00.", "0102 Lee, your reservation is on " + day + " at 14:30." }, gateway.Sent());
        }

        [Fact]
        public void ScheduledSendRunsWhenATickComesLate()
        {
            Biz.Sms sms = OpenSms();
            // nowTime is set to two seconds ago and sendTime to one second ago, so the send moment
            // has already passed between those times. The tick must still send, giving the same
            // two messages as the scheduled test.
            UI.Get<TextBox>(sms, "nowTime").Text = DateTime.Now.AddSeconds(-2).ToString("HH:mm:ss");
            UI.Get<TextBox>(sms, "sendTime").Text = DateTime.Now.AddSeconds(-1).ToString("HH:mm:ss");
            UI.Click(sms, "timer1_Tick");
            Assert.Equal(2, gateway.Sent().Count);
        }

        [Fact]
        public void PostAsyncSendsOneMessagePerCheckedNumberThroughTheJsonApi()
        {
            Biz.Sms sms = OpenSms();
            TypeNumber(sms, "0105");
            TypeNumber(sms, "0106");
            TypeNumber(sms, "0107");
            sms.listView1.Items[2].Checked = false;
            UI.Get<TextBox>(sms, "tMsg").Text = "Welcome";
            // PostAsync reports the count in one box, "2 Send". The gateway records each content
            // ending in " Sir" after the typed text.
            Assert.Equal(new[] { "2 Send" }, UI.AnswerDialogs(() => sms.PostAsync()));
            Assert.Equal(new[] { "0105 Welcome Sir", "0106 Welcome Sir" }, gateway.Sent());

            foreach (ListViewItem item in sms.listView1.Items) item.Checked = false;
            // With nothing checked, the box text is empty and no further message reaches the
            // gateway.
            Assert.Equal(new[] { "" }, UI.AnswerDialogs(() => sms.PostAsync()));
            Assert.Equal(2, gateway.Sent().Count);
        }

        [Fact]
        public void Sms2SendsTheAppliedTemplateToTheReservationsOfADay()
        {
            Biz.Sms2 sms2 = new Biz.Sms2();
            sms2.Show();
            // At load the form shows the account type and the balance the gateway reports, 10 as
            // started in the constructor.
            Assert.Equal("prepaid", UI.Get<TextBox>(sms2, "txtAuth").Text);
            Assert.Equal("10", UI.Get<TextBox>(sms2, "txtMoney").Text);

            UI.Get<TabControl>(sms2, "tabControl1").SelectedIndex = 1;
            UI.Get<DateTimePicker>(sms2, "PromiseYmd").Value = DateTime.Today.AddDays(1);
            // {Name} and {Time} are filled per booking. The sent text also carries a fixed prefix
            // in front of the filled template.
            UI.Get<TextBox>(sms2, "txtCon1").Text = "{Name} at {Time}";
            UI.Click(sms2, "btnSearch_Click");
            // Rows must be checked to be sent; with checkBox2 left unchecked, the last test posts
            // nothing.
            UI.Get<CheckBox>(sms2, "checkBox2").Checked = true;
            UI.Click(sms2, "btnSend_Click");

            Assert.Equal(new[] { "0101 【示例店】Kim at 11:00", "0102 【示例店】Lee at 14:30" }, gateway.Sent());
            Assert.Equal(2, UI.Get<ListBox>(sms2, "listBox1").Items.Count);
            // Each message lowers the balance by one, 10 to 8 for two, and adds one entry to
            // listBox1.
            Assert.Equal("8", UI.Get<TextBox>(sms2, "txtMoney").Text);
        }

        [Fact]
        public void Sms2SendCannotBeStartedAgainWhileItRuns()
        {
            Biz.Sms2 sms2 = new Biz.Sms2();
            sms2.Show();
            UI.Get<TabControl>(sms2, "tabControl1").SelectedIndex = 1;
            UI.Get<DateTimePicker>(sms2, "PromiseYmd").Value = DateTime.Today.AddDays(1);
            UI.Click(sms2, "btnSearch_Click");
            UI.Get<CheckBox>(sms2, "checkBox2").Checked = true;
            bool clicked = false;
            // While the first send is still running, onTick clicks btnSend once and then returns
            // true to stop ticking. The asserts then require two messages, not four, and the
            // button enabled again afterwards.
            UI.WhileRunning(delegate
            {
                if (!clicked) { clicked = true; UI.Get<Button>(sms2, "btnSend").PerformClick(); }
                return true;
            }, () => UI.Click(sms2, "btnSend_Click"));
            Assert.Equal(2, gateway.Sent().Count);
            Assert.True(UI.Get<Button>(sms2, "btnSend").Enabled);
        }

        [Fact]
        public void Sms2LoadsWhenTheGatewayRefusesTheAccount()
        {
            Db.Exec("update config set sms_pw = 'wrong'");
            Biz.Sms2 sms2 = new Biz.Sms2();
            sms2.Show();
            // A refused account leaves txtAuth empty, but the form still loads.
            Assert.Equal("", UI.Get<TextBox>(sms2, "txtAuth").Text);
        }

        [Fact]
        public void Sms2SendWithNoRowCheckedPostsNothing()
        {
            Biz.Sms2 sms2 = new Biz.Sms2();
            sms2.Show();
            UI.Get<TabControl>(sms2, "tabControl1").SelectedIndex = 1;
            // No day is set, so the search lists the default day. Nothing is checked, so nothing
            // is posted and the balance stays 10.
            UI.Click(sms2, "btnSearch_Click");
            UI.Click(sms2, "btnSend_Click");
            Assert.Empty(gateway.Sent());
            Assert.Equal("10", UI.Get<TextBox>(sms2, "txtMoney").Text);
        }
    }
}
