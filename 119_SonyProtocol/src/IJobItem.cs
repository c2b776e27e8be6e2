/*
 * Describes one recording job: its in and out timecodes, clip name and identifiers, tickets,
 * format and interest bytes, a completion flag, error text, and the keyword, group and send-to
 * entries attached to it.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Collections.Generic;
using IPClipManager;
using IpdDataObject;
using RenlaNix;

namespace SonyProtocol
{
    public interface IJobItem
    {
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        TimeCode MakeClipTcIn { get; set; }
        byte FillAndKeyType { get; set; }
        byte InterestLevel { get; set; }
        string ClipName { get; set; }
        string TapeID { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
        int UserID { get; set; }
        int JobItemId { get; set; }
        uint Ticket { get; set; }
        uint AvspTicket { get; set; }
        byte VideoFormat { get; set; }
        int ClipID { get; set; }
        bool IsMakeClipDone { get; set; }
        JobType Job { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        string Error { get; set; }

        /// <summary>
        /// These lists hold the element types declared alongside; as settable properties they can
        /// be replaced whole, and nothing here keeps them non-null.
        /// </summary>
        List<IJobItemKeyword> Keywords { get; set; }
        List<IJobItemGroup> Groups { get; set; }
        List<IJobItemSendTo> SendTo { get; set; }
    }
}
