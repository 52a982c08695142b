/*
 * Tests the deposit-slip printing of RDMaster from start to finish. Each test seeds the agent,
 * settings and batch rows through RDDB, types bank references into the master form, clicks a print
 * button and checks the text of the captured pages. Seed runs before PrintFromMaster, so the
 * stored rows exist when the form prints. The three settings flags pick the counterfoil layout and
 * what follows "Deposits:": the count and the reference, the bare reference, the bare count, or
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using SymeDex;
using Xunit;

namespace Tests
{
    public class SlipTests : ProgramTest
    {
        /// <summary>
        /// Stores one agent and one settings row, then one batch per tuple. A processed row for
        /// account 1001 is added only when rebate is non-null, so a null rebate leaves that batch
        /// with no processed rows. The processed row links to the batch through details.ID as it
        /// stands after the save.
        /// </summary>
        void Seed(bool counterfoil, bool totalAccounts, bool refNo, params (string bankRef, int amount, int accounts, string rebate, string fee)[] batches)
        {
            RDDB db = new RDDB();
            Await(db.SaveAgentDetails(new AgentDetails { Agent_Name = "Ravi Kumar", DOP_ID = "DOP1", Password = "secretpass1", Account = "AC77", Branch = "Kochi HO" }));
            Await(db.SaveSettings(new GeneralSettings { Copies = 4, PaySlipCounterFoil = counterfoil, PaySlipTotalAcc = totalAccounts, PaySlipRefNo = refNo }));
            foreach (var batch in batches)
            {
                BatchDetails details = new BatchDetails { BankingRefNumber = batch.bankRef, TotalAmount = batch.amount, TotalAccounts = batch.accounts };
                Await(db.SaveBatchDetailsAsync(details));
                if (batch.rebate != null)
                    Await(db.SaveBatchProcessedDetails(new BatchProcessedDetails { BatchId = details.ID, Account = "1001", Rebate = batch.rebate, Default_Fee = batch.fee }));
            }
        }

        /// <summary>
        /// Opens a new master form and fills txtBankRef with a comma-separated list of references.
        /// It then clicks the named button and returns the pages that PrintedPages collects for the
        /// given number of print outputs.
        /// </summary>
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
            // 150250 is spelled in lakhs. The rebate "12.5" prints as 12.50 and the fee "0.0"
            // prints as 0.
            Seed(true, true, true, ("R1", 150250, 12, "12.5", "0.0"));
            string page = PrintFromMaster("R1", "btnPrintSlips", 1).Single();
            Assert.Contains("RAVI KUMAR AC77", page);
            Assert.Contains("KOCHI HO", page);
            Assert.Contains("One Lakh Fifty Thousand Two Hundred Fifty Only", page);
            Assert.Contains("₹ 150250/_", page);
            Assert.Contains("Rebate 12.50,Default Fee 0", page);
            Assert.Contains("12 Deposits (R1)", page);
            // The words string is 46 characters, over the 35 limit, so the counterfoil breaks it
            // after "Two". The line "Rupees: One Lakh Fifty Thousand Two" is exactly 35
            // characters.
            Assert.Contains("\nRupees: One Lakh Fifty Thousand Two\n", page);
            Assert.Contains("\nHundred Fifty Only ₹ 150250/_", page);
        }

        [Fact]
        public void SlipWithoutCounterfoilShowsTheBareReferenceAndKeepsShortWordsWhole()
        {
            // Without a counterfoil the slip adds the "Agent:" and "Charges:" labels. Here the
            // rebate "0.0" prints as 0 and the fee "2.5" prints as 2.50.
            Seed(false, false, true, ("R2", 500, 3, "0.0", "2.5"));
            string page = PrintFromMaster("R2", "btnPrintSlips", 1).Single();
            Assert.Contains("KOCHI HO", page);
            Assert.Contains("Agent: RAVI KUMAR AC77", page);
            Assert.Contains("Rupees: Five Hundred Only", page);
            Assert.Contains("₹ 500/_", page);
            Assert.Contains("Charges: Rebate 0,Default Fee 2.50", page);
            // Only the reference flag is set, so the label is the bare reference.
            Assert.Contains("\nDeposits: R2\n", page);
        }

        [Fact]
        public void CounterfoilWrapsOnlyWordsOverThirtyFiveCharactersAndLabelMayBeEmpty()
        {
            Seed(true, false, false, ("R3", 1100, 2, "0.0", "0.0"));
            string page = PrintFromMaster("R3", "btnPrintSlips", 1).Single();
            // "One Thousand One Hundred Only" is 29 characters, within 35, so it stays on one
            // line.
            Assert.Contains("\nRupees: One Thousand One Hundred Only\n", page);
            Assert.Contains("Rebate 0,Default Fee 0", page);
            // With both label flags off, nothing follows "Deposits:".
            Assert.Contains("\nDeposits:\n", page);
        }

        [Fact]
        public void SlipForABatchWithNoProcessedRowsLeavesTheChargesBlank()
        {
            // A null rebate means no processed row, so no charges text appears at all.
            Seed(false, false, true, ("R5", 700, 1, null, null));
            string page = PrintFromMaster("R5", "btnPrintSlips", 1).Single();
            Assert.Contains("₹ 700/_", page);
            Assert.DoesNotContain("Rebate", page);
        }

        [Fact]
        public void SeveralReferencesPrintThreeSlipsAPage()
        {
            // Seven batches, R1 to R7, where batch i has amount 1000+i and i accounts.
            Seed(false, true, false, Enumerable.Range(1, 7).Select(i => ("R" + i, 1000 + i, i, "0.0", "0.0")).ToArray());
            List<string> pages = PrintFromMaster("R1,R2,R3,R4,R5,R6,R7", "btnPrintSlips", 3);
            // Each page becomes the list of amounts it shows, and the lists are sorted so the
            // order of the printed pages does not matter.
            List<string> groups = pages.Select(p => string.Join(",", Enumerable.Range(1001, 7).Where(a => p.Contains("₹ " + a + "/_")))).OrderBy(g => g).ToList();
            // Seven slips at three per page gives pages of 3, 3 and 1.
            Assert.Equal(new[] { "1001,1002,1003", "1004,1005,1006", "1007" }, groups);
            // Only the total-accounts flag is set, so R5's label is its account count without the
            // reference.
            Assert.Contains("Deposits: 5 Deposits", pages.Single(p => p.Contains("₹ 1005/_")));
        }

        [Fact]
        public void PrintSlipRepeatsOneBatchThreeTimesOnAPage()
        {
            Seed(false, false, false, ("R1", 2500, 7, "0.0", "0.0"));
            string page = PrintFromMaster("R1", "btnPrintSlip", 1).Single();
            // Occurrences of the amount are counted, not lines, so two copies on one line count
            // twice.
            Assert.Equal(6, page.Split('\n').Sum(line => line.Split(new[] { "₹ 2500/_" }, System.StringSplitOptions.None).Length - 1));
            Assert.Equal(6, page.Split('\n').Count(line => line.Contains("Deposits: 7 Deposits")));
        }

        [Fact]
        public void BlankSlipsCarryOnlyTheAgentAndBranch()
        {
            // No batches are seeded, because blank slips need only the agent and settings.
            Seed(true, true, true);
            PrintFromMaster("", "btnBlankSlip", 1);
            // The form opened by PrintFromMaster is fetched by name, so the second button is
            // clicked on the same window.
            RDMaster master = (RDMaster)System.Windows.Forms.Application.OpenForms["RDMaster"];
            Click(master, "btnBlankSlipNoCF");
            List<string> pages = PrintedPages(2);
            // The counterfoil blank page shows the agent six times, and the page without a
            // counterfoil shows it three times.
            Assert.Equal(6, pages[0].Split('\n').Count(line => line.Contains("RAVI KUMAR AC77")));
            Assert.Equal(3, pages[1].Split('\n').Count(line => line.Contains("RAVI KUMAR AC77")));
            Assert.All(pages, p => Assert.Contains("KOCHI HO", p));
            Assert.All(pages, p => Assert.DoesNotContain("₹", p));
        }
    }
}
