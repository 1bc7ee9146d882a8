using System.Collections.Generic;
using System.Linq;

public static class CollectionHelpers
{
    /// <summary>
    /// True when the collection exists and holds at least one item.
    /// </summary>
    public static bool HasElements<T>(IEnumerable<T> items)
    {
        return items != null && items.Any();
    }
}
