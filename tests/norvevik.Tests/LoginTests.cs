/*
 * Tests the Login form against a freshly reset test database, driving it through the UI helpers.
 * The constructor resets the database and Dispose disposes every open form, so no form outlives
 * its test. Before each Login is created, UpdateServer rewrites version_check.ini, which decides
 * where the load-time version check reads from. The first test aims it at a port that gives no
 * version. The second starts python's http.server on a temporary folder and rewrites its
 * norvevik_version.txt between loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    public class LoginTests : IDisposable
    {
        public LoginTests()
        {
            Db.Reset();
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        // version_check.ini beside the program names the update server.
        internal static void UpdateServer(string address)
        {
            // The file holds two CRLF-separated lines: the server address, then the name of the
            // version file read from it. The program runs inside the test process, so
            // Application.StartupPath is the test runner's folder.
            File.WriteAllText(Application.StartupPath + "/version_check.ini", address + "\r\nnorvevik_version.txt");
        }

        [Fact]
        public void SeededUserLogsInAndWrongPairsAreRefused()
        {
            // Show below is not wrapped in AnswerDialogs, so an update message box raised at load
            // would block it.
            UpdateServer("http://127.0.0.1:9");
            Login login = new Login();
            login.Show();
            TextBox id = UI.Get<TextBox>(login, "txtId");
            TextBox pw = UI.Get<TextBox>(login, "txtPw");
            string[] screens = { "btnPromise", "btnAst", "btnSms", "btnSms2", "btnIntraMenu" };

            id.Text = "admin";
            pw.Text = "wrong";
            // A wrong password is refused with exactly one message box.
            Assert.Single(UI.AnswerDialogs(() => UI.Click(login, "btnLogin_Click")));
            id.Text = "";
            pw.Text = "";
            Assert.Single(UI.AnswerDialogs(() => UI.Click(login, "btnLogin_Click")));
            // After two refusals, none of the five menu buttons may be visible.
            Assert.All(screens, b => Assert.False(UI.Get<Button>(login, b).Visible));

            id.Text = "admin";
            pw.Text = "admin";
            // The seeded admin/admin pair logs in without any dialog and shows all five buttons.
            Assert.Empty(UI.AnswerDialogs(() => UI.Click(login, "btnLogin_Click")));
            Assert.All(screens, b => Assert.True(UI.Get<Button>(login, b).Visible));
        }

        [Fact]
        public void NewerVersionOnTheUpdateServerIsAnnouncedAtLoad()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // StandIn fills {0} with the free port it picked before starting the process.
            using (StandIn server = new StandIn("-m http.server {0} --bind 127.0.0.1 --directory " + dir))
            {
                UpdateServer("http://127.0.0.1:" + server.Port);
                UpdateChecker checker = new UpdateChecker();
                File.WriteAllText(dir + "/norvevik_version.txt", "1.0.0.1\n");
                Assert.Single(UI.AnswerDialogs(() => new Login().Show()));
                Assert.True(checker.IsNewUpdateExists(new Version(1, 0, 0, 0)));
                File.WriteAllText(dir + "/norvevik_version.txt", "1.0.0.0\n");
                // An equal version raises no box, so only a strictly newer version is announced.
                Assert.Empty(UI.AnswerDialogs(() => new Login().Show()));
                Assert.False(checker.IsNewUpdateExists(new Version(1, 0, 0, 0)));
            }
            // The server process is killed when the using block ends. A check against this address
            // reports no update and leaves a non-empty last error.
            UpdateServer("http://127.0.0.1:9");
            UpdateChecker offline = new UpdateChecker();
            Assert.False(offline.IsNewUpdateExists(new Version(1, 0, 0, 0)));
            Assert.NotEqual("", offline.GetLastError());
        }
    }
}
