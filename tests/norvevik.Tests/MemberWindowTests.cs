/*
 * Checks that the Promise and Ast boards open the Desk.Main and Room.rMain member windows for the
 * booking in their grid's first row. The constructor seeds two members, each with one promise and
 * one aesthetic booking, placed so that each board's row 0 names a different member. OpenFrom
 * shows a board, selects a cell through grid_CellMouseDown, and picks a context-menu item. It then
 * returns the single open form of the wanted type. Rows flattens a window's grid into one string,
 * so a whole listing is compared at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    // Both boards open the member windows for the selected booking from their right-click menu.
    public class MemberWindowTests : IDisposable
    {
        public MemberWindowTests()
        {
            Db.Reset();
            // Kim holds today's promise and Lee today's aesthetic booking. A window that listed
            // the other member's rows, or the other table's, would fail the exact one-row
            // comparison.
            Db.Exec("insert into member (m_cnum, m_name, m_cel, m_manager) values ('1001', 'Kim', '0101', '1'), ('1002', 'Lee', '0102', '1'); " +
                    "insert into promises (p_ymd, p_time, p_mem, p_dr, p_size, p_seq, p_memo) values " +
                    "('" + Db.Day(0) + "', '10:00', 1, '2', '1', 1, 'kim visit'), ('" + Db.Day(3) + "', '11:00', 2, '1', '1', 1, 'lee visit'); " +
                    "insert into aesthetic (a_ymd, a_time, a_manager, a_mem, a_seq, a_code, a_memo) values " +
                    "('" + Db.Day(0) + "', '10:00', '1', 2, 1, '3', 'lee laser'), ('" + Db.Day(1) + "', '10:00', '1', 1, 1, '1', 'kim peel')");
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        static T OpenFrom<T>(Form board, int col, string item) where T : Form
        {
            board.Show();
            DataGridView grid = UI.Get<DataGridView>(board, "grid");
            UI.ClickCell(board, grid, col, 0);
            UI.CellMenu(board, grid, item);
            // Single fails the test if the menu opened no window of type T or more than one.
            return Application.OpenForms.OfType<T>().Single();
        }

        static string Rows(Form window)
        {
            DataGridView grid = UI.Get<DataGridView>(window, "grid");
            // Cell values are joined with commas and rows with semicolons. For the desk this gives
            // "date,10:00,Room 2,0,kim visit", with p_dr '2' shown as Room 2.
            return string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
        }

        [Fact]
        public void DeskMainListsTheSelectedMembersReservations()
        {
            // Column 2 is Room 2(1), where Kim's 10:00 booking with p_dr '2' sits in row 0.
            Desk.Main desk = OpenFrom<Desk.Main>(new Promise(), 2, "Front Desk");
            Assert.StartsWith("(1001) Kim", UI.Get<Label>(desk, "lblMember").Text);
            Assert.Equal(Db.Day(0) + ",10:00,Room 2,0,kim visit", Rows(desk));
        }

        [Fact]
        public void RoomMainListsTheSelectedMembersSkinCareBookings()
        {
            Room.rMain room = OpenFrom<Room.rMain>(new Ast(), 0, "Treatment Room");
            // The label puts the name first, then two spaces and the number. The desk label starts
            // with "(1001) Kim" instead.
            Assert.Equal("Lee  (1002)", UI.Get<Label>(room, "lblMember").Text);
            Assert.Equal(Db.Day(0) + ",10:00,Admin,Laser,lee laser", Rows(room));
        }
    }
}
