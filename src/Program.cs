using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Security.Principal;

namespace norvevik
{
    static class Program
    {
        ///<summary>
        /// The main entry point for the application.
        ///</summary>
        [STAThread]
        static void Main()
        {
            if (!IsAdministrator())
            {
                try
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.UseShellExecute = true;
                    processStartInfo.FileName = Application.ExecutablePath;
                    processStartInfo.WorkingDirectory = Environment.CurrentDirectory;
                    // The "runas" verb needs UseShellExecute set to true and asks Windows to start
                    // the new copy with administrator rights.
                    processStartInfo.Verb = "runas";
                    Process.Start(processStartInfo);
                    return; // leave and cancel old instance of this program
                }
                catch (Exception ex)
                {

                    // Shown when elevation fails, including when the user declines the prompt; the
                    // program then ends without opening the login window.
                    MessageBox.Show(ex.Message);

                }
            }

else
            {

                //allow only one instance of this program to run 
                string mutexName = "norvevik";
                // The true flag asks for initial ownership, but the next wait decides whether this
                // copy may run; the mutex must stay referenced until the login window closes.
                var mutex = new Mutex(true, mutexName);
                var allowedTimeSpan = new TimeSpan(0, 0, 1);
                // Waits at most one second so a copy that is just closing can release the name; if
                // another copy holds it, this copy exits.
                bool hasHandle = mutex.WaitOne(allowedTimeSpan);
                if (!hasHandle)
                {
                    return; // leave and cancel new instance of this program that appears while old instance is running
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Login());
                // Keeps the mutex from being collected, which would free the name, while Login runs.
                GC.KeepAlive(mutex);
            }

        }
        /// <summary>
        /// Returns false when no identity is available.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (identity != null)
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return false;
        }





    }
}
