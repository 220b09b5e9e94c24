using MySql.Data.MySqlClient;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace norvevik
{
    /// <summary>
    /// Helpers shared by the screens: language, HTTP posts, lists, combos and Excel export.
    /// </summary>
    class Lib
    {
        ini myini = new ini();
        mysql my = new mysql();

        // "" reads [language] lang from wconfig.ini; the names are the column suffixes of the menus.
        public CultureInfo getLang(string lang)
        {
            if (lang == "") lang = myini.iniRead("language", "lang");
            switch (lang)
            {
                case "Korea": return new CultureInfo("ko-KR");
                case "English": return new CultureInfo("en-US");
                case "Chinese": return new CultureInfo("zh-CN");
                case "Japan": return new CultureInfo("ja-JP");
                case "Vietnam": return new CultureInfo("vi-VN");
                default: return CultureInfo.InvariantCulture;
            }
        }

        // Posts a form body and returns the answer's text.
        public string HttpPost(string url, string body)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return wc.UploadString(url, body);
            }
        }

        // First column as the item text, the others as its subitems.
        public void ListViewSet(ListView lv, string sql, params MySqlParameter[] par)
        {
            lv.Items.Clear();
            my.Open();
            foreach (DataRow dr in my.FillData(sql, par).Tables[0].Rows)
            {
                ListViewItem item = new ListViewItem(dr[0].ToString());
                for (int i = 1; i < dr.ItemArray.Length; i++)
                {
                    item.SubItems.Add(dr[i].ToString());
                }
                lv.Items.Add(item);
            }
            my.Close();
        }

        // Members whose name holds the text or whose chart number is the text: number, chart
        // number, name, phone.
        public void findMember(ListView lv, string text)
        {
            ListViewSet(lv, "select m_num, m_cnum, concat(m_name,' ',m_name2), m_cel from member where m_name like @name or m_cnum = @cnum order by m_name",
                new MySqlParameter("@name", "%" + text + "%"), new MySqlParameter("@cnum", text));
        }

        public void setCombo(ComboBox cb, string group)
        {
            setList(cb, "select c_num, c_name from code where c_gu = @gu order by c_sort", new MySqlParameter("@gu", group));
        }

        // Active users whose flag column (u_set1, u_set2) is on.
        public void setUser(ComboBox cb, string column)
        {
            setList(cb, "select u_no, u_name from user where u_yn = 'on' and " + column + " = 'on' order by u_sort");
        }

        // A first empty entry whose value is "", then value = first column, text = second.
        private void setList(ComboBox cb, string sql, params MySqlParameter[] par)
        {
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            items.Add(new KeyValuePair<string, string>("", ""));
            my.Open();
            foreach (DataRow dr in my.FillData(sql, par).Tables[0].Rows)
            {
                items.Add(new KeyValuePair<string, string>(dr[0].ToString(), dr[1].ToString()));
            }
            my.Close();
            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
            cb.DataSource = items;
        }

        // Writes the grid as an .xls workbook: optional column names, then each row's header and cells.
        public void SaveXls(bool header, SaveFileDialog dlg, DataGridView grid, ListView lv, string title)
        {
            dlg.Filter = "Excel (*.xls)|*.xls";
            dlg.FileName = title;
            if (dlg.ShowDialog() != DialogResult.OK) return;

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            int r = 0;
            if (header)
            {
                IRow row = sheet.CreateRow(r++);
                for (int c = 0; c < grid.ColumnCount; c++)
                {
                    row.CreateCell(c + 1).SetCellValue(grid.Columns[c].Name);
                }
            }
            foreach (DataGridViewRow gr in grid.Rows)
            {
                IRow row = sheet.CreateRow(r++);
                row.CreateCell(0).SetCellValue(Convert.ToString(gr.HeaderCell.Value));
                for (int c = 0; c < grid.ColumnCount; c++)
                {
                    row.CreateCell(c + 1).SetCellValue(Convert.ToString(gr.Cells[c].Value));
                }
            }
            using (FileStream fs = File.Create(dlg.FileName))
            {
                book.Write(fs);
            }
        }
    }
}
