// Plain stand-in for the ModelSystem (tax models served by a model server, not in the commit): the
// known models are the ones registered here; without a model server there are none.
using System.Collections.Generic;

namespace Dorrinex.ModelSystem.Common.Core.MetaData
{
    public interface IKnownModelTypeMetaData
    {
        string Name { get; }
        int Year { get; }
    }
}

namespace Dorrinex.ModelSystem.Core.Version
{
    public class VersionInfo
    {
        public int Attributes { get; set; }
    }
}

namespace Dorrinex.ModelSystem.Runtime.Core
{
    using Dorrinex.ModelSystem.Common.Core.MetaData;

    public class ModelSystemServiceLocator
    {
        public static ModelSystemServiceLocator Instance { get; internal set; } = new ModelSystemServiceLocator();

        public List<IKnownModelTypeMetaData> AllModelMetaData { get; } = new List<IKnownModelTypeMetaData>();
    }

    public static class ModelSystemInitializer
    {
        /// <summary>Drops the known models.</summary>
        public static void UninitializeModelSystem()
        {
            ModelSystemServiceLocator.Instance = new ModelSystemServiceLocator();
        }
    }
}
