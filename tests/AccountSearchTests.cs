/*
 * Drives the UserList account search screen against the test database. Each test seeds
 * MasterDetails rows through RDDB, opens the form and waits until grdFull is bound, then sets
 * check boxes, radio buttons, the text box or the combo box, fires a click or key-up, and reads
 * the names from the List<MasterDetails> the grid is rebound to. Names clears the grid's
 * DataSource before each action, so the wait can tell a fresh result from the previous one. The
 * edit test reads rows back from the database, and the print test answers the print dialogs from a
 * timer, then opens the PDF that printing leaves in the user's PDF folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SymeDex;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    public class AccountSearchTests : ProgramTest
    {
        /// <summary>
        /// Every seeded date is worked out from today, so "due this month" and "three months
        /// behind" hold whatever day the tests run.
        /// </summary>
        static readonly DateTime Today = DateTime.Now.Date;
        /// <summary>
        /// This is the first day of the current month: on the 17th, AddDays(1 - 17) goes back 16
        /// days to the 1st.
        /// </summary>
        static readonly DateTime MonthStart = Today.AddDays(1 - Today.Day);

        /// <summary>
        /// Saves one account with a fixed amount and phone. The due and join dates are stored as
        /// yyyy-MM-dd text, and old moves LastUpdated ten days back, behind the last master run
        /// that SeedAccounts records as yesterday.
        /// </summary>
        MasterDetails Account(string number, string name, string paid, string nextDue, DateTime nextDueOn, DateTime joined, string aslaas = null, bool old = false)
        {
            MasterDetails master = new MasterDetails
            {
                AccountNumber = number, Username = name, Amount = "500", PaidInstalment = paid, NextDue = nextDue, Aslaas = aslaas, Phone = "9400000000",
                NextDueConverted = nextDueOn.ToString("yyyy-MM-dd"), JoinDateConverted = joined.ToString("yyyy-MM-dd"),
                LastUpdated = old ? Today.AddDays(-10) : DateTime.Now, isAslaasUpdated = true
            };
            Await(new RDDB().SaveMasterAsync(master));
            return master;
        }

        void SeedAccounts()
        {
            // The last master run is recorded as finished yesterday; account 2005, updated ten
            // days ago, is expected only when chkIncludeOld is checked.
            Await(new RDDB().SaveLastMasterAsync(new LastMasterProcessed { Completed = Today.AddDays(-1) }));
            // The seeded due days are the 5th (1001, 1003, 2005), the 10th (1004) and the 20th
            // (1002). rdFirst is expected to give 1001 and 1004, and rdSecond to give 1002.
            // Account 1001 has paid 59, holds an ASLAAS value and is due this month.
            Account("1001", "Anil", "59", "Due", MonthStart.AddDays(4), Today.AddYears(-4), "AS1");
            // Account 1002 has paid 60, has a null ASLAAS and is due three months back, so it
            // stays in the pending results.
            Account("1002", "Beena", "60", "Due", MonthStart.AddMonths(-3).AddDays(19), Today.AddYears(-4));
            // A COMPLETED account is expected only under rdComplete. It is left out of the "3
            // Accounts" count and out of rdAll.
            Account("1003", "Chandran", "60", "COMPLETED", MonthStart.AddDays(4), Today.AddYears(-5));
            // Account 1004 joined last month and is next due next month, so rdNew finds it and a
            // pending search drops it. Its empty ASLAAS is expected to count as "without ASLAAS",
            // just as 1002's null does.
            Account("1004", "Deepa", "10", "Due", MonthStart.AddMonths(1).AddDays(9), MonthStart.AddMonths(-1).AddDays(2), "");
            // This is the old account; its number 2005 also keeps it out of the typed
            // account-number search for "100".
            Account("2005", "Ellen", "59", "Due", MonthStart.AddDays(4), Today.AddYears(-4), old: true);
        }

        UserList OpenAccountSearch()
        {
            UserList form = new UserList();
            form.Show();
            // Waiting for a DataSource means the form's first load has finished.
            Pump(() => Find<DataGridView>(form, "grdFull").DataSource != null);
            return form;
        }

        static string Names(UserList form, Action action)
        {
            DataGridView grid = Find<DataGridView>(form, "grdFull");
            // Clearing the source first lets the wait below see only this action's result, even
            // when it returns the same rows as before.
            grid.DataSource = null;
            action();
            Pump(() => grid.DataSource != null);
            // The names are sorted and joined, e.g. "Anil,Beena,Deepa", so the assertions do not
            // depend on grid order.
            return string.Join(",", ((List<MasterDetails>)grid.DataSource).Select(m => m.Username).OrderBy(n => n));
        }

        static string OptionSearch(UserList form, string option, bool pending = false, bool includeOld = false)
        {
            // Both check boxes are set on every call, so a value from an earlier search never
            // carries over.
            Find<CheckBox>(form, "chkPending").Checked = pending;
            Find<CheckBox>(form, "chkIncludeOld").Checked = includeOld;
            Find<RadioButton>(form, option).Checked = true;
            return Names(form, () => Click(form, "btnSearch"));
        }

        static string Typed(UserList form, string by, string text)
        {
            Find<RadioButton>(form, by).Checked = true;
            TextBox box = Find<TextBox>(form, "TxtSearch");
            box.Text = text;
            // The text is set before a key-up is raised on the box, and the key-up is the event
            // the search runs on.
            return Names(form, () => Raise(box, "OnKeyUp", new KeyEventArgs(Keys.A)));
        }

        [Fact]
        public void OptionSearchesReachTheirAccounts()
        {
            SeedAccounts();
            UserList form = OpenAccountSearch();
            // The initial load counts 1001, 1002 and 1004; the completed and old accounts are left
            // out.
            Assert.Equal("3 Accounts", Find<Label>(form, "lblCount").Text);
            Assert.Equal("Anil,Beena,Deepa", OptionSearch(form, "rdAll"));
            Assert.Equal("Anil,Beena,Deepa,Ellen", OptionSearch(form, "rdAll", includeOld: true));
            Assert.Equal("Anil", OptionSearch(form, "rd59"));
            Assert.Equal("Beena", OptionSearch(form, "rd60"));
            Assert.Equal("Chandran", OptionSearch(form, "rdComplete"));
            Assert.Equal("Deepa", OptionSearch(form, "rdNew"));
            Assert.Equal("Anil,Deepa", OptionSearch(form, "rdFirst"));
            Assert.Equal("Beena", OptionSearch(form, "rdSecond"));
            // With pending checked, 1004 (due next month) drops out of rdFirst, while 1002 (three
            // months behind) stays in rdSecond.
            Assert.Equal("Anil", OptionSearch(form, "rdFirst", pending: true));
            Assert.Equal("Beena", OptionSearch(form, "rdSecond", pending: true));
        }

        [Fact]
        public void SearchAsYouTypePendingMonthsAndAslaasFilters()
        {
            SeedAccounts();
            UserList form = OpenAccountSearch();
            Assert.Equal("Beena", Typed(form, "rdName", "eena"));
            // "100" matches 1001, 1002 and 1004. Account 1003 is completed, and 2005 does not
            // contain "100".
            Assert.Equal("Anil,Beena,Deepa", Typed(form, "rdAccountNumber", "100"));
            Assert.Equal("Deepa", Typed(form, "rdID", "4"));

            ComboBox months = Find<ComboBox>(form, "cmbPending");
            // Index 2 is expected to pick account 1002 alone, and not 1001, which is due only this
            // month.
            months.SelectedIndex = 2;
            Assert.Equal("Beena", Names(form, () => Click(form, "btnSearchPending")));

            // Only one ASLAAS box is checked per click, so each search applies a single filter.
            Find<CheckBox>(form, "chkWithAslass").Checked = true;
            Assert.Equal("Anil", Names(form, () => Click(form, "btnAsLass")));
            Find<CheckBox>(form, "chkWithAslass").Checked = false;
            Find<CheckBox>(form, "chkWithoutAslass").Checked = true;
            Assert.Equal("Beena,Deepa", Names(form, () => Click(form, "btnAsLass")));
        }

        [Fact]
        public void GridEditIsSavedAndAnAslaasChangeClearsTheUpdatedFlag()
        {
            SeedAccounts();
            UserList form = OpenAccountSearch();
            // A search in another open Account Search does not change what this one's edits save.
            OptionSearch(OpenAccountSearch(), "rd60");
            DataGridView grid = Find<DataGridView>(form, "grdFull");
            // The row is found by name because the test does not fix the grid's row order.
            int row = ((List<MasterDetails>)grid.DataSource).FindIndex(m => m.Username == "Anil");
            // Account 1001 is re-read from the database on every call, so the waits below see only
            // what the form has saved.
            Func<MasterDetails> stored = () => Await(new RDDB().GetMastersDetailsAsync("1001")).Single();

            // Column 9 holds the phone. A phone edit is expected to be saved with the
            // ASLAAS-updated flag left true.
            Edit(grid, row, 9, "9811111111");
            Pump(() => stored().Phone == "9811111111");
            Assert.True(stored().isAslaasUpdated);

            // Column 8 holds ASLAAS. Changing it is expected to clear isAslaasUpdated, which puts
            // the account back among those the ASLAAS screen counts as pending.
            Edit(grid, row, 8, "AS9");
            Pump(() => stored().Aslaas == "AS9");
            Assert.False(stored().isAslaasUpdated);
        }

        static void Edit(DataGridView grid, int row, int column, string text)
        {
            // BeginEdit acts on the current cell, so CurrentCell is set first; BeginEdit returns
            // false when that cell cannot be edited.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            // EndEdit commits the typed text to the bound row. The database write follows
            // asynchronously, hence the Pump after each edit.
            grid.EndEdit();
        }

        [Fact]
        public void PrintSendsEveryRowOfTheGridAcrossPages()
        {
            Await(new RDDB().SaveLastMasterAsync(new LastMasterProcessed { Completed = Today.AddDays(-1) }));
            // Seventy rows make the printout span several pages. D2 names them Holder01 to
            // Holder70, so no name is a substring of another; without it, Holder1 would also match
            // Holder10 to Holder19.
            for (int i = 1; i <= 70; i++)
                Account((3000 + i).ToString(), "Holder" + i.ToString("D2"), "5", "Due", Today, Today);
            UserList form = OpenAccountSearch();
            string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Counting the PDFs already present lets the wait below spot the new file even when
            // older ones exist.
            int before = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").Length : 0;
            // The print click shows dialogs that block until closed. This Windows Forms timer
            // keeps ticking inside their message loops and answers them.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The user looks at the preview, closes it, then presses OK in the print dialog.
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                // A tick does nothing while a PrintingDialog is visible; otherwise it closes any
                // preview and presses OK on a DialogForm.
                if (open.Any(f => f.GetType().Name == "PrintingDialog" && f.Visible))
                    return;
                open.OfType<PrintPreviewDialog>().FirstOrDefault()?.Close();
                open.Where(f => f.GetType().Name == "DialogForm").SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "OK")?.PerformClick();
            };
            timer.Start();
            Click(form, "btnPrint");
            timer.Dispose();
            Pump(() => Directory.Exists(pdfFolder) && Directory.GetFiles(pdfFolder, "*.pdf").Length > before, 60);
            Pump(2000);
            // The newest PDF by write time is taken as this run's output.
            string file = Directory.GetFiles(pdfFolder, "*.pdf").OrderBy(File.GetLastWriteTime).Last();
            using (PdfDocument document = PdfDocument.Open(file))
            {
                string[] pages = document.GetPages().Select(p => p.Text).ToArray();
                // Every page must repeat the "Account Details" title and the Name header, and each
                // holder must appear on exactly one page, so no row is lost or doubled at a page
                // break.
                Assert.True(pages.Length > 1);
                Assert.All(pages, p => Assert.Contains("Account Details", p));
                Assert.All(pages, p => Assert.Contains("Name", p));
                for (int i = 1; i <= 70; i++)
                    Assert.Single(pages, p => p.Contains("Holder" + i.ToString("D2")));
            }
        }
    }
}
