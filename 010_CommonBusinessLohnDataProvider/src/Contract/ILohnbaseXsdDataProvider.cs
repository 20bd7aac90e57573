namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// The schema of the payroll base types that the personal and firm schemas build on.
    /// </summary>
    public interface ILohnbaseXsdDataProvider : IXsdDataProvider
    {
    }
}
