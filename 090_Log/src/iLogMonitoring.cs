/*
 * Exposes the queue sets, keyed by integer, through a get-only dictionary.
 */
using System.Collections.Generic;

namespace Log
{
    public interface iLogMonitoring
    {
		 Dictionary<int, LogQueueItem> LogQueues { get; } 
    }
}
