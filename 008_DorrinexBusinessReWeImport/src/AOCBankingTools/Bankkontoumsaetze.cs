/*
 * The version-1 fetch contract with German field names: account, fetch data and turnovers, with
 * the fetch and the turnover as nested classes. Its member numbers and types match the version-2
 * classes field by field, except that version 2 adds otherPartyAccount as number 13 on a turnover,
 * and member 5 of the account is a bool here but an int in BankAccount.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Common.Business.Rechnungswesen.AOCBankingTools
{
    /// <summary>
    /// Ein Abruf der Umsätze eines Bankkontos (AOC-Banking, Version 1).
    /// </summary>
    [ProtoContract]
    public class Bankkontoumsaetze
    {
        [ProtoMember(1)]
        public Bankkonto bankkonto;

        [ProtoMember(2)]
        public BankkontoAbruf bankkontoAbruf;

        /// <summary>
        /// Initialised so that a fetch without turnovers gives an empty list rather than null.
        /// </summary>
        [ProtoMember(3)]
        public List<BankkontoUmsatz> bankkontoUmsaetze = new List<BankkontoUmsatz>();

        [ProtoContract]
        public class BankkontoAbruf
        {
            [ProtoMember(1)]
            public int lfdAbrufNr;

            [ProtoMember(2)]
            public string herkunft;

            [ProtoMember(3)]
            public string organizationId;

            [ProtoMember(4)]
            public string referenzId;

            [ProtoMember(5)]
            public double anfangssaldo;

            /// <summary>
            /// Tells whether anfangssaldo was given, since a balance of 0 alone cannot show that;
            /// hasEndsaldo and hasSaldo do the same for their balances.
            /// </summary>
            [ProtoMember(6)]
            public bool hasAnfangssaldo;

            [ProtoMember(7)]
            public double endsaldo;

            [ProtoMember(8)]
            public bool hasEndsaldo;

            [ProtoMember(9)]
            public string datumVonUtc;

            [ProtoMember(10)]
            public string datumBisUtc;
        }

        [ProtoContract]
        public class BankkontoUmsatz
        {
            [ProtoMember(1)]
            public double betrag;

            [ProtoMember(2)]
            public double saldo;

            [ProtoMember(3)]
            public bool hasSaldo;

            [ProtoMember(4)]
            public int orderNr;

            [ProtoMember(5)]
            public string datumBuchungUtc;

            [ProtoMember(6)]
            public string datumWerterstellungUtc;

            [ProtoMember(7)]
            public string name;

            [ProtoMember(8)]
            public string referenzId;

            [ProtoMember(9)]
            public string waehrungskuerzel;

            [ProtoMember(10)]
            public string verwendungszweck;

            /// <summary>
            /// Capitalised unlike the other members; only the number 11 counts in the stored data.
            /// </summary>
            [ProtoMember(11)]
            public string GeschaeftsvorfallcodeSchluessel;

            [ProtoMember(12)]
            public string GeschaeftsvorfallcodeText;
        }
    }

    [ProtoContract]
    public class Bankkonto
    {
        [ProtoMember(1)]
        public string blz;

        [ProtoMember(2)]
        public string konto;

        [ProtoMember(3)]
        public string iban;

        [ProtoMember(4)]
        public string bic;

        /// <summary>
        /// Member 5 is a bool here; BankAccount's member 5 is the int bankingServiceProvider.
        /// </summary>
        [ProtoMember(5)]
        public bool test;
    }
}
