/*
 * Drives the Ast board and its AstWin dialog against a reset database, checking cell text, colours
 * and stored rows. Each test adds a second staff member and the member Lee Jun, whom the inserted
 * bookings refer to as a_mem 1, and Dispose closes every window left open. Cells are given column
 * first, then row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    // Staff columns: Admin (u_no 1) and Park (u_no 2); treatments Peel 1, Mask 2, Laser 3.
    public class AstTests : IDisposable
    {
        Ast board;
        DataGridView grid;

        public AstTests()
        {
            Db.Reset();
            Db.Exec("insert into user (u_name, u_set1, u_sort) values ('Park', 'on', 1); " +
                    "insert into member (m_cnum, m_name, m_name2) values ('1002', 'Lee', 'Jun')");
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        void Open()
        {
            board = new Ast();
            board.Show();
            grid = UI.Get<DataGridView>(board, "grid");
        }

        [Fact]
        public void BookingSavedThroughAstWinShowsItsTreatmentsAndCutPasteMovesIt()
        {
            Open();
            AstWin win = UI.OpenCell<AstWin>(board, grid, 0, 2);
            // A click on another cell while the window is open leaves its slot as shown.
            UI.Press(grid, 1, 4, MouseButtons.Left);
            UI.Get<TextBox>(win, "txtFind").Text = "1002";
            UI.Click(win, "btnFind_Click");
            UI.Get<ListView>(win, "lvMember").Items[0].Selected = true;
            // The main treatment is Laser; the two checked extras are Peel and Mask.
            UI.Get<ComboBox>(win, "cboCode").SelectedValue = "3";
            ListView extra = UI.Get<ListView>(win, "lvCodes");
            extra.Items[0].Checked = true;
            extra.Items[1].Checked = true;
            UI.Get<TextBox>(win, "txtMemo").Text = "dry skin";
            UI.Click(win, "btnSave_Click");

            // Cell text is name(chart), main then extra treatments, memo and a final "1"; the
            // extras are stored as "1,2".
            Assert.Equal("Lee Jun(1002)\nLaser/Peel/Mask\ndry skin\n1", grid.Rows[2].Cells[0].Value);
            Assert.Equal("1,2", Db.Rows("select al_codes from aesthetic_list").Rows[0][0]);

            // Right-clicks alone, as a user does: the menu acts on the cell clicked.
            UI.RightClick(grid, 0, 2, "Cut");
            UI.RightClick(grid, 1, 4, "Paste");
            // The emptied cell falls back to its time label, and the booking appears whole at the
            // pasted cell.
            Assert.Equal("11:00", grid.Rows[2].Cells[0].Value);
            Assert.Equal("Lee Jun(1002)\nLaser/Peel/Mask\ndry skin\n1", grid.Rows[4].Cells[1].Value);

            // After a booked cell, an empty one holds no booking to cut.
            UI.Press(grid, 1, 4, MouseButtons.Left);
            UI.RightClick(grid, 0, 0, "Cut");
            Assert.Equal("", board._cp_no);
        }

        [Fact]
        public void EditAndDeleteWorkOnTheBookedSlot()
        {
            // One Peel booking for Park at 10:00 today, so it sits in column 1, row 0, with an
            // empty extras row.
            Db.Exec("insert into aesthetic (a_ymd, a_time, a_manager, a_mem, a_seq, a_code) values ('" + Db.Day(0) + "', '10:00', '2', 1, 1, '1'); " +
                    "insert into aesthetic_list values (1, 1, '')");
            Open();
            UI.ClickCell(board, grid, 1, 0);
            AstWin win = UI.OpenCell<AstWin>(board, grid, 1, 0);
            Assert.Equal("1", UI.Get<ComboBox>(win, "cboCode").SelectedValue);
            // Checking Mask adds it after the main treatment.
            UI.Get<ListView>(win, "lvCodes").Items[1].Checked = true;
            UI.Click(win, "btnSave_Click");
            Assert.StartsWith("Lee Jun(1002)\nPeel/Mask\n", grid.Rows[0].Cells[1].Value.ToString());

            UI.ClickCell(board, grid, 1, 0);
            UI.Click(UI.OpenCell<AstWin>(board, grid, 1, 0), "btnDelete_Click");
            Assert.Equal("10:00", grid.Rows[0].Cells[1].Value);
            // The cross join is empty when either table is, so this holds once the booking or its
            // list row is gone.
            Assert.Empty(Db.Rows("select * from aesthetic a, aesthetic_list b").Rows);
        }

        [Fact]
        public void SaveWithNoMemberInsertsNothing()
        {
            Open();
            AstWin win = UI.OpenCell<AstWin>(board, grid, 0, 0);
            // Exactly one dialog appears, and no row is written.
            Assert.Single(UI.AnswerDialogs(() => UI.Click(win, "btnSave_Click")));
            Assert.Empty(Db.Rows("select * from aesthetic").Rows);
        }

        [Fact]
        public void BottomRowWithoutTimeOpensNothing()
        {
            Open();
            // The last row has no time, so a double-click there must open no owned window.
            UI.Call(board, "grid_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, grid.RowCount - 1));
            Assert.Empty(board.OwnedForms);
        }

        [Fact]
        public void MemoWithLineBreakKeepsItsBookingWhole()
        {
            Db.Exec("insert into aesthetic (a_ymd, a_time, a_manager, a_mem, a_seq, a_code, a_memo) values ('" + Db.Day(0) + "', '10:00', '1', 1, 1, '1', 'dry\r\nskin')");
            Open();
            // The CR LF in the memo becomes a space, so the text keeps its four lines.
            Assert.Equal("Lee Jun(1002)\nPeel\ndry skin\n1", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void CheckedBookingIsCyanAndUncheckedPink()
        {
            // Same time, different staff: a_check 'on' lands in column 0 and '' in column 1.
            Db.Exec("insert into aesthetic (a_ymd, a_time, a_manager, a_mem, a_seq, a_check) values " +
                    "('" + Db.Day(0) + "', '10:00', '1', 1, 1, 'on'), ('" + Db.Day(0) + "', '10:00', '2', 1, 2, '')");
            Open();
            Assert.Equal(Color.LightCyan, grid.Rows[0].Cells[0].Style.BackColor);
            Assert.Equal(Color.MistyRose, grid.Rows[0].Cells[1].Style.BackColor);
        }
    }
}
