using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace norvevik.Tests
{
    /// <summary>
    /// The tests' own database, norvevik_test, made anew from the shipped schema; wconfig.ini
    /// beside the tests points the program at it.
    /// </summary>
    static class Db
    {
        const string Server = "Data Source=127.0.0.1; user id=root; password=YOUR_PASSWORD;CharSet=utf8;SslMode=None";

        public static void Reset()
        {
            ini settings = new ini();
            settings.iniWrite("Mysql", "dbName", "norvevik_test");
            settings.iniWrite("userinfo", "gwas", "");
            settings.iniWrite("GridWidth", "Promise", "");
            string schema = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/schema.sql");
            using (MySqlConnection con = new MySqlConnection(Server))
            {
                con.Open();
                new MySqlCommand("drop database if exists norvevik_test; create database norvevik_test; use norvevik_test; " + schema, con).ExecuteNonQuery();
            }
        }

        public static DataTable Rows(string sql)
        {
            using (MySqlConnection con = new MySqlConnection(Server + "; database=norvevik_test"))
            {
                DataTable table = new DataTable();
                new MySqlDataAdapter(sql, con).Fill(table);
                return table;
            }
        }

        public static void Exec(string sql)
        {
            Rows(sql);
        }

        public static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
        }
    }

    /// <summary>
    /// Reaches a form's private controls and runs its handlers as its own events would.
    /// </summary>
    static class UI
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }

        // Runs act; meanwhile onTick runs on the UI thread every 100 ms until it returns true.
        // Mono's modal loops (menus, dialogs) run no test timers but do run BeginInvoke.
        public static void WhileRunning(Func<bool> onTick, Action act)
        {
            bool done = false;
            Control ui = new Control();
            IntPtr handle = ui.Handle;
            using (ui)
            using (new System.Threading.Timer(delegate
            {
                try
                {
                    if (!done) ui.BeginInvoke((Action)delegate { if (!done) done = onTick(); });
                }
                catch (Exception) { }
            }, null, 100, 100))
            {
                act();
                done = true;
            }
        }

        // Opens a context menu and picks the item with the given text; a further menu that open
        // shows is closed.
        public static void ChooseFromMenu(Control source, string text, Action open)
        {
            bool chosen = false;
            WhileRunning(delegate
            {
                object tracker = typeof(Control).GetProperty("ActiveTracker", Any).GetValue(source.FindForm());
                if (tracker == null) return false;
                Menu menu = (Menu)tracker.GetType().GetField("TopMenu", Any).GetValue(tracker);
                tracker.GetType().GetMethod("Deactivate", Any).Invoke(tracker, null);
                if (!chosen) menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == text).PerformClick();
                chosen = true;
                return false;
            }, open);
        }

        // Runs act and accepts every modal dialog it opens (a message box's OK, a file dialog's
        // Save); returns a message box's text, or another dialog's type name.
        public static List<string> AnswerDialogs(Action act)
        {
            List<string> seen = new List<string>();
            WhileRunning(delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
                    seen.Add(message != null ? (string)message.GetValue(dialog) : dialog.GetType().Name);
                    if (dialog.AcceptButton != null) dialog.AcceptButton.PerformClick();
                    else dialog.Close();
                }
                return false;
            }, act);
            return seen;
        }

        public static void ClickCell(Form board, DataGridView grid, int col, int row)
        {
            Call(board, "grid_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        public static T OpenCell<T>(Form board, DataGridView grid, int col, int row) where T : Form
        {
            Call(board, "grid_CellDoubleClick", grid, new DataGridViewCellEventArgs(col, row));
            return (T)board.OwnedForms.Last();
        }

        // Presses and releases a mouse button over a cell through the grid's own message handling,
        // so its events come in the order a user's click raises them.
        public static void Press(DataGridView grid, int col, int row, MouseButtons button)
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(col, row, false);
            IntPtr at = (IntPtr)((cell.Y + 5) << 16 | (cell.X + 5));
            int down = button == MouseButtons.Right ? 0x204 : 0x201;
            Call(grid, "WndProc", Message.Create(grid.Handle, down, (IntPtr)(button == MouseButtons.Right ? 2 : 1), at));
            Call(grid, "WndProc", Message.Create(grid.Handle, down + 1, IntPtr.Zero, at));
        }

        // Right-clicks a cell as a user does and picks a menu item.
        public static void RightClick(DataGridView grid, int col, int row, string item)
        {
            ChooseFromMenu(grid, item, () => Press(grid, col, row, MouseButtons.Right));
        }

        // Right-clicks the board's grid and picks a menu item.
        public static void CellMenu(Form board, DataGridView grid, string item)
        {
            ChooseFromMenu(grid, item, () => Call(board, "grid_MouseClick", grid, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }
    }

    /// <summary>
    /// A stand-in from stubs/ started for one test on a free local port.
    /// </summary>
    class StandIn : IDisposable
    {
        public static readonly string Stubs = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs/");
        public readonly int Port;
        public readonly string Log = Path.GetTempFileName();
        Process process;

        public StandIn(string arguments)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("python3", string.Format(arguments, Port, Log, Stubs)) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(50); }
            }
        }

        // The SMS gateway with the seeded config's account, which config.smsserver then names.
        public static StandIn Gateway(int balance)
        {
            StandIn gateway = new StandIn("{2}smsgateway/smsgateway.py --port {0} --log {1} --userid admin --account admin --password admin --balance " + balance);
            Db.Exec("update config set smsserver = '127.0.0.1:" + gateway.Port + "'");
            return gateway;
        }

        // The messages the gateway recorded, as "mobile content".
        public List<string> Sent()
        {
            return File.ReadAllLines(Log).Select(line =>
            {
                Dictionary<string, string> m = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, string>>(line);
                return m["mobile"] + " " + m["content"];
            }).ToList();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Log);
        }
    }
}
