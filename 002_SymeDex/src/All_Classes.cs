/*
 * Defines the data shapes for a SQLite store through sqlite-net attributes: account master
 * records, payment batches with their per-account payment and processed rows, report figures,
 * agent login details and app settings. Classes carrying [PrimaryKey, AutoIncrement] get their ID
 * from the database on insert. The other classes declare no key. MasterDetails is the only type
 * with its own equality and ordering, and both go by AccountNumber alone, so two records with the
 * same account number count as one. Most amounts and counts are held as strings, and no parsing
 * happens here except in GetHashCode.
 */
using System;
using SQLite;


namespace SymeDex
{
    public class All_Classes
    {
    }

    /// <summary>
    /// Identity is AccountNumber, not ID, so Equals, CompareTo and GetHashCode agree with each
    /// other but ignore every other field.
    /// </summary>
    public class MasterDetails : IEquatable<MasterDetails>, IComparable<MasterDetails>
    {
        /// <summary>
        /// A new instance has ID 0 until an insert makes the database assign the next value.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string AccountNumber { get; set; }
        public string Username { get; set; }
        public string Address { get; set; }
        public string Amount { get; set; }
        public DateTime JoinDate { get; set; }
        public string PaidInstalment { get; set; }
        public string NextDue { get; set; }
        public string Aslaas { get; set; }
        public string Phone { get; set; }
        public DateTime LastUpdated { get; set; }
        public bool isAslaasUpdated { get; set; }

        /// <summary>
        /// Account numbers are compared as text, not as numbers, so "100" sorts before "20" because
        /// '1' is less than '2'. If this record's AccountNumber is null, the call throws.
        /// </summary>
        public int CompareTo(MasterDetails comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                return 1;

            else
                return this.AccountNumber.CompareTo(comparePart.AccountNumber);
        }

        public override int GetHashCode()
        {
            // Parsing makes "0012" and "12" hash alike, which is allowed because the hash only has
            // to agree for equal records. A non-numeric or out-of-range account number throws
            // here, so such a record cannot be used as a key in a HashSet or Dictionary.
            return Int32.Parse(this.AccountNumber);
        }

        public bool Equals(MasterDetails other)
        {
            // A null argument is never equal. Otherwise the string comparison is ordinal and
            // case-sensitive.
            if (other == null) return false;
            return (this.AccountNumber.Equals(other.AccountNumber));
        }

        /// <summary>
        /// Neither converted property is computed in this class, and nothing here keeps them in
        /// step with NextDue or JoinDate. Without an [Ignore] attribute, sqlite-net maps them as
        /// columns like the rest.
        /// </summary>
        public string NextDueConverted { get; set; }

        public string JoinDateConverted { get; set; }
    }

    /// <summary>
    /// Holds a subset of the MasterDetails columns and has no equality members, so its instances
    /// compare by reference.
    /// </summary>
    public class MasterDetails0
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string AccountNumber { get; set; }
        public string Username { get; set; }
        public string Amount { get; set; }
        public DateTime JoinDate { get; set; }
        public string PaidInstalment { get; set; }
        public string NextDue { get; set; }
        public string Aslaas { get; set; }
        public string Phone { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    /// <summary>
    /// All report figures are strings, so any arithmetic on them needs parsing by the caller.
    /// </summary>
    public class KeralaReportValues
    {
        public string Amount {get;set;}
        public string Installments {get;set;}
        public string Rebate {get;set;}
        public string Default_Fee {get;set;}
        public string Total {get;set;}
        public string NextDue {get;set;}
    }

    public class KeralaReportToEnter
    {
        public string New { get; set; }
        public string Old { get; set; }
        public string TotalAccounts { get; set; }
        public string PerMonth { get; set; }
        public string Advance { get; set; }
        public string Default_Fee { get; set; }
        public string TotalAmount { get; set; }
    }

    /// <summary>
    /// BatchId matches BatchDetails.ID only by value, because no foreign key is declared here.
    /// </summary>
    public class PaymentDetails
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int BatchId { get; set; }
        public string AccountNumber { get; set; }
        public string Installments { get; set; }
    }
    
    /// <summary>
    /// Any date not assigned stays DateTime.MinValue, and flags start false. isDeleted lets a batch
    /// be marked deleted while its row remains.
    /// </summary>
    public class BatchDetails
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public DateTime SavedOn { get; set; }

        public DateTime ProcessedOn { get; set; }

        public string BankingRefNumber { get; set; }

        public DateTime ProcessingStarted { get; set; }

        public bool ExcelDownloaded { get; set; }

        public bool Printed { get; set; }

        public bool SlipPrinted { get; set; }

        public DateTime PaidOn { get; set; }

        public int Copies { get; set; }

        public int TotalAmount { get; set; }

        public int TotalAccounts { get; set; }

        public bool isDeleted { get; set; }
    }

    /// <summary>
    /// Keeps rebate and default fee per batch as strings, keyed by BatchId, with no declared
    /// primary key.
    /// </summary>
    public class BatchRebateDefault
    {
        public int BatchId { get; set; }
        public string Rebate { get; set; }
        public string Default_Fee { get; set; }
    }

    /// <summary>
    /// Without a key, sqlite-net fills these properties from result columns whose names match
    /// theirs.
    /// </summary>
    public class PendingSchedules
    {
        public int schedules { get; set; }
        public int accounts { get; set; }
    }

    public class BatchCommission
    {
        public int total { get; set; }
        public DateTime processedon { get; set; }
    }

    public class BatchKeralaReport
    {
        public int cnt { get; set; }
        public string JoinDateConverted { get; set; }
        public DateTime JoinDate { get; set; }
        public int tot { get; set; }
    }

    /// <summary>
    /// The ID is a long here, unlike the int IDs of the master and batch tables.
    /// </summary>
    public class BatchProcessedDetails
    {
        [PrimaryKey, AutoIncrement]
        public long ID { get; set; }
        public int BatchId { get; set; }
        public string Account { get; set; }
        public string Total { get; set; }
        public string Installments { get; set; }
        public string Rebate { get; set; }
        public string Default_Fee { get; set; }
        public string Aslaas { get; set; }
        public string Status { get; set; }
        public string Last_Created_Date { get; set; }
        public string ErrorAtPostOffice { get; set; }
    }

    public class BatchProcessTempDetails
    {
        [PrimaryKey, AutoIncrement]
        public long ID { get; set; }
        public string Details { get; set; }
        public string Installments { get; set; }
    }

    /// <summary>
    /// Each of the three timestamps stays DateTime.MinValue until it is set.
    /// </summary>
    public class LastMasterProcessed
    {
        [PrimaryKey, AutoIncrement]
        public long ID { get; set; }
        public DateTime MasterProcess { get; set; }
        public DateTime Cancelled { get; set; }
        public DateTime Completed { get; set; }
    }

    /// <summary>
    /// PasswordFailed and passwordExpiry are plain fields, and nothing in this class updates or
    /// checks them.
    /// </summary>
    public class AgentDetails
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Agent_Name { get; set; }
        public string DOP_ID { get; set; }
        public string Password { get; set; }
        public int PasswordFailed { get; set; }
        public string Referrer { get; set; }
        public string Account { get; set; }
        public string Branch { get; set; }
        public string Block { get; set; }

        public DateTime passwordExpiry { get; set; }
        public bool subExpired { get; set; }
        public string Msg { get; set; }
        public string Phone { get; set; }
    }

    public class VersionDetails
    {
        public string Version { get; set; }
        public string WhatIsNew { get; set; }
        public bool IsDisplayed { get; set; }
    }

    /// <summary>
    /// Combines batch fields, processed-row fields and master name and amount in one printable row.
    /// ProcessedOn is a string here but a DateTime in BatchDetails.
    /// </summary>
    public class PrintScheduleItem
    {
        public string ProcessedOn { get; set; }

        public string BankingRefNumber { get; set; }

        public string Account { get; set; }

        public string Username { get; set; }

        public string Amount { get; set; }

        public string Total { get; set; }

        public string Installments { get; set; }

        public string Rebate { get; set; }

        public string Default_Fee { get; set; }

        public string Status { get; set; }

        public string Last_Created_Date { get; set; }

        public int Copies { get; set; }
        public string Aslaas { get; set; }
    }

    /// <summary>
    /// In a freshly created instance every flag is false and Copies is 0 until values are loaded or
    /// assigned.
    /// </summary>
    public class GeneralSettings
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int Copies { get; set; }
        public string WhatIsNew { get; set; }
        public bool AutoProcessing { get; set; }
        public bool PrintDefault { get; set; }
        public bool PrintDenomination { get; set; }
        public bool PrintTotal { get; set; }
        public bool AutoBackup { get; set; }
        public bool PaySlipRefNo { get; set; }
        public bool PaySlipTotalAcc { get; set; }
        public bool PaySlipCounterFoil { get; set; }
        public bool Printing { get; set; }
        public bool waitForPrinting { get; set; }
        public bool RemoveBanking { get; set; }
        public bool RemoveDate { get; set; }
        public bool PrintName { get; set; }
    }
}
