using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    /// <summary>
    /// A Job item is a tape to mount (with TcIn and TcOut) and one or several makeclip to make on all or some video tracks
    /// </summary>
    internal interface ILogicJobItem
    {
        /// <summary>
        /// TcIn and TcOut bound the tape section to mount; MakeClipTcIn is the clip's own in point.
        /// </summary>
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        TimeCode MakeClipTcIn { get; set; }
        List<IDAKeywordIdValuePosition> Keywords { get; set; }
        List<IDAUsersIDName> Groups { get; set; }
        List<ILogicJobItemSendTo> SendTo { get; set; }
        byte FillAndKeyType { get; set; }
        byte InterestLevel { get; set; }
        string ClipName { get; set; }
        string TapeID { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
        int UserID { get; set; }
        int JobItemId { get; set; }
        uint Ticket { get; set; }
        uint IpdpTicket { get; set; }
        byte VideoFormat { get; set; }
        int ClipID { get; set; }
        /// <summary>
        /// Set once the clip has been made, so a job is not clipped twice.
        /// </summary>
        bool IsMakeClipDone { get; set; }
        CIPRemoteConstants.VtrJobType Job { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        string Error { get; set; }
    }
}
