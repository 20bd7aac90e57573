/*
 * protobuf-net contracts for a version-2 fetch file: an account, the fetch's metadata and its list
 * of turnovers, in a bank and a PayPal variant that share BankAccount and Fetch. Only the
 * ProtoMember numbers and types define the stored layout, not the field names, so renumbering a
 * member changes how existing files are read. PayPalTurnover extends Turnover through
 * ProtoInclude, so its extra field is stored in its own sub-message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Common.Business.Rechnungswesen.AOCBankingTools
{
    /// <summary>
    /// A fetch of the turnovers of a bank account (AOC-Banking, version 2).
    /// </summary>
    [ProtoContract]
    public class BankTurnovers
    {
        [ProtoMember(1)]
        public BankAccount bankaccount;

        [ProtoMember(2)]
        public Fetch fetch;

        /// <summary>
        /// Initialised so that a fetch without turnovers leaves an empty list rather than null.
        /// </summary>
        [ProtoMember(3)]
        public List<Turnover> turnover = new List<Turnover>();
    }

    /// <summary>
    /// A fetch of the turnovers of a PayPal account.
    /// </summary>
    [ProtoContract]
    public class PayPalTurnovers
    {
        [ProtoMember(1)]
        public BankAccount bankaccount;

        [ProtoMember(2)]
        public Fetch fetch;

        [ProtoMember(3)]
        public List<PayPalTurnover> turnover = new List<PayPalTurnover>();
    }

    [ProtoContract]
    public class BankAccount
    {
        [ProtoMember(1)]
        public string bankCode;

        [ProtoMember(2)]
        public string accountNumber;

        [ProtoMember(3)]
        public string iban;

        [ProtoMember(4)]
        public string bic;

        [ProtoMember(5)]
        public int bankingServiceProvider;
    }

    [ProtoContract]
    public class Fetch
    {
        [ProtoMember(1)]
        public int fetchNumber;

        [ProtoMember(2)]
        public string source;

        [ProtoMember(3)]
        public string organizationId;

        [ProtoMember(4)]
        public string referenceId;

        [ProtoMember(5)]
        public double startBalance;

        /// <summary>
        /// A double of 0 cannot tell a zero balance from a missing one, so each balance has a flag
        /// that says whether it was given; the same holds for balance and hasBalance in Turnover.
        /// </summary>
        [ProtoMember(6)]
        public bool hasStartBalance;

        [ProtoMember(7)]
        public double endBalance;

        [ProtoMember(8)]
        public bool hasEndBalance;

        /// <summary>
        /// Dates are kept as strings; nothing here parses them.
        /// </summary>
        [ProtoMember(9)]
        public string fromDateUtc;

        [ProtoMember(10)]
        public string toDateUtc;
    }

    /// <summary>
    /// ProtoInclude tag 100 names the PayPal subtype on the wire and must not collide with
    /// Turnover's member numbers 1 to 13.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(PayPalTurnover))]
    public class Turnover
    {
        [ProtoMember(1)]
        public double amount;

        [ProtoMember(2)]
        public double balance;

        [ProtoMember(3)]
        public bool hasBalance;

        [ProtoMember(4)]
        public int orderNumber;

        [ProtoMember(5)]
        public string bookingDateUtc;

        [ProtoMember(6)]
        public string valueDateUtc;

        [ProtoMember(7)]
        public string name;

        [ProtoMember(8)]
        public string referenceId;

        [ProtoMember(9)]
        public string currency;

        [ProtoMember(10)]
        public string purpose;

        [ProtoMember(11)]
        public string transactionCode;

        [ProtoMember(12)]
        public string transactionCodeText;

        [ProtoMember(13)]
        public string otherPartyAccount;
    }

    [ProtoContract]
    public class PayPalTurnover : Turnover
    {
        /// <summary>
        /// Number 1 belongs to the subtype's own sub-message, so it does not clash with amount,
        /// which is number 1 of Turnover.
        /// </summary>
        [ProtoMember(1)]
        public double amountFee;
    }
}
