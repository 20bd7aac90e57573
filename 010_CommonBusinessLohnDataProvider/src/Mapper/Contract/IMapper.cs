namespace Common.Business.Lohn.Mapper.Contract
{
    /// <summary>
    /// Fills a T from payroll objects: Map with every field its schema element declares, MapLazy
    /// only with the fields the element requires.
    /// </summary>
    public interface IMapper<T>
    {
        T Map();

        T MapLazy();
    }
}
