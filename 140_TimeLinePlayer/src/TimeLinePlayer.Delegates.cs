/*
 * Adds three private delegate types to the partial TimeLinePlayer control; as private nested
 * types, they can be named only inside that class.
 */
using System.Windows.Forms;
using ControlPanel;
using IpdContextMenu;        // IpdContextMenuInterface 
using BinManager;            // BinManagerDisplayInterface
using XFileManager;
using VideoPanel;
using TimeLinePlayer.TrackSelection;
using PlayerControler;
using IPClipManager;

namespace TimeLinePlayer
{
	/// <summary>
	/// Summary description for TimeLinePlayer.
	/// </summary>
	public partial class TimeLinePlayer : System.Windows.Forms.UserControl, TimeLine.ITimeLineChild, PlayerControler.IChannelView
	{
        /// <summary>
        /// The three signatures differ only in their parameters, and all return void.
        /// </summary>
        private delegate void DelegateActivatecbClipName(string _name, bool _selectnextcontrol);
        private delegate void DelegateSelectAfterSlash();
        private delegate void ReportedDelegate();
    }
}
