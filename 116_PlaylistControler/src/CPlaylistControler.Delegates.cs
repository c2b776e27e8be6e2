using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PlayerControler;
using IpdDataObject;
using IpdUtilities;

namespace PlaylistControler
{
	public partial class CPlaylistControler :MonitoringManager.IMonitorable, IChannelView
	{
        
        #region Events
        /// <summary>
        /// Defines new playlist linked event callback
        /// </summary>
        public delegate void NewPlaylistLinkedEventHandler(CPlaylistControler _Sender, PlaylistItem _PlaylistItem);
        /// <summary>
        /// Defines playlist updated event callback
        /// </summary>
        public delegate void PlaylistUpdatedEventHandler(CPlaylistControler _Sender, PlaylistItem _PlaylistItem);
        /// <summary>
        /// Defines make online failed event callback
        /// </summary>
        public delegate void MakeOnlineFailedEventHandler(CPlaylistControler _Sender, PlaylistItem _PlaylistItem, string _ErrorMessage);
        /// <summary>
        /// Defines playlist NACK event callback
        /// </summary>
        public delegate void PlaylistNACKEventHandler(CPlaylistControler _Sender, string _ErrorMessage);
        /// <summary>
        /// Defines no more operation pending event callback
        /// </summary>
        public delegate void NoMoreOperationPendingEventHandler(CPlaylistControler _Sender);
        /// <summary>
        /// Defines playlist deleted event callback
        /// </summary>
        public delegate void PlaylistDeletedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID);
        /// <summary>
        /// Defines playlist delete failed event callback
        /// </summary>
        public delegate void PlaylistDeleteFailedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID, string _ErrorMessage);
        /// <summary>
        /// Defines playlist element deleted event callback
        /// </summary>
        public delegate void PlaylistElemDeletedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID, int _PlaylistElemID, System.Guid _PlaylistElemGuid);
        /// <summary>
        /// Defines playlist element moved event callback
        /// </summary>
        public delegate void PlaylistElemMovedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID);
        /// <summary>
        /// Defines playlist element inserted event callback
        /// </summary>
        public delegate void PlaylistElemInsertedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID, int _PlaylistElemID);
        /// <summary>
        /// Defines playlist element grouped event callback
        /// </summary>
        public delegate void PlaylistElemGroupedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID, System.Guid _PlaylistElemStart, System.Guid _PlaylistElemStop, System.Guid _PlaylistElemGroup);
       /// <summary>
        /// Defines playlist element updated event callback
        /// </summary>
        public delegate void PlaylistElemUpdatedEventHandler(CPlaylistControler _Sender, int _PlaylistItemID, int _PlaylistElemID);
        #endregion


        #region private types

        /// <summary>
		/// Defines the different values of DialogResult
		/// </summary>
		private enum MyDialogResult
		{
			/// <summary>
			/// Nothing is returned from the dialog box.
			/// </summary>
			None = 0,
			/// <summary>
			/// The dialog box return value is OK (usually sent from a button labeled OK).
			/// </summary>
			OK = 1,
			/// <summary>
			/// The dialog box return value is Cancel (usually sent from a button labeled Cancel). 
			/// If this dialog box is displayed with ShowDialog, Close is set to Cancel.
			/// </summary>
			Cancel = 2,
			/// <summary>
			/// The dialog box return value is Abort (usually sent from a button labeled Abort).
			/// </summary>
			Abort = 3,
			/// <summary>
			/// The dialog box return value is Retry (usually sent from a button labeled Retry).
			/// </summary>
			Retry = 4,
			/// <summary>
			/// The dialog box return value is Ignore (usually sent from a button labeled Ignore).
			/// </summary>
			Ignore = 5,
			/// <summary>
			/// The dialog box return value is Yes (usually sent from a button labeled Yes).
			/// </summary>
			Yes = 6,
			/// <summary>
			/// The dialog box return value is No (usually sent from a button labeled No).
			/// </summary>
			No = 7,
			/// <summary>
			/// The values 0 to 7 match System.Windows.Forms.DialogResult, so a cast between the two
			/// types keeps their meaning. DialogResult has no member 8, so a value cast from a
			/// standard dialog never becomes YesToAll. It can only come from code that sets it
			/// directly. Keep any new value above 7 so it cannot clash with a standard result.
			/// </summary>
			YesToAll = 8,

		}

		// Declarations
		/// <summary>
		/// Defines a structure for name start mode and start mode time of playlist 
		/// </summary>
		private struct StartModeStruct
		{
			/// <summary>
			/// Name of the start mode
			/// </summary>
			public string name;
			/// <summary>
			/// Start mode time of playlist 
			/// </summary>
			public TimeCode StartModeTime;
		}
		#endregion

    }
}
