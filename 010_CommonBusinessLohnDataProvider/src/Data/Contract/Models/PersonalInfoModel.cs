namespace Common.Business.Lohn.Data.Contract.Models
{
    /// <summary>
    /// Who an employee is: client, personal id, number, sequence number (0 where the list gives
    /// none) and name.
    /// </summary>
    public class PersonalInfoModel
    {
        public PersonalInfoModel(uint mandantenNr, long pid, int personalNr, int personalLfdNr, string name)
        {
            MandantenNr   = mandantenNr;
            PID           = pid;
            PersonalNr    = personalNr;
            PersonalLfdNr = personalLfdNr;
            Name          = name;
        }

        public PersonalInfoModel(uint mandantenNr, long pid, int personalNr, string name)
            : this(mandantenNr, pid, personalNr, 0, name)
        {
        }

        public uint   MandantenNr   { get; private set; }

        public long   PID           { get; private set; }

        public int    PersonalNr    { get; private set; }

        public int    PersonalLfdNr { get; private set; }

        public string Name          { get; private set; }
    }
}
