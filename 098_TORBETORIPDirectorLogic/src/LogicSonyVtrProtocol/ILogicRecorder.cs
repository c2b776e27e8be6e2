/*
 * Describes a recorder tied to a VTR controller. It holds routing, serial and timecode-offset
 * values, and it runs batch and job-list work through an ILogicSony passed into each call.
 * ILogicSony in turn exposes a Recorder property of this type, so the two interfaces refer to each
 * other.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    internal interface ILogicRecorder
    {
        uint RoutingNumber
        {
            get;
            set;
        }

        byte Number
        {
            get;
            set;
        }
        uint SerialNumber
        {
            get;
            set;
        }
        /// <summary>
        /// The delta is held as an int here, while LtcDelta and VitcDelta below are strings.
        /// Whether it has arrived is kept separately in IsTimecodeDeltaReceived.
        /// </summary>
        int TimecodeDelta
        {
            get;
            set;
        }

        bool IsTimecodeDeltaReceived
        {
            get;
            set;
        }

        bool IsVitcLtcValid
        {
            get;
            set;
        }

        void GetTimeCodeDelta(ILogicSony sony);
        string LtcDelta
        {
            get;
            set;
        }

        string VitcDelta
        {
            get;
            set;
        }
        string Error
        {
            get;
        }
        TimeCode TcIn
        {
            get;
            set;
        }
        ReturnCodeGeneric<CIPRemoteConstants.VtrBatchStatus> GetBatchItem(ILogicSony sony);
        ReturnCodeGeneric<CIPRemoteConstants.VtrBatchStatus> GetBatchList(ILogicSony sony);
        /// <summary>
        /// Returns only a bool, while UpdateJobItem returns a ReturnCodeGeneric&lt;int&gt;. Both
        /// take the batch status together with the job list and item IDs.
        /// </summary>
        bool JobFinished(CIPRemoteConstants.VtrBatchStatus status, int jobListID, int jobListItemID, uint ticket, int clipID, string error, CIPRemoteConstants.VtrJobType _JobType);
        ReturnCodeGeneric<int> UpdateJobItem(CIPRemoteConstants.VtrBatchStatus status, int jobListID, int jobListItemID);
    }
}
