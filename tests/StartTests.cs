/*
 * Tests first-run behaviour of RDMaster against an empty database. The agent group appears and
 * default settings are stored once, the agent entry is validated and saved, the main buttons open
 * their screens, and a second master does not ask for the agent again. It also checks that
 * Program's UI-thread exception handler shows the exception message to the user.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SymeDex;
using Xunit;

namespace Tests
{
    public class StartTests : ProgramTest
    {
        [Fact]
        public void FirstRunStoresDefaultSettingsTakesTheAgentAndOpensEachScreen()
        {
            RDMaster master = new RDMaster();
            master.Show();
            GroupBox agent = Find<GroupBox>(master, "grpAgent");
            // Waits until the agent group is visible and exactly one settings row exists. The
            // default row holds 4 copies.
            Pump(() => agent.Visible && Await(new RDDB().GetSettings()).Count == 1);
            Assert.Equal(4, Await(new RDDB().GetSettings()).Single().Copies);

            Find<TextBox>(master, "txtAgentName").Text = "Ravi Kumar";
            Find<TextBox>(master, "txtDopId").Text = "DOP9";
            Find<TextBox>(master, "txtPassword").Text = "secretpass1";
            Click(master, "btnSaveAgent");
            Pump(() => !agent.Visible);
            AgentDetails saved = Await(new RDDB().GetAgentDetails()).Single();
            Assert.Equal(new[] { "Ravi Kumar", "DOP9", "secretpass1" }, new[] { saved.Agent_Name, saved.DOP_ID, saved.Password });
            // Slips print before Settings has given a branch.
            Click(master, "btnBlankSlip");
            Assert.Contains("RAVI KUMAR", PrintedPages(1).Single());

            Click(master, "btnAccountSearch");
            Click(master, "btnSettings");
            Click(master, "btnAslaas");
            // Each button opens one form. The names are sorted so the order the forms opened in
            // does not matter.
            Assert.Equal(new[] { "ASLASS", "RDMaster", "Settings", "UserList" }, Application.OpenForms.Cast<Form>().Select(f => f.Name).OrderBy(n => n));
            Pump(500);

            // A second master on the same database keeps the agent group hidden and does not add
            // another settings row.
            RDMaster second = new RDMaster();
            second.Show();
            Pump(500);
            Assert.False(Find<GroupBox>(second, "grpAgent").Visible);
            Assert.Single(Await(new RDDB().GetSettings()));
        }

        [Fact]
        public void AnErrorOnTheUiThreadIsShownToTheUser()
        {
            // The handler is a non-public static method on Program, so it is reached through
            // reflection and invoked with a null sender.
            MethodInfo handler = typeof(RDMaster).Assembly.GetType("SymeDex.Program").GetMethod("MyCommonExceptionHandlingMethod", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(new[] { "database is locked" }, MessagesOf(() => handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new Exception("database is locked")) })));
        }

        [Fact]
        public void FirstRunAgentNeedsDopIdAndPassword()
        {
            RDMaster master = new RDMaster();
            master.Show();
            GroupBox agent = Find<GroupBox>(master, "grpAgent");
            Pump(() => agent.Visible);
            Find<TextBox>(master, "txtAgentName").Text = "Ravi Kumar";
            Find<TextBox>(master, "txtPassword").Text = "secretpass1";
            // The DOP ID is left empty, so saving shows exactly this message. The group stays
            // visible and no agent row is stored.
            Assert.Equal(new[] { "Please enter the DOP ID and Password" }, MessagesOf(() => Click(master, "btnSaveAgent")));
            Assert.True(agent.Visible);
            Assert.Empty(Await(new RDDB().GetAgentDetails()));
        }
    }
}
