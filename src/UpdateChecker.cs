using System;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.IO;

namespace norvevik
{
    class UpdateChecker
    {
        private string updateServerAddress = "";
        private string versionInfoFileName = "norvevik_version.txt";
        private WebClient webClient = null;
        private string LastError = String.Empty;

        public UpdateChecker()
        {
            webClient = new WebClient();
        }

        public bool IsNewUpdateExists(Version currentVer)
        {
            try
            {
                string filePath = Application.StartupPath + "\\version_check.ini";
                if (File.Exists(filePath))
                {
                    StreamReader sr;
                    // The readers close the file and the download even when a line is missing.
                    using (sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read)))
                    {
                        updateServerAddress = sr.ReadLine().Trim();
                        versionInfoFileName = sr.ReadLine().Trim();
                    }

                    Stream stream = webClient.OpenRead(new Uri(updateServerAddress + "/" + versionInfoFileName));

                    if (stream != null)
                    {
                        Version newVer;
                        using (sr = new StreamReader(stream))
                            newVer = new Version(sr.ReadLine());
#if DEBUG
                        Debug.WriteLine("newVer:" + newVer.CompareTo(currentVer).ToString());
#endif
                        if (newVer.CompareTo(currentVer) > 0)
                            return true;
                        return false;
                    }
                }
                else
                {
                    File.WriteAllText(filePath, "http://updates.example/update/\r\nnorvevik_version.txt");
                }
            }
            catch
            {
                LastError = "버전 정보를 확인할 수 없습니다.";
                return false;
            }
            
            return false;
        }

        public string GetLastError()
        {
            return LastError;
        }
    }
}
