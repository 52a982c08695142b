/*
 * Tests the Settings screen on a database seeded with an agent whose password is marked as failed
 * and with settings of 4 copies. Open waits until txtCopies shows 4, which means the stored
 * settings are in the form. The tests check the agent save field by field before it writes,
 * require a positive whole number of copies, treat the two template boxes as an exclusive pair,
 * and restore a backup made from the screen byte for byte.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SymeDex;
using Xunit;

namespace Tests
{
    public class SettingsTests : ProgramTest
    {
        Settings Open(bool printDefault = false)
        {
            RDDB db = new RDDB();
            Await(db.SaveAgentDetails(new AgentDetails { Agent_Name = "Ravi", DOP_ID = "DOP1", Password = "secretpass1", PasswordFailed = 1 }));
            Await(db.SaveSettings(new GeneralSettings { Copies = 4, PrintDefault = printDefault }));
            Settings form = new Settings();
            form.Show();
            Pump(() => Find<TextBox>(form, "txtCopies").Text == "4");
            return form;
        }

        [Fact]
        public void SaveAgentDetailsChecksNamePasswordAndPhoneThenSaves()
        {
            Settings form = Open();
            // The checks run in the order name, password, phone, so each case fixes the earlier
            // fields before testing the next one.
            Action save = () => Click(form, "btnSaveAgentDetails");
            // A name made only of a space is rejected.
            Find<TextBox>(form, "txtName").Text = " ";
            Assert.Equal(new[] { "Please check Agent Name" }, MessagesOf(save));
            Find<TextBox>(form, "txtName").Text = "Ravi Kumar";
            Find<TextBox>(form, "txtPass").Text = "short";
            Assert.Equal(new[] { "Please check DOP Password" }, MessagesOf(save));
            // Both 5 and 29 characters fail, while the 11-character password passes.
            Find<TextBox>(form, "txtPass").Text = new string('p', 29);
            Assert.Equal(new[] { "Please check DOP Password" }, MessagesOf(save));
            Find<TextBox>(form, "txtPass").Text = "newsecret12";
            Find<TextBox>(form, "txtPhone").Text = "12345678";
            Assert.Equal(new[] { "Please check Phone Number" }, MessagesOf(save));
            // None of the rejected saves changed the stored agent.
            Assert.Equal("Ravi", Await(new RDDB().GetAgentDetails()).Single().Agent_Name);

            Find<TextBox>(form, "txtPhone").Text = "9400000000";
            Find<TextBox>(form, "txtBranch").Text = "Kochi HO";
            save();
            Pump(() => Find<Label>(form, "lblResultAgent").Text == "Agent Details Saved.");
            AgentDetails agent = Await(new RDDB().GetAgentDetails()).Single();
            // A successful save also resets PasswordFailed from 1 to 0.
            Assert.Equal(new object[] { "Ravi Kumar", "newsecret12", "9400000000", "Kochi HO", 0 }, new object[] { agent.Agent_Name, agent.Password, agent.Phone, agent.Branch, agent.PasswordFailed });
        }

        [Fact]
        public void SaveSettingsNeedsAPositiveWholeNumberOfCopies()
        {
            Settings form = Open();
            Label result = Find<Label>(form, "lblResult");
            Find<TextBox>(form, "txtCopies").Text = "two";
            Click(form, "btnSaveSettings");
            // The refusal is read right after the click, with no wait.
            Assert.Equal("Invalid Number of Copies", result.Text);
            Find<TextBox>(form, "txtCopies").Text = "2";
            Find<CheckBox>(form, "chkCounter").Checked = true;
            Click(form, "btnSaveSettings");
            Pump(() => result.Text == "Settings Saved.");
            GeneralSettings settings = Await(new RDDB().GetSettings()).Single();
            Assert.Equal(2, settings.Copies);
            Assert.True(settings.PaySlipCounterFoil);
        }

        [Fact]
        public void TemplateBoxesStayAnExclusivePair()
        {
            // With PrintDefault stored as true, the default box opens checked and the custom box
            // unchecked.
            Settings form = Open(printDefault: true);
            CheckBox defaultTemplate = Find<CheckBox>(form, "chkDefaultTemplate"), customTemplate = Find<CheckBox>(form, "chkCustomTemplate");
            Assert.True(defaultTemplate.Checked);
            Assert.False(customTemplate.Checked);
            // Clicking either box checks it and unchecks the other.
            Raise(customTemplate, "OnClick", EventArgs.Empty);
            Assert.True(customTemplate.Checked);
            Assert.False(defaultTemplate.Checked);
            Raise(defaultTemplate, "OnClick", EventArgs.Empty);
            Assert.True(defaultTemplate.Checked);
            Assert.False(customTemplate.Checked);
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheDatabase()
        {
            Settings form = Open();
            Label restored = Find<Label>(form, "lblrestoreResult");
            Click(form, "btnRestore");
            // Restoring before any backup has been made is expected to fail with the error text.
            Pump(() => restored.Text == "Error Occured, Please try again later");

            Label backedUp = Find<Label>(form, "lblbackupResult");
            Click(form, "BtnBackup");
            Pump(() => backedUp.Text.StartsWith("Saved rev "));
            // Exactly one backup is expected, under Folder's Backup subfolder, with a name ending
            // in _iprda.bak.
            string copy = Directory.GetFiles(Path.Combine(Folder, "Backup"), "*_iprda.bak").Single();
            Click(form, "btnRestore");
            Pump(() => restored.Text == "Backup File Restored");
            // After the restore, iprda.guru in the same folder holds exactly the backup's bytes.
            Assert.Equal(File.ReadAllBytes(copy), File.ReadAllBytes(Path.Combine(Folder, "Backup", "iprda.guru")));
        }
    }
}
