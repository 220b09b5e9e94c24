/*
 * Exercises the menu editor's main and sub lists against a reset database, checking the shown
 * order, the hidden number list and what survives reopening the form. SendMain and SendSub fill in
 * the English name and send it. The sub helper presses New first, while SendMain renames the
 * selected main entry or adds one on a fresh form or after New.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace norvevik.Tests
{
    // wconfig.ini's [language] lang is English, so the lists show the English names.
    public class IntraMenuTests : IDisposable
    {
        public IntraMenuTests()
        {
            Db.Reset();
        }

        public void Dispose()
        {
            UI.CloseAll();
        }

        static setup.IntraMenu Open()
        {
            setup.IntraMenu menu = new setup.IntraMenu();
            menu.Show();
            return menu;
        }

        static string[] Items(setup.IntraMenu menu, string list)
        {
            return UI.Get<ListBox>(menu, list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        static void SendMain(setup.IntraMenu menu, string english)
        {
            UI.Get<TextBox>(menu, "tEnM").Text = english;
            UI.Click(menu, "btnSend1_Click");
        }

        static void SendSub(setup.IntraMenu menu, string english)
        {
            UI.Click(menu, "btnNew2_Click");
            UI.Get<TextBox>(menu, "tEnS").Text = english;
            UI.Click(menu, "btnSend2_Click");
        }

        [Fact]
        public void MenusAreAddedRenamedAndReorderedForGood()
        {
            setup.IntraMenu menu = Open();
            SendMain(menu, "Notice");
            UI.Click(menu, "btnNew1_Click");
            // New is pressed before Board so the send adds a second entry instead of renaming
            // Notice.
            SendMain(menu, "Board");
            UI.Get<ListBox>(menu, "main").SelectedIndex = 0;
            SendSub(menu, "News");
            SendSub(menu, "Events");
            UI.Get<ListBox>(menu, "main").SelectedIndex = 1;
            // With Board selected, sending renames it to Boards.
            SendMain(menu, "Boards");

            UI.Get<ListBox>(menu, "main").SelectedIndex = 1;
            UI.Click(menu, "btnUp1_Click");
            Assert.Equal(new[] { "Boards", "Notice" }, Items(menu, "main"));
            // mainHid runs parallel to main with each entry's number, so it is reordered too, and
            // the edit boxes follow the moved item.
            Assert.Equal(new[] { "2", "1" }, Items(menu, "mainHid"));
            Assert.Equal("Boards", UI.Get<TextBox>(menu, "tEnM").Text);
            Assert.Equal("2", UI.Get<Label>(menu, "lblNumM").Text);

            UI.Get<ListBox>(menu, "main").SelectedIndex = 1;
            UI.Get<ListBox>(menu, "sub").SelectedIndex = 0;
            UI.Click(menu, "btnDown2_Click");
            // The moved sub stays selected, so its name remains in the edit box.
            Assert.Equal("News", UI.Get<TextBox>(menu, "tEnS").Text);
            menu.Close();

            // Reopening reads from the database, so this shows that the new order was stored.
            menu = Open();
            Assert.Equal(new[] { "Boards", "Notice" }, Items(menu, "main"));
            UI.Get<ListBox>(menu, "main").SelectedIndex = 1;
            Assert.Equal(new[] { "Events", "News" }, Items(menu, "sub"));
        }

        [Fact]
        public void MovingPastEitherEndChangesNothing()
        {
            // Two menus, A before B, with sort values 5 and 6.
            Db.Exec("insert into menu_main (main_name_English, main_sort) values ('A', 5), ('B', 6)");
            setup.IntraMenu menu = Open();
            UI.Get<ListBox>(menu, "main").SelectedIndex = 0;
            UI.Click(menu, "btnUp1_Click");
            UI.Get<ListBox>(menu, "main").SelectedIndex = 1;
            UI.Click(menu, "btnDown1_Click");
            Assert.Equal(new[] { "A", "B" }, Items(menu, "main"));
            Assert.Equal(new[] { "1", "2" }, Items(menu, "mainHid"));
            // The stored main_sort values are untouched, read in main_num order.
            Assert.Equal("5,6", string.Join(",", Db.Rows("select main_sort from menu_main order by main_num").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }
    }
}
