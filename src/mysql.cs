/*
 * Connects to a MySQL database whose server and database names come from an INI file beside the
 * executable, then runs SQL text through helper methods. Open must run first, because it builds
 * and opens the connection that every other method passes to its commands. Close releases that
 * connection. Most helpers store a new command or adapter in the shared fields, so each call
 * replaces the previous one. The nested class declares the Windows profile-string functions used
 * to read the settings.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
namespace norvevik
{
    class mysql
    {
        /// <summary>
        /// Used here only to write default settings when the INI file is missing; reading goes
        /// through ini2 directly.
        /// </summary>
        ini myini = new ini();
        MySqlConnection con;
        MySqlCommand cmd;
        MySqlDataAdapter adpt;
        DataSet ds;
        DataView dv;

        public String dbServer = "";
        public String dbName = "";


        /// <summary>
        /// If the file is absent, defaults are written through myini before both values are read
        /// back from the path. A key missing from the file yields "0" as its value.
        /// </summary>
        public void Open()
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "\\wconfig.ini";

            if (!File.Exists(path))
            {
                myini.iniWrite("Mysql", "dbServer", "192.168.0.160");
                myini.iniWrite("Mysql", "dbName", "dbname");
                myini.iniWrite("HTTP", "URL", "http://192.168.0.160");
            }

            // The same buffer serves both reads; each GetPrivateProfileString call overwrites what
            // the previous one left, and values are limited to 512 characters.
            StringBuilder temp = new StringBuilder(512);
            ini2.GetPrivateProfileString("Mysql", "dbServer", "0", temp, 512, path);
            dbServer = Convert.ToString(temp);

            ini2.GetPrivateProfileString("Mysql", "dbName", "0", temp, 512, path);
            dbName = Convert.ToString(temp);

            string strCon;
            // Only the server and database names come from the file; the user, character set and
            // SSL mode are fixed in this string.
            strCon = "Data Source=" + dbServer + "; database=" + dbName + "; user id=root; password=YOUR_PASSWORD;CharSet=utf8;SslMode=None";

            con = new MySqlConnection(strCon);
            con.Open();
        }

        public void Close()
        {
            con.Close();
        }

        public int ExecuteNonQuery(string strCmd)
        {
            //書き込みSQLの呼び出し
            cmd = new MySqlCommand(strCmd, con);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Parameters bind by name, so each placeholder in strCmd needs a matching parameter name
        /// in par.
        /// </summary>
        public int ExecuteNonQuery(string strCmd, params MySqlParameter[] par)
        {
            cmd = new MySqlCommand(strCmd, con);
            cmd.Parameters.AddRange(par);
            return cmd.ExecuteNonQuery();
        }

        public void ExecuteNonQueryPar(string strCmd, byte[] pic)
        {

            //書き込みSQLの呼び出し
            cmd = new MySqlCommand(strCmd, con);
            cmd.Parameters.AddWithValue("@img", pic);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The open reader occupies the connection until the caller disposes it; MySQL allows one
        /// open reader per connection, so other calls on this class fail until then.
        /// </summary>
        public MySqlDataReader ExecuteReader(string strCmd)
        {
            cmd = new MySqlCommand(strCmd, con);
            return cmd.ExecuteReader();
        }

        public object MyExecuteScalar(string strCmd)
        {
            cmd = new MySqlCommand(strCmd, con);
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Fills a new DataSet under strTableName and returns a view over that table, so sorting or
        /// filtering the view does not query the database again.
        /// </summary>
        public DataView GetDataView(string strCmd, string strTableName)
        {
            adpt = new MySqlDataAdapter();
            adpt.SelectCommand = new MySqlCommand(strCmd, con);

            ds = new DataSet();
            adpt.Fill(ds, strTableName);

            dv = new DataView(ds.Tables[strTableName]);
            return dv;
        }

        /// <summary>
        /// Returns 1 when the query yields any row and 0 otherwise, not a row count; the reader is
        /// disposed before the method returns.
        /// </summary>
        public int RecordCount(string strCmd)
        {
            cmd = new MySqlCommand(strCmd, con);
            using (MySqlDataReader wDataReader = cmd.ExecuteReader())
            {
                if (wDataReader.HasRows)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public DataSet FillData(string strCmd)
        {
            // Every backslash is removed from the SQL text before it runs, so a literal 'a\b'
            // reaches the server as 'ab'.
            strCmd = strCmd.Replace(@"\", "");

            DataSet DS = new DataSet();
            MySqlDataAdapter MA = new MySqlDataAdapter(strCmd, con);
            MA.Fill(DS);
            return DS;
        }

        public DataSet FillData(string strCmd, params MySqlParameter[] par)
        {
            DataSet DS = new DataSet();
            MySqlDataAdapter MA = new MySqlDataAdapter(strCmd, con);
            MA.SelectCommand.Parameters.AddRange(par);
            MA.Fill(DS);
            return DS;
        }

        public string getSeq(string sql)
        {

            string cursor;

            // ExecuteScalar yields null when the query returns no rows, and DBNull for a NULL
            // value such as MAX over an empty table; either way the sequence starts at "1".
            object first = MyExecuteScalar(sql);
            if (first == null || first is DBNull)
            {
                cursor = "1";
            }
            else
            {
                // The query runs a second time here, and the text of that second result is
                // returned.
                cursor = MyExecuteScalar(sql).ToString();
            }

            return cursor;


        }

        public string getSeq(string sql, params MySqlParameter[] par)
        {
            cmd = new MySqlCommand(sql, con);
            cmd.Parameters.AddRange(par);
            object cursor = cmd.ExecuteScalar();
            // Only a null result maps to "1"; a DBNull result goes through ToString instead.
            return cursor == null ? "1" : cursor.ToString();
        }

        /// <summary>
        /// Of these imports, this class calls only GetPrivateProfileString.
        /// </summary>
        public class ini2
        {

            [DllImport("kernel32")]
            public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

            [DllImport("kernel32")]
            public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

            [DllImport("kernel32")]
            public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        }

    }
}
