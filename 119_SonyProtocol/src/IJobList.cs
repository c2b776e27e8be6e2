/*
 * A list of job items with its own ID, in timecode and ticket. Items are added through AddJobItem,
 * and JobItems is get-only.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Collections.Generic;
using IpdDataObject;

namespace SonyProtocol
{
    public interface IJobList
    {
        TimeCode TcIn { get; set; }

        int JobListId { get; set; }

        uint AvspTicket { get; set; }

        int AddJobItem(IJobItem jobItem);

        List<IJobItem> JobItems { get; }
    }
}
