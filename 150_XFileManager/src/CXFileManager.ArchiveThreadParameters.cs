/*
 * Holds the arguments for an archive, copy or restore job of CXFileManager: the destination kind,
 * the target location or ID, asset and forced item IDs, optional in and out time codes, and
 * restore options. Each constructor fills one combination of these fields. Several constructors
 * forward to a fuller one, passing null time codes or false flags. Fields a constructor does not
 * name keep the value they already had, so code that reads them must expect null, -1 or default
 * enum values for inputs that were not used. ToString flattens the main fields into one line of
 * text, and CBackupUnit describes a backup target and asks the shared manager whether its XFile
 * can be reached.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using LorviDor;
using IpdDataGridControl;
using IpdDataObject;
using IpdUtilities;
using Log;
using CIpRemoteDb;
using PlayerControler;
using StatusPollingII;
using UserManager;
using JalreDor;
using CIpDbParamManager;
using ThirdPartyMetadataManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using PriorityManager;
using TimeLineObjects;
using ScreenManager;
using EdlManager;
using VirtuelPlaylistElemManager;
using MonitoringManager;
using MetadataII;
using BinManager;
using RenlaNix;


namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region Delegates
        /// <summary>
        /// Describes a call that takes an owner window and returns a DialogResult, so such a call
        /// can be stored and invoked as a delegate value.
        /// </summary>
        private delegate DialogResult DelegateShowDialogWithParent(IWin32Window owner);
        #endregion Delegates

        private partial class ArchiveThreadParameters
        {
            /// <summary>
            /// Only the constructors that take a RestoreAssetMode argument set this, either
            /// directly or through a chained call; every other constructor leaves it unassigned.
            /// </summary>
            public RenlaNix.CIPRemoteConstants.RestoreAssetMode RestoreAssetMode
            {
                get { return m_RestoreAssetMode; }
                set { m_RestoreAssetMode = value; }
            }

            /// <summary>
            /// Built from a serial number with page and bank, built from a serial number with LSM
            /// ID and camera, or passed in whole; the constructors that take a destination ID, user
            /// and parent control never set it.
            /// </summary>
            public XTClipLocation DestinationLsmID
            {
                get { return m_DestinationLsmID; }
                set { m_DestinationLsmID = value; }
            }

            /// <summary>
            /// Null when a shorter overload forwards (TimeCode)null or null for it.
            /// </summary>
            public TimeCode TcIn
            {
                get { return m_TcIn; }
                set { m_TcIn = value; }
            }

            public TimeCode TcOut
            {
                get { return m_TcOut; }
                set { m_TcOut = value; }
            }

            /// <summary>
            /// Only the overload with a _SilentMode argument can make this true at construction;
            /// the overload taking page, bank and a timeline flag does not assign it at all.
            /// </summary>
            public bool SilentMode
            {
                get { return m_SilentMode; }
                set { m_SilentMode = value; }
            }
            public bool IsTimeLine
            {
                get { return m_IsTimeLine; }
                set { m_IsTimeLine = value; }
            }

            /// <summary>
            /// False unless one of the two overloads ending in a user ID and an asset list passes
            /// true.
            /// </summary>
            public bool RestoreInAnotherAsset
            {
                get { return m_RestoreInAnotherAsset; }
                set { m_RestoreInAnotherAsset = value; }
			}

            /// <summary>
            /// Assigns nothing, so every field keeps its initial value until a setter is used.
            /// </summary>
            public ArchiveThreadParameters() 
            {
            }

            /// <summary>
            /// Shorthand with no time codes and the timeline flag off. Because _AssetIDs is params,
            /// a call with no IDs yields an empty array, not null.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationID, int _userID, Control _Parent, params int[] _AssetIDs) : this(_DestinationType, _DestinationID, _userID, _Parent, null, null, false ,_AssetIDs)
            {
            }

            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationID, int _userID, Control _Parent, bool _isTimeLine , params int[] _AssetIDs) : this(_DestinationType, _DestinationID, _userID, _Parent, null, null, _isTimeLine, _AssetIDs)
            {
            }

            /// <summary>
            /// Main destination-ID form: stores the destination, user, parent control, time range
            /// and assets, clears the silent and restore-in-another-asset flags and sets the
            /// playlist element ID to -1. It does not assign DestinationLsmID or
            /// ForcedAssetItemIDs.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationID, int _userID, Control _Parent, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, bool _isTimeline, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_destinationID = _DestinationID;

                m_UserID = _userID;
                m_Parent = _Parent;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;

                m_SilentMode = false;
                // -1 is the value used when no playlist element is supplied; only the two
                // overloads that take _RestoreFromPlaylistElemID store a real ID.
                m_RestoreFromPlaylistElemID = -1;
                m_IsTimeLine = _isTimeline;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Like the destination-ID form, but it takes an explicit forced asset item list in
            /// place of a timeline flag; IsTimeLine is not assigned here.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationID, int _userID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
            {
                m_destinationType = _DestinationType;
                m_destinationID = _DestinationID;

                m_UserID = _userID;
                m_Parent = _Parent;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = _ForcedAssetItemIDs;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Same as the previous overload plus a silent flag, and the only overload that lets a
            /// caller choose SilentMode at construction.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationID, int _userID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _SilentMode, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
            {
                m_destinationType = _DestinationType;
                m_destinationID = _DestinationID;

                m_UserID = _userID;
                m_Parent = _Parent;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = _ForcedAssetItemIDs;

                m_SilentMode = _SilentMode;
                m_RestoreFromPlaylistElemID = -1;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Without a time range it forwards null time codes, and that overload in turn forwards
            /// a null forced item list to the page and bank constructor.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _AssetIDs)
                : this(_DestinationType, _DestinationSerialNum, _DestinationPage, _DestinationBank, (TimeCode)null, (TimeCode)null, _AssetIDs)
            {
            }

            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
                : this(_DestinationType, _DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, null, _AssetIDs)
			{
            }

            /// <summary>
            /// Page and bank form: wraps the serial number, page and bank into an XTClipLocation.
            /// DestinationID, user and parent control stay unassigned, and the shorter overloads
            /// reach this one with null for _ForcedAssetItemIDs.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = new XTClipLocation(_DestinationSerialNum, _DestinationPage, _DestinationBank);

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = _ForcedAssetItemIDs;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Builds the location from a serial number, a short LSM ID and a camera character
            /// instead of page and bank; the forced item IDs are set to null.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationSerialNum, short _DestinationLsmID, char _DestinationCam, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = new XTClipLocation(_DestinationSerialNum, _DestinationLsmID, _DestinationCam);

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Takes a location that is already built and applies the same defaults as the other
            /// location forms.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = _Destination;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Location form that also records the restore mode.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = _Destination;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;
                m_RestoreAssetMode = _RestoreAssetMode;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Adds an operation ID string on top of the restore mode.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, string _OperationID, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = _Destination;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = -1;
                m_RestoreAssetMode = _RestoreAssetMode;
                m_OperationID = _OperationID;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Runs the operation-ID constructor first, which sets RestoreInAnotherAsset to false,
            /// and then overwrites that flag and the user ID. The body always runs after the
            /// chained call, so the caller's values win.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, string _OperationID, bool _restoreInAnotherAsset, int _UserID, params int[] _AssetIDs)
                : this(_DestinationType, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _AssetIDs)
            {
                m_RestoreInAnotherAsset = _restoreInAnotherAsset;
                m_UserID = _UserID;
            }

            /// <summary>
            /// Restore that starts from a playlist element: stores that element's ID where the
            /// other forms store -1.
            /// </summary>
            public ArchiveThreadParameters(int _RestoreFromPlaylistElemID, DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = _Destination;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = _RestoreFromPlaylistElemID;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Playlist-element form that also records the restore mode.
            /// </summary>
            public ArchiveThreadParameters(int _RestoreFromPlaylistElemID, DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, params int[] _AssetIDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = _Destination;

                m_TcIn = _tcIn;
                m_TcOut = _tcOut;

                m_AssetIDs = _AssetIDs;
                m_ForcedAssetItemIDs = null;

                m_SilentMode = false;
                m_RestoreFromPlaylistElemID = _RestoreFromPlaylistElemID;
                m_RestoreAssetMode = _RestoreAssetMode;

                m_RestoreInAnotherAsset = false;
			}

            /// <summary>
            /// Chains to the previous constructor, then sets the operation ID, the
            /// restore-in-another-asset flag and the user ID, which replace the values the chained
            /// call assigned.
            /// </summary>
            public ArchiveThreadParameters(int _RestoreFromPlaylistElemID, DestinationTypes _DestinationType, XTClipLocation _Destination, TimeCode _tcIn, TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, string _OperationID, bool _restoreOnAnotherAsset ,int _UserID, params int[] _AssetIDs)
                : this(_RestoreFromPlaylistElemID, _DestinationType, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _AssetIDs)
            {
                m_OperationID = _OperationID;
                m_RestoreInAnotherAsset = _restoreOnAnotherAsset;
                m_UserID = _UserID;
            }

            /// <summary>
            /// Nearline is an alias with the same underlying value as BackupUnit, so the two
            /// compare equal and cannot be told apart once stored.
            /// </summary>
            public enum DestinationTypes { BackupUnit, Directory, Restore, CopyGbEth, Nearline = BackupUnit };

            /// <summary>
            /// Assigns only the destination type, location, timeline flag and IDs; silent mode,
            /// playlist element ID, forced items and the restore flag are not touched here, unlike
            /// in the other constructors.
            /// </summary>
            public ArchiveThreadParameters(DestinationTypes _DestinationType, int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, bool _isTimeline,params int[] _IDs)
            {
                m_destinationType = _DestinationType;
                m_DestinationLsmID = new XTClipLocation(_DestinationSerialNum, _DestinationPage, _DestinationBank);

                m_IsTimeLine = _isTimeline;
                m_AssetIDs = _IDs;
			}

            /// <summary>
            /// ID arrays are joined with hyphens, so {12, 40} prints as &lt;12-40&gt;, an empty
            /// array as &lt;&gt; and a null array as &lt;null&gt;. User ID, parent control, restore
            /// mode and operation ID are not part of the text.
            /// </summary>
            public override string ToString()
            {
                return string.Format("DestinationType = <{0}>, DestinationID = <{1}>, AssetIDs = <{2}>, ForcedAssetItemIDs = <{3}>, DestinationLsmID = <{4}>, TcIn = <{5}>, TcOut = <{6}>, SilentMode = <{7}>"
                    , DestinationType
                    , DestinationID
                    , AssetIDs == null ? "null" : string.Join("-", AssetIDs.Select(ai => ai.ToString()).ToArray())
                    , ForcedAssetItemIDs == null ? "null" : string.Join("-", ForcedAssetItemIDs.Select(ai => ai.ToString()).ToArray())
                    , DestinationLsmID
                    , TcIn
                    , TcOut
                    , SilentMode );
            }
		}

		/// <summary>
		/// Declared from low to high, so the underlying values 0, 1 and 2 rise with priority.
		/// </summary>
		private enum PriorityQueuePriority { Lo, Medium, Hi };

	}

    /// <summary>
    /// Describes one backup target; ID and XFileID start at -1 and Name starts as an empty string
    /// until they are filled in.
    /// </summary>
    public class CBackupUnit
    {
        public int ID = -1;
        public RenlaNix.CIPRemoteConstants.XFileBackupType Type;
        public string Name = "";
        public int XFileID = -1;

        /// <summary>
        /// Asks the shared CXFileManager.XFileManager about this unit's XFileID. Any exception from
        /// that call is logged and the property returns false, so reading it does not throw from
        /// there.
        /// </summary>
        public bool IsXFileAccessible
        {
            get
            {
                try
                {
                    return CXFileManager.XFileManager.IsXFileAccessible(XFileID);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(35, e);
                }
                return false;
            }
        }
    }
}
