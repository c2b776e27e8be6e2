/*
 * Summary row for a playlist: ID, name, type, LSM id, last-use date and clip count, all settable.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPlaylistInfoForDeleteUnused
    {
        int ID { get; set; }
        string Name { get; set; }
        string Type { get; set; }
        string LsmId { get; set; }
        DateTime LastUseDate { get; set; }
        int ClipCount { get; set; }
    }
}
