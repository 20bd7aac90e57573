namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// The personal schema (which also declares the firm) together with the payroll base types,
    /// for the firm mapper.
    /// </summary>
    public interface ILohnFirmaXsdDataProvider : IXsdDataProvider
    {
    }
}
