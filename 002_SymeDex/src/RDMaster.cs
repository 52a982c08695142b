/*
 * The main form only sends work elsewhere. On load it prepares settings and shows the first-run
 * agent group only if no agent is stored yet. Each button opens another form or prints pay-in
 * slips through PrintPaySlip, passing the bank reference from the text box when one is needed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SymeDex
{
    /// <summary>
    /// The main window: opens each screen and prints the pay-in slips. On a first run it takes
    /// the agent's name, DOP ID and password.
    /// </summary>
    public partial class RDMaster : Form
    {
        public RDMaster()
        {
            InitializeComponent();
        }

        private async void RDMaster_Load(object sender, EventArgs e)
        {
            RDDB rdDB = new RDDB();
            rdDB.SetupGeneralSettings();
            List<AgentDetails> lstAgent = await rdDB.GetAgentDetails();
            // The agent group stays hidden once at least one agent record exists.
            grpAgent.Visible = lstAgent.Count == 0;
        }

        private async void btnSaveAgent_Click(object sender, EventArgs e)
        {
            AgentDetails agent = new AgentDetails();
            agent.Agent_Name = txtAgentName.Text.Trim();
            agent.DOP_ID = txtDopId.Text.Trim();
            agent.Password = txtPassword.Text.Trim();
            agent.Branch = "";
            // A result above zero is taken as saved; any other result keeps the group visible and
            // prompts again.
            if (await new RDDB().SaveAgentDetails(agent) > 0)
                grpAgent.Visible = false;
            else
                MessageBox.Show("Please enter the DOP ID and Password");
        }

        private void btnAccountSearch_Click(object sender, EventArgs e)
        {
            new UserList().Show();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            new Settings().Show();
        }

        private void btnAslaas_Click(object sender, EventArgs e)
        {
            new ASLASS().Show();
        }

        private void btnPrintSlip_Click(object sender, EventArgs e)
        {
            // The reference is passed trimmed but otherwise as typed, so a comma-separated list
            // goes through as one string.
            new PrintPaySlip { bankRef = txtBankRef.Text.Trim() }.PrintSlip();
        }

        private void btnPrintSlips_Click(object sender, EventArgs e)
        {
            new PrintPaySlip { bankRef = txtBankRef.Text.Trim() }.multiplePages();
        }

        private void btnBlankSlip_Click(object sender, EventArgs e)
        {
            // Blank slips need no reference, so bankRef is left unset.
            new PrintPaySlip().PrintSlipBlank();
        }

        private void btnBlankSlipNoCF_Click(object sender, EventArgs e)
        {
            new PrintPaySlip().PrintSlipBlankNoCF();
        }
    }
}
