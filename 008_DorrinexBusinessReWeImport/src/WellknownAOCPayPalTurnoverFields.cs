/*
 * Fixed zero-based column positions for a PayPal turnover row, from the account name at 0 to the
 * balance at 13. The converter above finds its columns through a field configuration instead.
 */
namespace Dorrinex.Business.ReWe.Import
{
    public class WellknownAOCPayPalTurnoverFields
    {
        public const int PAYPALACCOUNTNAME = 0;
        public const int BOOKINGDATEUTC = 1;
        public const int VALUEDATEUTC = 2;
        public const int FETCHNUMBER = 3;
        public const int NAME = 4;
        public const int AMOUNT = 5;
        public const int CURRENCY = 6;
        public const int PURPOSE = 7;
        public const int TURNOVERREFERENCEID = 8;
        public const int FETCHREFERENCEID = 9;
        public const int TRANSACTIONCODE = 10;
        public const int TRANSACTIONCODETEXT = 11;
        public const int OTHERPARTYACCOUNT = 12;
        public const int BALANCE = 13;
    }
}
