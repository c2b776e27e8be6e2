/*
 * Describes a recorded query by its text, time and stack trace, all settable.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal interface ILatestQuery
    {
        string Query { get; set; }
        DateTime Time { get; set; }
        string StackTrace { get; set; }
    }
}
