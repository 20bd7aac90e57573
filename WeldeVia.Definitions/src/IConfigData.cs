/*
 * Contract for a numbered configuration with lists of included and excluded ConfigDataItem
 * entries. The list properties are get-only, so callers change the contents of the lists rather
 * than replace them.
 */
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IConfigData
    {
        int Number
        {
            get;
            set;
        }
        int OriginalCreatedNumber
        {
            get;
        }
        IList<ConfigDataItem> ListIncluded
        {
            get;
        }
        IList<ConfigDataItem> ListExcluded
        {
            get;
        }
        int SaveLegacyObject();
    }
}
