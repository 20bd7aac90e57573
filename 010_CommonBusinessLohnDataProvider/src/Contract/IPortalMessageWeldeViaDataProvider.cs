/*
 * Empty disposable contract; an implementation only has to provide Dispose.
 */
namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System;

    public interface IPortalMessageWeldeViaDataProvider : IDisposable
    {
    }
}
