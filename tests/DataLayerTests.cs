/*
 * Runs RDDB's batch, payment, commission and report queries on one database in a single test, so
 * each step sees the rows left by earlier steps. Batches are looked up by id and by date, two
 * identical payment rows are reduced to one, and a master that joined last month is reported as
 * new.
 */
using System;
using System.Linq;
using SymeDex;
using Xunit;

namespace Tests
{
    /// <summary>RDDB's calls that no screen of these files uses run against the SQLite file.</summary>
    public class DataLayerTests : ProgramTest
    {
        [Fact]
        public void BatchesReportsCommissionsAndDuplicatesRunOnTheDatabase()
        {
            RDDB db = new RDDB();
            DateTime processed = new DateTime(2026, 3, 5);
            BatchDetails batch = new BatchDetails { SavedOn = processed, ProcessedOn = processed, BankingRefNumber = "R9", TotalAmount = 1500, TotalAccounts = 2, ExcelDownloaded = true };
            Await(db.SaveBatchDetailsAsync(batch));
            Await(db.SaveBatchDetailsAsync(new BatchDetails { SavedOn = processed }));
            // Two batches on the same day give a maximum id of 2. Only the first has an amount, so
            // the day's commission is its 1500.
            Assert.Equal(2, Await(db.GetMaxBatchId()));
            Assert.Equal("R9", Await(db.GetBatchByID(batch.ID.ToString())).Single().BankingRefNumber);
            // The processed date is passed as year, then day ("05"), then month ("03").
            Assert.Equal(1500, Await(db.GetCommission("2026", "05", "03")).Single().total);
            Assert.Single(Await(db.GetBatchesSearch("2026", "Day", "03", false)));

            Await(db.SavePaymentDetailsAsync(new PaymentDetails { BatchId = batch.ID, AccountNumber = "1001", Installments = "1" }));
            Await(db.SavePaymentDetailsAsync(new PaymentDetails { BatchId = batch.ID, AccountNumber = "1001", Installments = "1" }));
            Await(db.DeleteDuplicates());
            Assert.Single(Await(db.GetPaymentsAsyncforProcessing(batch.ID.ToString())));
            // Only the batch with a banking reference is listed, so deleting it empties the list
            // even though the second batch was not deleted.
            Assert.Equal(new[] { "R9" }, Await(db.GetBatches()).Select(b => b.BankingRefNumber));
            Await(db.DeleteBatchByID(batch.ID.ToString()));
            Assert.Empty(Await(db.GetBatches()));

            DateTime lastMonth = DateTime.Now.AddMonths(-1);
            // Amount "1,000" and Total "1,000.00" carry thousands separators, and the report is
            // expected to read both as 1000.
            Await(db.SaveMasterAsync(new MasterDetails { AccountNumber = "1001", Username = "Anil", Amount = "1,000", NextDue = "Due", JoinDate = lastMonth.Date, JoinDateConverted = lastMonth.ToString("yyyy-MM-dd") }));
            Await(db.SaveBatchProcessedDetails(new BatchProcessedDetails { BatchId = batch.ID, Account = "1001", Total = "1,000.00", Installments = "1", Rebate = "0.0", Default_Fee = "0.00" }));
            BatchKeralaReport report = Await(db.GetKeralaReportNewAsync(DateTime.Now.Month, DateTime.Now.Year)).Single();
            Assert.Equal(new[] { 1, 1000 }, new[] { report.cnt, report.tot });
            KeralaReportToEnter entry = Await(db.GetNew(batch.ID.ToString(), lastMonth.ToString("MM"), lastMonth.ToString("yyyy")));
            // Having joined last month, the account counts as one new and no old, with 1000 per
            // month and 1000 in total.
            Assert.Equal(new[] { "1", "0", "1000", "1000" }, new[] { entry.New, entry.Old, entry.PerMonth, entry.TotalAmount });
        }
    }
}
