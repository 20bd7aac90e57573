namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// The personal schema together with the payroll base types, for the personal mapper.
    /// </summary>
    public interface IPersonalXsdDataProvider : IXsdDataProvider
    {
    }
}
