/*
 * Exercises the Promise booking board: placing, editing, deleting and moving reservations, how
 * cell text and colours are built, the department filter and kept column widths. Each test resets
 * the database and seeds member 1001, Kim. Open builds and shows a new board and caches its grid,
 * so tests call it after their own inserts, and again after Close to see what carries over. Cells
 * are addressed as (column, row): the column comes from the room layout and the row from the
 * half-hour slot.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    // The seeded rooms make the columns Room 1(1), Room 1(2), Room 2(1); rows run 10:00, 10:30, ...
    public class PromiseTests : IDisposable
    {
        /// <summary>
        /// These fields are replaced on every Open. Dispose disposes whatever forms remain open.
        /// </summary>
        Promise board;
        DataGridView grid;

        public PromiseTests()
        {
            Db.Reset();
            Db.Exec("insert into member (m_cnum, m_name, m_manager) values ('1001', 'Kim', '1')");
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        void Open()
        {
            board = new Promise();
            board.Show();
            grid = UI.Get<DataGridView>(board, "grid");
        }

        [Fact]
        public void ReservationSavedThroughPromiseWinIsPlacedAndCutPasteMovesIt()
        {
            Open();
            // Column 1, row 2 is Room 1(2) at 11:00, since the rows run 10:00, 10:30, 11:00.
            PromiseWin win = UI.OpenCell<PromiseWin>(board, grid, 1, 2);
            // A click on another cell while the window is open leaves its slot as shown.
            UI.Press(grid, 2, 6, MouseButtons.Left);
            UI.Get<TextBox>(win, "txtFind").Text = "Kim";
            UI.Click(win, "btnFind_Click");
            UI.Get<ListView>(win, "lvMember").Items[0].Selected = true;
            UI.Get<TextBox>(win, "txtGu").Text = "First";
            UI.Get<TextBox>(win, "txtCode").Text = "Botox";
            UI.Get<TextBox>(win, "txtMemo").Text = "left cheek";
            // Status index 1 gives the LightYellow background checked below.
            UI.Get<ComboBox>(win, "cboStat").SelectedIndex = 1;
            UI.Click(win, "btnSave_Click");

            // The cell text has five lines: name with the gu value in brackets and the member
            // number, a number, the code, the memo, and the manager's name.
            Assert.Equal("Kim [First] (1001)\n1\nBotox\nleft cheek\nAdmin", grid.Rows[2].Cells[1].Value);
            Assert.Equal(Color.LightYellow, grid.Rows[2].Cells[1].Style.BackColor);
            Assert.Equal("Total : 1", UI.Get<Label>(board, "lblTotal").Text);

            // Right-clicks alone, as a user does: the menu acts on the cell clicked.
            UI.RightClick(grid, 1, 2, "Cut");
            UI.RightClick(grid, 2, 6, "Paste");
            // The vacated cell falls back to showing its slot's time.
            Assert.Equal("11:00", grid.Rows[2].Cells[1].Value);
            Assert.StartsWith("Kim [First] (1001)", grid.Rows[6].Cells[2].Value.ToString());
            // Room 2(1) maps to p_dr 2 and p_size 1, so the column name gives room then size. Room
            // 1(2) would be p_dr 1, p_size 2.
            Assert.Equal("13:00|2|1", Db.Rows("select concat(p_time, '|', p_dr, '|', p_size) from promises").Rows[0][0]);
        }

        [Fact]
        public void EditAndDeleteWorkOnTheBookedSlot()
        {
            // 10:30 is row 1, and p_dr '2' with size '1' is column 2.
            Db.Exec("insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq, p_stat, p_gu) values ('" + Db.Day(0) + "', '10:30', 1, '2', '1', 1, '0', 'First')");
            Open();
            UI.ClickCell(board, grid, 2, 1);
            PromiseWin win = UI.OpenCell<PromiseWin>(board, grid, 2, 1);
            Assert.Equal("First", UI.Get<TextBox>(win, "txtGu").Text);
            // Status index 2 gives BlanchedAlmond.
            UI.Get<ComboBox>(win, "cboStat").SelectedIndex = 2;
            UI.Click(win, "btnSave_Click");
            Assert.Equal(Color.BlanchedAlmond, grid.Rows[1].Cells[2].Style.BackColor);
            // One row remains, so saving an existing booking updates it instead of inserting
            // another.
            Assert.Equal(1, Db.Rows("select * from promises").Rows.Count);

            UI.ClickCell(board, grid, 2, 1);
            UI.Click(UI.OpenCell<PromiseWin>(board, grid, 2, 1), "btnDelete_Click");
            // Deleting frees the cell back to its time text and removes the row.
            Assert.Equal("10:30", grid.Rows[1].Cells[2].Value);
            Assert.Empty(Db.Rows("select * from promises").Rows);
        }

        [Fact]
        public void SaveWithNoMemberInsertsNothing()
        {
            Open();
            PromiseWin win = UI.OpenCell<PromiseWin>(board, grid, 0, 0);
            // With no member chosen, saving shows one message box, writes nothing and keeps the
            // window open.
            Assert.Single(UI.AnswerDialogs(() => UI.Click(win, "btnSave_Click")));
            Assert.Empty(Db.Rows("select * from promises").Rows);
            Assert.False(win.IsDisposed);

            // A member's first sequence is 1 also where MAX over no rows gives NULL.
            mysql my = new mysql();
            my.Open();
            Assert.Equal("1", my.getSeq("select max(p_seq) from promises"));
            my.Close();
        }

        [Fact]
        public void MemoWithLineBreakKeepsItsBookingWhole()
        {
            // The memo holds a CRLF inside it.
            Db.Exec("insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq, p_stat, p_memo) values ('" + Db.Day(0) + "', '10:00', 1, '1', '1', 1, '0', 'left\r\ncheek')");
            Open();
            // The line break shows as a space, so the cell still has five lines. The empty gu
            // gives "[]" and the missing code gives an empty third line.
            Assert.Equal("Kim [] (1001)\n1\n\nleft cheek\nAdmin", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void BookingColourOverridesTheStatusColour()
        {
            // Both bookings are at 10:00 in Room 1; sizes 1 and 2 put them in columns 0 and 1.
            Db.Exec("insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq, p_stat, p_color) values " +
                    "('" + Db.Day(0) + "', '10:00', 1, '1', '1', 1, '0', '#ffc0cb'), ('" + Db.Day(0) + "', '10:00', 1, '1', '2', 2, '0', '#ffffff')");
            Open();
            Assert.Equal(ColorTranslator.FromHtml("#ffc0cb"), grid.Rows[0].Cells[0].Style.BackColor);
            // A white p_color leaves the status colour in place, which is LightCyan for status
            // '0'.
            Assert.Equal(Color.LightCyan, grid.Rows[0].Cells[1].Style.BackColor);
        }

        [Fact]
        public void DepartmentFilterLeavesOtherDepartmentsRoomsOut()
        {
            Open();
            // The seeded rooms give three columns before any filter.
            Assert.Equal(3, grid.ColumnCount);
            ListView departments = UI.Get<ListView>(board, "listView1");
            UI.Click(board, "btnGwaView_Click");
            departments.Items.Cast<ListViewItem>().Single(i => i.Text == "Dermatology").Checked = true;
            // After Dermatology is checked, this second click leaves only Room 1's two columns.
            UI.Click(board, "btnGwaView_Click");
            Assert.Equal(new[] { "Room 1(1)", "Room 1(2)" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            board.Close();
            // The filter outlives the board. Db.Reset blanks the userinfo/gwas and
            // GridWidth/Promise ini keys, so no earlier test's filter or widths carry into a new
            // test.
            Open();
            Assert.Equal(2, grid.ColumnCount);
        }

        [Fact]
        public void ColumnWidthsAreKeptFromCloseToOpen()
        {
            Open();
            // 171 only has to differ from the default width so that keeping it is observable.
            grid.Columns[1].Width = 171;
            board.Close();
            Open();
            Assert.Equal(171, grid.Columns[1].Width);
        }
    }
}
