using System;
using System.Text;

namespace norvevik
{
    /// <summary>
    /// Settings in wconfig.ini beside the exe, the same file that mysql.Open reads.
    /// </summary>
    class ini
    {
        String path = AppDomain.CurrentDomain.BaseDirectory + "\\wconfig.ini";

        // Returns "" when the key is not set.
        public string iniRead(string section, string key)
        {
            StringBuilder temp = new StringBuilder(512);
            mysql.ini2.GetPrivateProfileString(section, key, "", temp, 512, path);
            return temp.ToString();
        }

        public void iniWrite(string section, string key, string value)
        {
            mysql.ini2.WritePrivateProfileString(section, key, value, path);
        }
    }
}
