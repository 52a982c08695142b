/*
 * Tests the ASLASS screen and the licence check on seeded data. Seed saves an agent with the given
 * PasswordFailed value, a last master run finished yesterday, and accounts numbered from 1001,
 * each with its ASLAAS value and updated flag. Open waits until the count label shows its colon,
 * which marks the count as loaded.
 */
using System;
using System.Windows.Forms;
using SymeDex;
using Xunit;

namespace Tests
{
    public class AslaasTests : ProgramTest
    {
        void Seed(int passwordFailed, params (string aslaas, bool updated)[] accounts)
        {
            RDDB db = new RDDB();
            Await(db.SaveAgentDetails(new AgentDetails { Agent_Name = "Ravi", DOP_ID = "DOP1", Password = "secretpass1", PasswordFailed = passwordFailed }));
            Await(db.SaveLastMasterAsync(new LastMasterProcessed { Completed = DateTime.Now.AddDays(-1) }));
            int i = 0;
            // ++i increments before use, so the first account is 1001, named Holder1.
            foreach (var account in accounts)
                Await(db.SaveMasterAsync(new MasterDetails { AccountNumber = (1000 + ++i).ToString(), Username = "Holder" + i, NextDue = "Due", Aslaas = account.aslaas, isAslaasUpdated = account.updated, LastUpdated = DateTime.Now }));
        }

        ASLASS Open()
        {
            ASLASS form = new ASLASS();
            form.Show();
            Pump(() => Find<Label>(form, "lblASLAAS").Text.Contains(":"));
            return form;
        }

        [Fact]
        public void ShowsTheAccountsWhoseAslaasIsStillToBeSent()
        {
            // Only ("AS1", false) counts as pending. An updated account is done, and a null or
            // empty ASLAAS leaves nothing to send.
            Seed(0, ("AS1", false), ("AS2", true), (null, false), ("", false));
            Assert.Equal("Pending Accounts to Update: 1", Find<Label>(Open(), "lblASLAAS").Text);
        }

        [Fact]
        public void UpdateRefusesWhileThePasswordHasFailed()
        {
            Seed(1, ("AS1", false));
            ASLASS form = Open();
            // A nonzero PasswordFailed refuses the update before it starts, so the button keeps
            // its caption.
            Assert.Equal(new[] { "WRONG PASSWORD, Please change the password in settings Screen" }, MessagesOf(() => Click(form, "btnUpdate")));
            Assert.Equal("Update ASLAAS", Find<Button>(form, "btnUpdate").Text);
        }

        [Fact]
        public void UpdateSaysSoWhenNoAccountIsPending()
        {
            Seed(0, ("AS2", true));
            ASLASS form = Open();
            Assert.Equal(new[] { "No Account to Update." }, MessagesOf(() => Click(form, "btnUpdate")));
        }

        [Fact]
        public void UpdateStartsThePortalFlowOnceWithAPendingAccount()
        {
            Seed(0, ("AS1", false));
            ASLASS form = Open();
            Button update = Find<Button>(form, "btnUpdate");
            Click(form, "btnUpdate");
            Pump(() => update.Text == "Processing....");
            // A second click while the flow runs is refused with a message instead of starting it
            // again.
            Assert.Equal(new[] { "Processing, Wait.." }, MessagesOf(() => Click(form, "btnUpdate")));
        }

        [Fact]
        public void LicenceCheckRefusesWithTheConnectionMessage()
        {
            Seed(0);
            // This expects the connection-failure text rather than a licence verdict.
            Assert.Equal("Internet Connection Issue or Server is Down", Await(new StatusCheck().CheckUserStatusonWeb()));
        }
    }
}
