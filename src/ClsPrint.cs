using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace norvevik
{
    /// <summary>
    /// Prints a board's grid: the title, the column names, then each row with its header and cell
    /// texts, going on to further pages when the rows do not fit.
    /// </summary>
    class ClsPrint
    {
        DataGridView grid;
        string title;
        PrintDocument doc = new PrintDocument();
        int row;

        public ClsPrint(DataGridView grid, string title)
        {
            this.grid = grid;
            this.title = title;
            doc.DocumentName = title;
            doc.BeginPrint += delegate (object sender, PrintEventArgs e) { row = 0; };
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
        }

        public void PrintForm()
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = doc;
            dlg.Width = 900;
            dlg.Height = 700;
            // Mono's preview leaves its Print button without work and its own preview controller on
            // the document; the button prints to the default printer here.
            foreach (Control c in dlg.Controls)
            {
                ToolBar bar = c as ToolBar;
                if (bar == null) continue;
                bar.ButtonClick += delegate (object sender, ToolBarButtonClickEventArgs e)
                {
                    if (bar.Buttons.IndexOf(e.Button) != 0) return;
                    doc.PrintController = new StandardPrintController();
                    doc.Print();
                };
            }
            dlg.ShowDialog();
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // On paper Mono puts text in the wrong place, or leaves it out, in the default unit
            // (hundredths of an inch, as the margins are), so paper is drawn in points.
            float unit = 1;
            if (!doc.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                unit = 0.72f;
            }
            RectangleF m = new RectangleF(e.MarginBounds.X * unit, e.MarginBounds.Y * unit, e.MarginBounds.Width * unit, e.MarginBounds.Height * unit);
            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                // The row headers and the columns share the page width as they share the grid's.
                float total = grid.RowHeadersWidth;
                foreach (DataGridViewColumn col in grid.Columns) total += col.Width;
                float scale = m.Width / total;
                float y = m.Top;

                g.DrawString(title, bold, Brushes.Black, m.Left, y);
                y += bold.GetHeight(g) * 2;

                string[] names = new string[grid.ColumnCount + 1];
                names[0] = "";
                for (int c = 0; c < grid.ColumnCount; c++) names[c + 1] = grid.Columns[c].Name;
                y += DrawRow(g, bold, names, scale, m.Left, y);

                bool first = true;
                while (row < grid.RowCount)
                {
                    string[] cells = new string[grid.ColumnCount + 1];
                    cells[0] = Convert.ToString(grid.Rows[row].HeaderCell.Value);
                    for (int c = 0; c < grid.ColumnCount; c++) cells[c + 1] = Convert.ToString(grid.Rows[row].Cells[c].Value);
                    if (!first && y + RowHeight(g, font, cells, scale) > m.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    y += DrawRow(g, font, cells, scale, m.Left, y);
                    first = false;
                    row++;
                }
                e.HasMorePages = false;
            }
        }

        private float Width(int index, float scale)
        {
            return (index == 0 ? grid.RowHeadersWidth : grid.Columns[index - 1].Width) * scale;
        }

        private float RowHeight(Graphics g, Font font, string[] cells, float scale)
        {
            float h = font.GetHeight(g);
            for (int c = 0; c < cells.Length; c++)
            {
                h = Math.Max(h, g.MeasureString(cells[c], font, (int)Width(c, scale)).Height);
            }
            return h + 4;
        }

        // Draws one row of boxed, wrapped cells and returns its height.
        private float DrawRow(Graphics g, Font font, string[] cells, float scale, float x, float y)
        {
            float h = RowHeight(g, font, cells, scale);
            for (int c = 0; c < cells.Length; c++)
            {
                RectangleF box = new RectangleF(x, y, Width(c, scale), h);
                g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                g.DrawString(cells[c], font, Brushes.Black, box);
                x += box.Width;
            }
            return h;
        }
    }
}
