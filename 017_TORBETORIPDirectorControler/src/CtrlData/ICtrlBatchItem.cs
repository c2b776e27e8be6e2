/*
 * Describes one VTR batch item. It holds the clip identity (name, tape, VarID, UmID), the timecode
 * bounds and duration, the status, video format and job, and the keyword panel. It also lists
 * where the item is sent: targets, bins, nearlines and default destinations. Clip naming is driven
 * by ClipNameFormatString together with UsePostfixNameCounter. Callers may replace the send-to
 * collections as a whole, but not Groups.
 */
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlBatchItem
    {
        short Position { get; set; }
        short DigitizePosition { get; set; }
        string ClipName { get; set; }
        string TapeID { get; set; }
        string VarID { get; set; }
        string UmID { get; set; }
        byte Level { get; set; }
        CIPRemoteConstants.FillAndKeyType Type { get; set; }
        TimeCodeGlobalInfo TcIn { get; set; }
        TimeCodeGlobalInfo TcOut { get; set; }
        int Duration { get; set; }
        CIPRemoteConstants.VtrBatchStatus Status { get; set; }
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }
        string ErrorMessage { get; set; }
        ICtrlKeywordPanel CtrlKeywordPanel { get; set; }
        /// <summary>
        /// Groups has only a getter, unlike the three SendTo collections below, so changes to
        /// groups must edit this collection in place.
        /// </summary>
        ICtrlObservableCollection<ICtrlUser> Groups { get; }
        ICtrlObservableCollection<ICtrlTarget> SendToTargets { get; set; }
        ICtrlObservableCollection<ICtrlBin> SendToBins { get; set; }
        ICtrlObservableCollection<ICtrlDirectory> SendToNearlines { get; set; }
        /// <summary>
        /// These three default flags sit beside the explicit collections, so an item can name
        /// destinations and also ask for the defaults.
        /// </summary>
        bool SendToDefaultArchive { get; set; }
        bool SendToDefaultPlaylist { get; set; }
        bool SendToDefaultBin { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        CIPRemoteConstants.VtrJobType Job { get; set; }
        bool IsSelected { get; set; }
        string ClipNameFormatString { get; set; }
        bool UsePostfixNameCounter { get; set; }
        short Guardband { get; set; }
    }
}
