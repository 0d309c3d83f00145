// Stand-in for the maker's common library, which no registry serves: only what the contracts use.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.Collections
{
    /// <summary>
    /// A generic list. DataContractSerializer carries it as a collection, so its items cross the wire.
    /// </summary>
    public class CustomList<T> : List<T>
    {
    }
}
