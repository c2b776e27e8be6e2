/*
 * Declares the delegate types this partial control uses for channel, lock, plugin and next-clip
 * notifications and for setting button colour and visibility, and gives the playlist view
 * interface access to the hosting form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


using IpdConnection;
using LorviDor;
using LanlaVo;

using BinManager;
using CAVSP;
using RenlaNix;
using CIpDbParamManager;
using CIpRemoteDb;
using IKeywordListener = IpdInterfaces.IKeywordListener;
using IpdDataObject;
using KeywordOperations;
using ComponentManager;
using MetadataII;

namespace IpdDataGridControl
{
    public partial class IpdGridView : System.Windows.Forms.UserControl, IpdInterfaces.IChildForm, MonitoringManager.IMonitorable, PlayerControler.IChannelView, IKeywordListener, PlaylistControler.IPlaylistView, IMessageFilter, IpdInterfaces.IChildDesktop
    {
        /// <summary>
        /// Explicit interface implementation: callers holding the control as an IPlaylistView get
        /// the inherited ParentForm, which is null while the control is not hosted on a form.
        /// </summary>
        System.Windows.Forms.Form PlaylistControler.IPlaylistView.ParentForm { get { return this.ParentForm; } }
        public delegate void ChannelChangedEventHandler(object sender, RenlaNix.DragDropChannel channel);
        public delegate void ChannelLockChangedEventHandler(object sender, PlayerControler.LockType lockType);
        public delegate void PluginChangedEventHandler(object sender, RenlaNix.CIPRemoteConstants.PluginGridType _Plugin);
        /// <summary>
        /// Unlike the other handlers, this one carries no sender argument.
        /// </summary>
        public delegate void NextClipIDChangedEventHandler(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser);
        private delegate void SetQuickTCStateDelegate(bool _Enable);
        /// <summary>
        /// Internal, so other types in this assembly can create these delegates too.
        /// </summary>
        internal delegate void SetBtnQuickFilterColorInvoker(System.Drawing.Color _Color);

        internal delegate void SetBtnClearAllColorInvoker(System.Drawing.Color _Color);

        internal delegate void SetBtnQuickFilterVisibleInvoker(bool _Visible);
    }
}
