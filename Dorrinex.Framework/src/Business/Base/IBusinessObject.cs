namespace Dorrinex.Business.Base
{
    /// <summary>
    /// Marks the business objects of the parts (016's Bilanz contracts); callers use no member.
    /// </summary>
    public interface IBusinessObject
    {
    }
}
