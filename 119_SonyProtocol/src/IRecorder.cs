/*
 * Describes a recorder taking part in batch jobs. It carries routing, number and serial
 * identifiers and the timecode delta state, fetches batch data through a Sony object, and reports
 * job progress.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using Log;
using RenlaNix;
using IpdDataObject;

namespace SonyProtocol
{
    public interface IRecorder
    {
        uint RoutingNumber { get; set; }

        byte Number { get; set; }

        uint SerialNumber { get; set; }

        int TimecodeDelta { get; set; }

        bool IsTimecodeDeltaReceived { get; set; }

        bool IsVitcLtcValid { get; set; }

        /// <summary>
        /// The void(object) shape matches the WaitCallback and TimerCallback delegates.
        /// </summary>
        void GetTimeCodeDelta(Object sony);

        string LtcDelta { get; set; }

        string VitcDelta { get; set; }

        TimeCode TcIn { get; set; }

        string GetBatchItem(Sony sony);

        string GetBatchList(Sony sony);

        bool JobFinished(CIPRemoteConstants.VtrBatchStatus status, int jobListID, int jobListItemID, uint ticket, int clipID, string error, JobType jobType);

        int UpdateJobItem(CIPRemoteConstants.VtrBatchStatus status, int jobListID, int jobListItemID);
    }

    /// <summary>
    /// Stored as a byte: AutoEdit is 0, which is also the default, and FullImport is 1.
    /// </summary>
    public enum JobType : byte
    {
        AutoEdit,
        FullImport
    }
}
