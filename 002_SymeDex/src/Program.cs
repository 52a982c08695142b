/*
 * Sets up the WinForms entry point and RDDB, the data-access layer over one SQLite file in the
 * working directory. Main installs a UI-thread exception handler that shows the message in a box,
 * then runs RDMaster. RDDB opens an async and a sync connection to the same file and creates every
 * table up front. Its methods query and save master records, payments, batches, agents and
 * settings. Batches move through stages tracked by flags: first bank reference and Excel download,
 * then Printed, then SlipPrinted, and each getter selects the rows pending at its stage. Save
 * methods share one rule: ID zero inserts, any other ID updates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using SQLite;

namespace SymeDex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering must be set before any control is created, so these
            // two calls come before RDMaster is constructed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handler is attached before Application.Run so that every exception raised on the
            // UI message loop goes to it. WinForms then keeps the application running instead of
            // ending it.
            Application.ThreadException += new ThreadExceptionEventHandler(MyCommonExceptionHandlingMethod);
            Application.Run(new RDMaster());
        }
        private static void MyCommonExceptionHandlingMethod(object sender, ThreadExceptionEventArgs t)
        {
            // Only the exception's message is shown. The stack trace and inner exceptions are not
            // displayed.
            MessageBox.Show(t.Exception.Message, "Error");
        }
    }

    /// <summary>
    /// Every method here runs against the same file. Query methods return the library's task
    /// directly, so callers await the result and see any SQL error there.
    /// </summary>
    public class RDDB
    {
        /// <summary>
        /// The async connection serves every query and save except one lookup.
        /// </summary>
        readonly SQLiteAsyncConnection database;
        /// <summary>
        /// The blocking connection is used only by GetMastersAsync(search, type, active), which
        /// needs the LastMasterProcessed row before it can build its SQL text.
        /// </summary>
        readonly SQLiteConnection syncDatabase;
        public RDDB()
        {
            try
            {
                // The second argument asks sqlite-net to store DateTime values as ticks. This is
                // why the batch queries below divide and offset SavedOn, ProcessedOn and PaidOn
                // before passing them to strftime with 'unixepoch'.
                database = new SQLiteAsyncConnection(Directory.GetCurrentDirectory() + "/iprda.guru", true);
                // Each CreateTableAsync is awaited with Wait so that every table exists before the
                // constructor returns and any query can run.
                database.CreateTableAsync<MasterDetails>().Wait();
                database.CreateTableAsync<PaymentDetails>().Wait();
                database.CreateTableAsync<BatchDetails>().Wait();
                database.CreateTableAsync<BatchProcessedDetails>().Wait();
                database.CreateTableAsync<BatchProcessTempDetails>().Wait();
                database.CreateTableAsync<AgentDetails>().Wait();
                database.CreateTableAsync<GeneralSettings>().Wait();
                database.CreateTableAsync<LastMasterProcessed>().Wait();
                // The sync connection is opened after the tables exist, and it points at the same
                // file path.
                syncDatabase = new SQLiteConnection(Directory.GetCurrentDirectory() + "/iprda.guru", true);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Seeds a single default settings row only when the table is empty. Because the method is
        /// async void, callers cannot await it or observe when the insert has finished.
        /// </summary>
        public async void SetupGeneralSettings()
        {
            List<GeneralSettings> settings=await GetSettings();
            if (settings!=null && settings.Count==0)
            {
                GeneralSettings generalSettings = new GeneralSettings();
                generalSettings.AutoProcessing = false;
                // The default Copies value of 4 is above zero, so the SaveSettings guard lets this
                // row through.
                generalSettings.Copies = 4;
                generalSettings.PrintDefault = false;
                await this.SaveSettings(generalSettings);
            }
        }
        public Task<List<MasterDetails>> GetMastersAsync()
        {
            // Returns every master row, sorted by Username.
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] order by [Username]");
        }
        public Task<List<MasterDetails>> GetDataEntryMastersAsync()
        {
            // The subquery reads Completed from LastMasterProcessed. When that table is empty the
            // subquery yields NULL, the >= comparison is never true, and no rows come back.
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where [lastupdated]>=(select [completed] from [LastMasterProcessed]) order by [Username]");
        }
        public Task<List<MasterDetails>> GetMastersDetailsAsync(string search)
        {
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where [accountNumber]=? order by [Username]", search);
        }
        public Task<List<MasterDetails>> GetMastersActiveAsync()
        {
            // Gives the same result as GetDataEntryMastersAsync, because a scalar subquery in
            // SQLite already uses only the first row. With limit 1 this is explicit.
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where [lastupdated]>=(select [completed] from [LastMasterProcessed] limit 1) order by [Username]");
        }
        public Task<List<LastMasterProcessed>> GetLastMastersAsync()
        {
            return database.QueryAsync<LastMasterProcessed>("SELECT * FROM [LastMasterProcessed]");
        }
        /// <summary>
        /// When ID is not zero, the existing row is updated. When ID is zero, a new row is inserted
        /// and the library assigns its key.
        /// </summary>
        public async Task<int> SaveLastMasterAsync(LastMasterProcessed lastMasterProcessed)
        {
            if (lastMasterProcessed.ID != 0)
            {
                return await database.UpdateAsync(lastMasterProcessed);
            }
            else
            {
                return await database.InsertAsync(lastMasterProcessed);
            }
        }
        /// <summary>
        /// Selects master rows by search mode, type. Modes 0 to 3 and 6 match the search text
        /// against account number, name, amount or ID. Modes 7 to 11 filter on NextDueConverted
        /// dates. Mode 12 returns completed rows, and modes 13 and 14 select by join month. Any
        /// other value, including 5, falls through to all rows that are not COMPLETED.
        /// </summary>
        public Task<List<MasterDetails>> GetMastersAsync(string search,int type,bool active)
        {
            LastMasterProcessed lastMasterProcessed = syncDatabase.FindWithQuery<LastMasterProcessed>("select * from LastMasterProcessed");
            string s = "";
            if (active)
            {
                // The lastupdated filter is added only when active is true and a
                // LastMasterProcessed row exists whose Completed year is after 2000. Without this
                // check, an empty table would make the subquery NULL and every search would return
                // nothing.
                if (lastMasterProcessed != null && lastMasterProcessed.Completed.Year > 2000) s = " [lastupdated]>=(select [completed] from [LastMasterProcessed]) and ";
            }
            // Type 0 is an exact account-number match and is the only mode that does not exclude
            // COMPLETED rows.
            if (type==0)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where "+s+" [accountNumber]=? order by [Username]", search);
            else if (type == 1)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where " + s + " NextDue<>'COMPLETED' and [Username] like '%" + search.Replace("'","''") + "%' order by [Username]");
            else if (type == 2)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and [accountNumber] like ? order by [Username]", "%" + search + "%");
            else if (type == 3)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where " + s + "NextDue<>'COMPLETED' and [ID] = ? order by [Username]", search);
            else if (type == 4)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where [lastupdated]>=(select [completed] from [LastMasterProcessed]) and NextDue<>'COMPLETED' and " + search + " order by [ID]");
            else if (type==6)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and amount like '%" + search.Replace("'","''") + "%' order by [ID]");
            else if (type == 7)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" +s+ " NextDue<>'COMPLETED' and (julianday('"+ DateTime.Now.ToString("yyyy-MM-dd") + "')-julianday(NextDueConverted))>cast(? as NUMERIC) order by [ID]", search);
            else if (type == 8)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and cast(strftime('%d',NextDueConverted) as INTEGER)<=cast(? as NUMERIC) order by [ID]", search);
            else if (type == 9)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and cast(strftime('%d',NextDueConverted) as INTEGER)>=cast(? as NUMERIC) order by [ID]", search);
            else if (type == 10)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and cast(strftime('%d',NextDueConverted) as INTEGER)<=15 and julianday(NextDueConverted)<=julianday('" + DateTime.Now.AddDays(15- DateTime.Now.Day).ToString("yyyy-MM-dd") + "') order by NextDueConverted DESC");
            else if (type == 11)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " NextDue<>'COMPLETED' and cast(strftime('%d',NextDueConverted) as INTEGER)>=cast(? as NUMERIC) and julianday(NextDueConverted)<=julianday('" + DateTime.Now.AddDays(1 - DateTime.Now.Day).ToString("yyyy-MM-dd") + "') order by NextDueConverted DESC", search);
            else if (type == 12)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where "+s+" NextDue='COMPLETED' order by [ID]");
            else if (type == 13)
            {
                // Steps back one month for the previous month's joiners. When the current month is
                // 1, the month becomes 12 and the year drops by one.
                int mon = DateTime.Now.Month - 1;
                int year = DateTime.Now.Year;
                if (mon==0)
                {
                    mon = 12;
                    year--;
                }
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " cast(strftime('%m',JoinDateConverted) as INTEGER)=" + mon.ToString() + " and cast(strftime('%Y',JoinDateConverted) as INTEGER)=" + year.ToString() + " order by [ID]");
            }
            else if (type == 14)
            {
                // Type 14 uses the current month and year without any rollover.
                int mon = DateTime.Now.Month;
                int year = DateTime.Now.Year;
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where" + s + " cast(strftime('%m',JoinDateConverted) as INTEGER)=" + mon.ToString() + " and cast(strftime('%Y',JoinDateConverted) as INTEGER)=" + year.ToString() + " order by [ID]");
            }
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where "+s+"   NextDue<>'COMPLETED' order by [ID]");
        }
        /// <summary>
        /// Splits active, not completed rows by whether ASLAAS holds a value. NULL and the empty
        /// string both count as having no value.
        /// </summary>
        public Task<List<MasterDetails>> GetMastersAslaasAsync(bool aslaas)
        {
            if (aslaas)
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where (aslaas is not NULL and ASLAAS<>'') and [lastupdated]>=(select [completed] from [LastMasterProcessed]) and NextDue<>'COMPLETED'");
            else
                return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where (aslaas is NULL or ASLAAS='') and [lastupdated]>=(select [completed] from [LastMasterProcessed]) and NextDue<>'COMPLETED'");
        }
        public Task<List<MasterDetails>> GetMastersAslaasAsync()
        {
            // Returns active rows that have an ASLAAS value and whose isAslaasUpdated flag is 0 or
            // NULL, meaning they have not yet been marked as updated.
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where (aslaas is not NULL and ASLAAS<>'') and [lastupdated]>=(select [completed] from [LastMasterProcessed]) and NextDue<>'COMPLETED' and (isAslaasUpdated=0 or isAslaasUpdated is null)");
        }
        /// <summary>
        /// Reports on the month before m and y. For example, m 1 becomes 12 with y reduced by one.
        /// One row is returned per joindate, with the count and the sum of amount after commas are
        /// removed, so "1,500" adds 1500.
        /// </summary>
        public Task<List<BatchKeralaReport>> GetKeralaReportNewAsync(int m, int y)
        {
            m--;
            if (m == 0)
            {
                m = 12;
                y--;
            }
            return database.QueryAsync<BatchKeralaReport>("SELECT joindate,JoinDateConverted,sum(CAST(replace(amount, ',', '') AS UNSIGNED)) as tot,count(id) as cnt FROM [masterDetails] where cast(strftime('%m',JoinDateConverted) as INTEGER)=" + m.ToString() + " and cast(strftime('%Y',JoinDateConverted) as INTEGER)=" + y.ToString() + " Group By joindate order by joindate");
        }
        public Task<List<MasterDetails>> GetMasterDetailsForSplit(string joinDate)
        {
            // joinDate is placed into the SQL text exactly as given, so the caller supplies the
            // literal in the form stored in JoinDateConverted.
            return database.QueryAsync<MasterDetails>("SELECT * FROM [masterDetails] where JoinDateConverted="+ joinDate + " order by [ID]");
        }
        public async Task<int> SaveMasterAsync(MasterDetails masterDetails)
        {
            // A blank Username saves nothing and returns 0. Otherwise ID zero inserts and any
            // other ID updates.
            if (masterDetails.Username.Trim() != "")
            {
                if (masterDetails.ID != 0)
                {
                    return await database.UpdateAsync(masterDetails);
                }
                else
                {
                    return await database.InsertAsync(masterDetails);
                }
            }
            return 0;
        }
        public Task<List<PrintScheduleItem>> GetReport(string strQuery)
        {
            // Runs a complete query from the caller and maps its columns onto PrintScheduleItem by
            // name.
            return database.QueryAsync<PrintScheduleItem>(strQuery);
        }
        public Task<List<BatchProcessedDetails>> GetBatchProcessedDetails(string batchID)
        {
            return database.QueryAsync<BatchProcessedDetails>("SELECT * FROM [BatchProcessedDetails] where batchId=?", batchID);
        }
        public Task<List<BatchRebateDefault>> GetRebateDefault(string batchID)
        {
            // Sums rebate and default fee for one batch. As an aggregate without GROUP BY, the
            // query returns one row even when the batch has no processed details, with NULL sums.
            return database.QueryAsync<BatchRebateDefault>("select BatchId,sum(rebate) as Rebate,sum(Default_Fee) as Default_Fee from BatchProcessedDetails where batchId=?", batchID);
        }
        /// <summary>
        /// Builds the per-batch summary by joining processed details to master rows on account
        /// number. Rows whose join month and year equal month and year count as new. The rest, and
        /// any COMPLETED rows, count as old. month and year must match strftime's zero-padded text,
        /// such as "03".
        /// </summary>
        public async Task<KeralaReportToEnter> GetNew(string batchID,string month,string year)
        {
            try
            {
                string s = "Select MasterDetails.NextDue, MasterDetails.Amount,MasterDetails.JoinDate,BatchProcessedDetails.Default_Fee,BatchProcessedDetails.Installments,BatchProcessedDetails.Rebate,BatchProcessedDetails.Total from" +
                          "[MasterDetails],[BatchProcessedDetails] where MasterDetails.[Accountnumber] = BatchProcessedDetails.Account and BatchProcessedDetails.batchId = ? and (strftime('%m', JoinDateConverted) = ? and strftime('%Y', JoinDateConverted) = ?)";
                List<KeralaReportValues> keralaReportValuesNew = await database.QueryAsync<KeralaReportValues>(s, batchID, month, year);
                s = "Select MasterDetails.NextDue, MasterDetails.Amount,MasterDetails.JoinDate,BatchProcessedDetails.Default_Fee,BatchProcessedDetails.Installments,BatchProcessedDetails.Rebate,BatchProcessedDetails.Total from" +
                            "[MasterDetails],[BatchProcessedDetails] where MasterDetails.[Accountnumber] = BatchProcessedDetails.Account and BatchProcessedDetails.batchId = ? and (strftime('%m', JoinDateConverted) <> ? OR strftime('%Y', JoinDateConverted) <> ? OR NextDue='COMPLETED')";
                List<KeralaReportValues> keralaReportValuesOld = await database.QueryAsync<KeralaReportValues>(s, batchID, month, year);

                // Counts are stored as strings. TotalAccounts is the sum of the new and old list
                // sizes.
                KeralaReportToEnter keralaReportToEnter = new KeralaReportToEnter();
                keralaReportToEnter.New = keralaReportValuesNew.Count.ToString();
                keralaReportToEnter.Old = keralaReportValuesOld.Count.ToString();
                keralaReportToEnter.TotalAccounts = (keralaReportValuesOld.Count + keralaReportValuesNew.Count).ToString();

                float perMonth = 0;
                float advance = 0;
                float Default_Fee = 0;
                float TotalAmount = 0;
                for (int a = 0; a < keralaReportValuesNew.Count; a++)
                {
                    // Commas, spaces and ".00" are stripped before parsing, so "1,200.00" becomes
                    // 1200. Total also has "Cr." removed. Any value that float.Parse or int.Parse
                    // rejects ends in the catch, and the whole method returns null.
                    Default_Fee += float.Parse(keralaReportValuesNew[a].Default_Fee.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim());
                    TotalAmount += float.Parse(keralaReportValuesNew[a].Total.Replace(",", "").Replace("Cr.", "").Replace(" ", "").Replace(".00", "").Trim());
                    // Rows with 6 or more installments add Amount times Installments to advance,
                    // and the rest add it to perMonth. For example, Amount "500" with 6
                    // installments adds 3000 to advance, while 3 installments adds 1500 to
                    // perMonth.
                    if (int.Parse(keralaReportValuesNew[a].Installments) >= 6)
                    {
                        advance += float.Parse(keralaReportValuesNew[a].Amount.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim()) * int.Parse(keralaReportValuesNew[a].Installments);
                    }
                    else
                    {
                        perMonth += float.Parse(keralaReportValuesNew[a].Amount.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim()) * int.Parse(keralaReportValuesNew[a].Installments);
                    }
                }

                // Old rows go through the same parsing and bucketing, so every total covers both
                // lists.
                for (int a = 0; a < keralaReportValuesOld.Count; a++)
                {
                    Default_Fee += float.Parse(keralaReportValuesOld[a].Default_Fee.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim());
                    TotalAmount += float.Parse(keralaReportValuesOld[a].Total.Replace(",", "").Replace("Cr.", "").Replace(" ", "").Replace(".00", "").Trim());
                    if (int.Parse(keralaReportValuesOld[a].Installments) >= 6)
                    {
                        advance += float.Parse(keralaReportValuesOld[a].Amount.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim()) * int.Parse(keralaReportValuesOld[a].Installments);
                    }
                    else
                    {
                        perMonth += float.Parse(keralaReportValuesOld[a].Amount.Replace(",", "").Replace(" ", "").Replace(".00", "").Trim()) * int.Parse(keralaReportValuesOld[a].Installments);
                    }
                }
                keralaReportToEnter.Default_Fee = Default_Fee.ToString();
                keralaReportToEnter.Advance = advance.ToString();
                keralaReportToEnter.PerMonth = perMonth.ToString();
                keralaReportToEnter.TotalAmount = TotalAmount.ToString();
                return keralaReportToEnter;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// A blank Account saves nothing and returns 0. Otherwise ID zero inserts and any other ID
        /// updates.
        /// </summary>
        public async Task<int> SaveBatchProcessedDetails(BatchProcessedDetails batchDetails)
        {
            if (batchDetails.Account.Trim() != "")
            {
                if (batchDetails.ID != 0)
                {
                    return await database.UpdateAsync(batchDetails);
                }
                else
                {
                    return await database.InsertAsync(batchDetails);
                }
            }
            return 0;
        }
        public Task<List<PaymentDetails>> GetPaymentsAsyncforProcessing(string batchId)
        {
            // Returns every payment row stored under one batch ID.
            return database.QueryAsync<PaymentDetails>("SELECT * FROM [PaymentDetails] where [batchId] =?", batchId);
        }
        public async Task<int> SavePaymentDetailsAsync(PaymentDetails user)
        {
            // A blank AccountNumber saves nothing and returns 0.
            if (user.AccountNumber.Trim() != "")
            {
                if (user.ID != 0)
                {
                    return await database.UpdateAsync(user);
                }
                else
                {
                    return await database.InsertAsync(user);
                }
            }
            return 0;
        }
        /// <summary>
        /// Batch rows have no content guard. ID zero always inserts and any other ID updates.
        /// </summary>
        public async Task<int> SaveBatchDetailsAsync(BatchDetails batchDetails)
        {
            if (batchDetails.ID != 0)
            {
                return await database.UpdateAsync(batchDetails);
            }
            else
            {
                return await database.InsertAsync(batchDetails);
            }
        }

        public Task<List<BatchDetails>> GetBatchforProcessing()
        {
            try
            {
                // Selects batches still waiting for a bank reference or an Excel download. Either
                // condition is enough. Deleted batches are skipped and the oldest saved come
                // first.
                return database.QueryAsync<BatchDetails>("SELECT * FROM [BatchDetails] where  (([bankingRefNumber] is null or [bankingRefNumber]='') or ([ExcelDownloaded] is null or [ExcelDownloaded]='' or [ExcelDownloaded]=0)) and ([isDeleted] is null or [isDeleted]=0)  order by [SavedOn]");
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task<List<BatchDetails>> GetBatchByBankRefNumber(string BankRefNumber)
        {
            try
            {
                string str = "SELECT * FROM [BatchDetails] where [bankingRefNumber]=?";
                return database.QueryAsync<BatchDetails>(str, BankRefNumber);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Keeps only the highest ID for each BatchId, AccountNumber and Installments combination.
        /// Then it flags as deleted every batch that no longer has any payment row. The delete must
        /// run first so that the flag step sees the remaining payments. The returned count covers
        /// only the flagged batches.
        /// </summary>
        public async Task<int> DeleteDuplicates()
        {
            try
            {
                string s = "delete from [PaymentDetails] WHERE ID NOT IN (SELECT MAX(ID) FROM [PaymentDetails] GROUP BY BatchId, AccountNumber, Installments)";
                await database.ExecuteAsync(s);
                
                s = "update [BatchDetails] set isDeleted=1 WHERE ID NOT IN (SELECT BatchId FROM [PaymentDetails])";
                return await database.ExecuteAsync(s);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public async Task<int> DeletePaymentDetailsDuplicates()
        {
            try
            {
                // Applies the same keep-the-highest-ID rule to processed details, grouped by
                // BatchId, Account and Installments, and returns the number of rows removed.
                string s = "delete from [BatchProcessedDetails] WHERE ID NOT IN (SELECT MAX(ID) FROM [BatchProcessedDetails] GROUP BY BatchId, Account, Installments)";
                return await database.ExecuteAsync(s);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public async Task<int> DeleteBatchByID(string batchID)
        {
            try
            {
                // Deletion is soft: the row stays and isDeleted is set to 1. Every batch listing
                // filters on that flag.
                string str = "update [BatchDetails] set isDeleted=1 where [ID]=?";
                return await database.ExecuteAsync(str, batchID);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public Task<List<BatchDetails>> GetBatchByID(string ID)
        {
            try
            {
                string str = "SELECT * FROM [BatchDetails] where [ID]=?";
                return database.QueryAsync<BatchDetails>(str, ID);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task<List<BatchDetails>> GetBatchforPrinting()
        {
            try
            {
                // The printing stage only accepts batches with ExcelDownloaded equal to 1 that are
                // not yet printed. This keeps the order download, then print.
                return database.QueryAsync<BatchDetails>("SELECT * FROM [BatchDetails] where ([Printed] is null or [Printed]='' or [Printed]=0) and [ExcelDownloaded]=1 and ([isDeleted] is null or [isDeleted]=0)  order by [SavedOn]");
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task<List<BatchDetails>> GetBatchforSlipPrinting()
        {
            try
            {
                // The slip stage only accepts batches already printed whose slip is not printed,
                // which keeps the order print, then slip.
                return database.QueryAsync<BatchDetails>("SELECT * FROM [BatchDetails] where ([SlipPrinted] is null or [SlipPrinted]='' or [SlipPrinted]=0) and [Printed]=1 and ([isDeleted] is null or [isDeleted]=0)  order by [SavedOn]");
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task<List<BatchDetails>> GetBatches()
        {
            return database.QueryAsync<BatchDetails>("SELECT * FROM [BatchDetails] where ([isDeleted] is null or [isDeleted]=0) order by [SavedOn]");
        }
        public Task<List<PendingSchedules>> GetPendingScheduleDetails()
        {
            // Counts unprocessed, non-deleted batches and sums their totalaccounts. With no match,
            // count is 0 and the sum is NULL.
            string str = "SELECT count(*) as schedules,sum(totalaccounts) as accounts FROM [BatchDetails]";
            str += " where (ProcessedOn=null or ProcessedOn=0 or ProcessedOn='') and ([isDeleted] is null or [isDeleted]=0)";
            return database.QueryAsync<PendingSchedules>(str);
        }
        /// <summary>
        /// Lists batches filtered by year, and optionally by day and month. Empty text or the
        /// placeholders "Day" and "Month" skip that filter. Day and month are compared with
        /// strftime's two-digit text, so "5" never matches and "05" is required.
        /// </summary>
        public Task<List<BatchDetails>> GetBatchesSearch(string year,string day,string month,bool notProcessed,bool isPrevious = false,bool notPrinted=false)
        {
            string strPrevious = "";
            string str;
            List<object> args = new List<object>();

            // When isPrevious is true, month must parse as an integer. The month moves back one
            // and is zero-padded: "3" becomes "02", and "1" becomes "12" with the year reduced by
            // one. The listing is also limited to batches with a banking reference other than 'New
            // Accounts'.
            if (isPrevious)
            {
                int intMonth = int.Parse(month);
                int intYear = int.Parse(year);
                intMonth--;
                if (intMonth == 0)
                {
                    intMonth = 12;
                    intYear--;
                }
                if (intMonth < 10)
                    month = "0" + intMonth.ToString();
                else
                    month = intMonth.ToString();
                year = intYear.ToString();
                strPrevious = " and BankingRefNumber<>'' and BankingRefNumber<>'New Accounts'";
            }
            str = "SELECT * FROM [BatchDetails]";
            // notProcessed takes priority over notPrinted. It matches the date against SavedOn,
            // because unprocessed batches have no ProcessedOn to filter on.
            if (notProcessed)
            {
                str +=" where ([isDeleted] is null or [isDeleted]=0) and  ((ProcessedOn=null or ProcessedOn=0 or ProcessedOn='') and ";
                str = str + " (strftime('%Y',datetime(SavedOn/10000000 - 62135596800, 'unixepoch'))=?";
                args.Add(year);
                if ((day != "" && day != "Day"))
                {
                    str = str + " and strftime('%d',datetime(SavedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(day);
                }
                if ((month != "" && month != "Month"))
                {
                    str = str + " and strftime('%m',datetime(SavedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(month);
                }
                str += "))";
            }
            else if (notPrinted)
            {
                // The not-printed listing requires Printed to equal 0 exactly and filters on
                // ProcessedOn.
                str += " where ([isDeleted] is null or [isDeleted]=0) and Printed=0 and ";
                str = str + " (strftime('%Y',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                args.Add(year);
                if ((day != "" && day != "Day"))
                {
                    str = str + " and strftime('%d',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(day);
                }
                if ((month != "" && month != "Month"))
                {
                    str = str + " and strftime('%m',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(month);
                }
                str += ")";
            }
            else
            {
                str += " where ([isDeleted] is null or [isDeleted]=0) and (strftime('%Y',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                args.Add(year);
                if ((day != "" && day != "Day"))
                {
                    str = str + " and strftime('%d',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(day);
                }
                if ((month != "" && month != "Month"))
                {
                    str = str + " and strftime('%m',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                    args.Add(month);
                }
                str += ")";
            }
            // The optional previous-month condition and the ordering are added after every branch.
            // The args list follows the order of the ? placeholders.
            str =str+strPrevious+ " order by [SavedOn] ASC";
            return database.QueryAsync<BatchDetails>(str, args.ToArray());
        }
        /// <summary>
        /// All three filters are mandatory here. year, day and month must each match strftime's
        /// text, for example "2024" style four digits and "07" style two digits.
        /// </summary>
        public Task<List<BatchCommission>> GetCommission(string year, string day, string month)
        {
            string str = "SELECT sum(totalAmount)  as total,processedon  FROM [BatchDetails]";
                str =str + " where ([isDeleted] is null or [isDeleted]=0) and  (strftime('%Y',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                str = str + " and strftime('%d',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                str = str + " and strftime('%m',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
            str += ")";
            return database.QueryAsync<BatchCommission>(str, year, day, month);
        }
        /// <summary>
        /// The days are ORed inside one bracket. For example, {"01","15"} produces (day=? or
        /// day=?), with the year and month still required. day must hold at least one entry for the
        /// bracket to contain a condition.
        /// </summary>
        public Task<List<BatchCommission>> GetCommissions(string year, string[] day, string month)
        {
            string str = "SELECT sum(totalAmount)  as total,processedon  FROM [BatchDetails]";
            List<object> args = new List<object>();
            str = str + " where ([isDeleted] is null or [isDeleted]=0) and  (strftime('%Y',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
            args.Add(year);
            str += " and (";
            for (int a = 0; a < day.Length; a++)
            {
                if (a > 0)
                    str += " or " ;
                str = str + "strftime('%d',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                args.Add(day[a]);
            }
            str = str + " ) and strftime('%m',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
            args.Add(month);
            str += ")";
            return database.QueryAsync<BatchCommission>(str, args.ToArray());
        }
        public Task<List<BatchDetails>> GetBatchesSearchForKerala(string year, string month)
        {
            // processedOn and PaidOn come back as dd/mm/YYYY text instead of the raw stored
            // values. Only batches with a banking reference are included, and deleted batches are
            // not excluded here.
            string str = "select ID,SavedOn,strftime('%d/%m/%Y',datetime(processedOn/10000000 - 62135596800, 'unixepoch')) as processedOn,BankingRefNumber,ProcessingStarted,ExcelDownloaded,Printed,SlipPrinted,strftime('%d/%m/%Y',datetime(PaidOn/10000000 - 62135596800, 'unixepoch')) as PaidOn,Copies,TotalAmount,TotalAccounts from BatchDetails where BankingRefNumber is not NULL and ";
            List<object> args = new List<object>();
            str = str + "  (strftime('%Y',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
            args.Add(year);
            // An empty month keeps the whole year. Otherwise the month must be two-digit text.
            if (month!="")
            {
                str = str + " and strftime('%m',datetime(ProcessedOn/10000000 - 62135596800, 'unixepoch'))=?";
                args.Add(month);
            }
            str += ")";
            str += " order by [SavedOn] desc";
            return database.QueryAsync<BatchDetails>(str, args.ToArray());
        }
        public Task<List<AgentDetails>> GetAgentDetails()
        {
            return database.QueryAsync<AgentDetails>("SELECT * FROM [AgentDetails]");
        }
        public async Task<int> SaveAgentDetails(AgentDetails agent)
        {
            // The agent is saved only when both DOP_ID and Password are non-blank. Otherwise
            // nothing is written and 0 is returned.
            if (agent.DOP_ID.Trim() != "" && agent.Password.Trim() != "")
            {
                if (agent.Id != 0)
                {
                    return await database.UpdateAsync(agent);
                }
                else
                {
                    return await database.InsertAsync(agent);
                }
            }
            return 0;
        }
        public Task<int> GetMaxBatchId()
        {
            // Returns the highest batch ID currently stored.
            return database.ExecuteScalarAsync<int>("SELECT max(ID) FROM [BatchDetails]");
        }
        public async Task<int> ClearUserTableAsync()
        {
            // Clears the table by dropping and recreating it, so all master rows are lost and new
            // IDs start again. The recreate is awaited with Wait before returning the drop result.
            var clearRecords = await database.DropTableAsync<MasterDetails>();
            database.CreateTableAsync<MasterDetails>().Wait();
            return clearRecords;
        }
        public async Task<int> SaveBatchProcessedDetails(BatchProcessTempDetails batchDetails)
        {
            // A blank Details value saves nothing and returns 0.
            if (batchDetails.Details.Trim() != "")
            {
                if (batchDetails.ID != 0)
                {
                    return await database.UpdateAsync(batchDetails);
                }
                else
                {
                    return await database.InsertAsync(batchDetails);
                }
            }
            return 0;
        }
        public async Task<int> ClearTempTableAsync()
        {
            // Empties the temporary batch table the same way, by dropping and recreating it.
            var clearRecords = await database.DropTableAsync<BatchProcessTempDetails>();
            database.CreateTableAsync<BatchProcessTempDetails>().Wait();
            return clearRecords;
        }
        public Task<List<BatchProcessTempDetails>> GetTempBatchDetails()
        {
            try
            {
                return database.QueryAsync<BatchProcessTempDetails>("SELECT * FROM [BatchProcessTempDetails]");
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task DelTempBatchDetails(BatchProcessTempDetails batchProcessTempDetails)
        {
            try
            {
                // Deletes the given row by its primary key.
                return database.DeleteAsync(batchProcessTempDetails);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public Task<List<GeneralSettings>> GetSettings()
        {
            return database.QueryAsync<GeneralSettings>("SELECT * FROM [GeneralSettings]");
        }
        public async Task<int> SaveSettings(GeneralSettings generalSettings)
        {
            // Settings are saved only when Copies is above zero. Any other value writes nothing
            // and returns 0.
            if (generalSettings.Copies >0)
            {
                if (generalSettings.Id != 0)
                {
                    return await database.UpdateAsync(generalSettings);
                }
                else
                {
                    return await database.InsertAsync(generalSettings);
                }
            }
            return 0;
        }
    }
}
