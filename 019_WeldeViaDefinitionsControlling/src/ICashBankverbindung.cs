/*
 * A bank connection with a read-only Nummer; Lock, UnLock and Save each return an int status.
 */
namespace WeldeVia.Definitions.Controlling
{
    public interface ICashBankverbindung
    {
        int Nummer { get; }
        int Position { get; set; }
        string Bezeichnung { get; set; }
        ulong Fibukonto { get; set; }
        double Kreditlimit { get; set; }
        bool Default { get; set; }

        int Lock();
        int UnLock();
        int Save();
    }
}
