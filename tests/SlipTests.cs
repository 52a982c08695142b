using System.Collections.Generic;
using System.Linq;
using SymeDex;
using Xunit;

namespace Tests
{
    public class SlipTests : ProgramTest
    {
        void Seed(bool counterfoil, bool totalAccounts, bool refNo, params (string bankRef, int amount, int accounts, string rebate, string fee)[] batches)
        {
            RDDB db = new RDDB();
            Await(db.SaveAgentDetails(new AgentDetails { Agent_Name = "Ravi Kumar", DOP_ID = "DOP1", Password = "secretpass1", Account = "AC77", Branch = "Kochi HO" }));
            Await(db.SaveSettings(new GeneralSettings { Copies = 4, PaySlipCounterFoil = counterfoil, PaySlipTotalAcc = totalAccounts, PaySlipRefNo = refNo }));
            foreach (var batch in batches)
            {
                BatchDetails details = new BatchDetails { BankingRefNumber = batch.bankRef, TotalAmount = batch.amount, TotalAccounts = batch.accounts };
                Await(db.SaveBatchDetailsAsync(details));
                Await(db.SaveBatchProcessedDetails(new BatchProcessedDetails { BatchId = details.ID, Account = "1001", Rebate = batch.rebate, Default_Fee = batch.fee }));
            }
        }

        List<string> PrintFromMaster(string bankRefs, string button, int files)
        {
            RDMaster master = new RDMaster();
            master.Show();
            Find<System.Windows.Forms.TextBox>(master, "txtBankRef").Text = bankRefs;
            Click(master, button);
            return PrintedPages(files);
        }

        [Fact]
        public void SlipWithCounterfoilShowsAgentBranchAmountChargesAndLabel()
        {
            Seed(true, true, true, ("R1", 150250, 12, "12.5", "0.0"));
            string page = PrintFromMaster("R1", "btnPrintSlips", 1).Single();
            Assert.Contains("RAVI KUMAR AC77", page);
            Assert.Contains("KOCHI HO", page);
            Assert.Contains("One Lakh Fifty Thousand Two Hundred Fifty Only", page);
            Assert.Contains("₹ 150250/_", page);
            Assert.Contains("Rebate 12.50,Default Fee 0", page);
            Assert.Contains("12 Deposits (R1)", page);
        }
    }
}
