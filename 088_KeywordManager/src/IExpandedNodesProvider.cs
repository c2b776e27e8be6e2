/*
 * Exposes a read-only map from integer keys to lists of integers.
 */
using System.Collections.Generic;

namespace KeywordManager
{
    interface IExpandedNodesProvider
    {

        Dictionary<int,List<int>> ExpandedNodes
        {
            get;
        }
    }
}
