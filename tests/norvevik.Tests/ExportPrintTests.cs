/*
 * Checks the Promise board's Excel export and its printing through ClsPrint against one seeded
 * booking: Kim at 10:30 in room 1, size 2, type First. The export test points the save dialog at a
 * fresh temporary folder and reads the single .xls back with NPOI.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    public class ExportPrintTests : IDisposable
    {
        public ExportPrintTests()
        {
            Db.Reset();
            Db.Exec("insert into member (m_cnum, m_name) values ('1001', 'Kim'); " +
                    "insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq, p_gu) values ('" + Db.Day(0) + "', '10:30', 1, '1', '2', 1, 'First')");
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        [Fact]
        public void XlsButtonSavesTheBoardsRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Promise board = new Promise();
            board.Show();
            UI.Get<SaveFileDialog>(board, "saveFileDialog1").InitialDirectory = dir;
            // At least one dialog must be shown and answered for the export to run.
            Assert.NotEmpty(UI.AnswerDialogs(() => UI.Click(board, "btnXls_Click")));

            string[] files = Directory.GetFiles(dir, "*.xls");
            Assert.Single(files);
            using (FileStream file = File.OpenRead(files[0]))
            {
                ISheet sheet = new HSSFWorkbook(file).GetSheetAt(0);
                // Row 0 holds the room headers; the 10:30 slot is on row 2, with its time in both
                // of the first two columns.
                Assert.Equal("Room 1(2)", sheet.GetRow(0).GetCell(2).StringCellValue);
                Assert.Equal("10:30", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.StartsWith("Kim [First] (1001)\n1", sheet.GetRow(2).GetCell(2).StringCellValue);
                Assert.Equal("10:30", sheet.GetRow(2).GetCell(1).StringCellValue);
            }
            Directory.Delete(dir, true);
        }

        static int Pages(DataGridView grid)
        {
            // A preview controller renders pages in memory rather than to a printer, so their
            // count is the page total.
            PrintDocument doc = UI.Get<PrintDocument>(new ClsPrint(grid, "Reservations"), "doc");
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            return preview.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintGoesOnToFurtherPagesOnlyWhenTheRowsDoNotFit()
        {
            Promise board = new Promise();
            board.Show();
            DataGridView grid = UI.Get<DataGridView>(board, "grid");
            Assert.Equal(1, Pages(grid));
            // 120 rows cannot fit one page, so printing must go on.
            grid.RowCount = 120;
            Assert.True(Pages(grid) > 1);
        }
    }
}
