/*
 * Builds a gang of linked playlists for one playlist and works out, for an action on the main
 * playlist, the matching action or element in each linked playlist. The constructor loads the gang
 * into m_PlaylistItems, and every other method reads from it, so a manager must be constructed
 * before anything else is called. GetActionsForPlaylistElem checks fill/key compatibility, pairs
 * each playlist in the gang with the matching asset or playlist element, and returns one
 * PlaylistElemAction per playlist. The GetCorresponding... methods map an element Guid, element,
 * group ID or loop ID to its counterpart in each linked playlist by querying the PlaylistElem
 * table. Most lookups start from GetListValidSatus, which keeps only the ONLINE playlists of the
 * gang.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using Log.CLog;
using RenlaNix;
using static ErrorManager.CErrorManager;
using CIpRemoteDb;
using System.Windows.Forms;
using System.Data.SqlClient;
using static UserManager.CUserManager;
using Settings;

namespace MagicManager
{
    #region Action
    /// <summary>
    /// Class Action in order to prepare actions on Playlists concerning linked assets 
    /// </summary>
    public class GangedPlaylistManager
    {
        /// <summary>
        /// Log category passed to every exception log entry and database helper in this class; it
        /// is static, so all instances share it.
        /// </summary>
        private static int m_LogType = 126;

        /// <summary>
        /// Describes one action to perform on one playlist: the target playlist, the operation, an
        /// optional element and Guid data. GetActionsForPlaylistElem returns one of these per
        /// linked playlist.
        /// </summary>
        public class PlaylistElemAction
        {
            #region Properties
            /// <summary>
            /// Set only by the constructors; the Operation property exposes it read-only.
            /// </summary>
            private PlaylistElemOperation m_Operation;

            /// <summary>
            /// Action type
            /// </summary>
            public PlaylistElemOperation Operation
            {
                get { return m_Operation; }
            }

            /// <summary>
            /// Target playlist of the action. Set only by the constructors and exposed read-only.
            /// </summary>
            private PlaylistItem m_Playlist;

            /// <summary>
            /// Playlist
            /// </summary>
            public PlaylistItem Playlist
            {
                get { return m_Playlist; }
            }

            /// <summary>
            /// The element to apply. It stays null unless a constructor supplies or loads one, and
            /// it is null for SETBLACK actions built by GetActionsForPlaylistElem.
            /// </summary>
            private DataObjectBase m_Element;

            /// <summary>
            /// Element to treat
            /// if Operation = INSERTASSET this is an AssetItem
            /// if Operation = INSERGROUP this is a GroupItem
            /// if Operation = INSERTPLAYLIST this is a PlaylistItem
            /// if Operation = COMMENT this is a Comment
            /// </summary>
            public DataObjectBase Element
            {
                get { return m_Element; }
            }
    
            /// <summary>
            /// Maps each playlist item ID to an element Guid. Only the four-argument constructor
            /// sets it; with the other constructors it stays null.
            /// </summary>
            internal Dictionary<int,Guid> m_GuidsDico;
    
           	/// <summary>
           	/// Defaults to Guid.Empty. It is the only member with a public setter, so it can be
           	/// changed after construction.
           	/// </summary>
           	Guid m_GuidDest;
    	    /// <summary>
	        /// Guid of the PlaylistElem to move The destination
	        /// If UNDEFINED just push the element
	        /// </summary>
          	public Guid GuidDest
	        {
		        get { 
                    return m_GuidDest; }
		        set { m_GuidDest = value  ;}
	        }
            #endregion

            /// <summary>
            /// Default constructor
            /// </summary>
            /// <param name="_playlist">Playlist linked with the element to create/modify or add</param>
            /// <param name="_operation">Type of operation to perform on the current element</param>
            public PlaylistElemAction(PlaylistItem _playlist, PlaylistElemOperation _operation)
                : this(_playlist, _operation, null)
            {
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            /// <param name="_playlist">Playlist linked with the element to create/modify or add</param>
            /// <param name="_operation">Type of operation to perform on the current element</param>
            /// <param name="_Item">item linked with this operation</param>
            internal PlaylistElemAction(PlaylistItem _playlist, PlaylistElemOperation _operation, DataObjectBase _Item)
            {
                // Stores the values as given, with no check and no database access. A null _Item
                // is allowed and is how callers express a black (SETBLACK) action.
                m_Playlist = _playlist;
                m_Operation = _operation;
                m_Element = _Item;
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            /// <param name="_playlist">Playlist linked with the element to create/modify or add</param>
            /// <param name="_operation">Type of operation to perform on the current element</param>
            /// <param name="_ItemID">ID of the item linked with this operation</param>
            /// <param name="_GuidsDico">Guids corresponding for each playlist (playlistItemId , elemGuid )</param>
            public PlaylistElemAction(PlaylistItem _playlist, PlaylistElemOperation _operation, int  _ItemID, Dictionary<int, Guid> _GuidsDico  )
            {
                // Unlike the internal constructor, this one builds the element from an ID and
                // reads it from the database.
                m_Playlist = _playlist;
                m_Operation = _operation;
                m_GuidsDico = _GuidsDico ;
                // Only INSERTASSET and INSERTPLAYLIST create and load an element. Every other
                // operation leaves m_Element null, even though a Guid map and an ID were passed.
                switch (_operation)
                {
                    case PlaylistElemOperation.INSERTASSET:
                        // A new AssetItem gets the given ID, and LoadFromDB(false) is then called
                        // on it, so constructing the action performs a database read.
                        m_Element = new AssetItem();
                        ((AssetItem)m_Element).ID.Value = _ItemID;
                        m_Element.LoadFromDB(false);
                        break;
                    case PlaylistElemOperation.INSERTPLAYLIST:
                        // Same pattern as the asset case, but a PlaylistItem is loaded.
                        // GetActionsForPlaylistElem later casts Element to PlaylistItem for this
                        // operation.
                        m_Element = new PlaylistItem();
                        ((PlaylistItem)m_Element).ID.Value = _ItemID;
                        m_Element.LoadFromDB(false);
                        break;
                }
            }
            /// <summary>
            /// defined the operation type
            /// </summary>
            public enum PlaylistElemOperation
            {
                /// <summary>
                /// No operation
                /// </summary>
                NONE = 0,
                /// <summary>
                /// Insert an asset in Playlist
                /// </summary>
                INSERTASSET = 1,
                /// <summary>
                /// Set a black element
                /// </summary>
                SETBLACK = 2,
                /// <summary>
                /// Insert a comment element
                /// </summary>
                INSERTCOMMENT = 3,
                /// <summary>
                /// Insert a group element
                /// </summary>
                INSERTGROUP = 4,
                /// <summary>
                /// Insert an other playlist
                /// </summary>
                INSERTPLAYLIST = 5,
                /// <summary>
                /// Move an element in the playlist
                /// </summary>
                MOVEELEMENT = 6,
                /// <summary>
                /// Tag action
                /// </summary>
                TAG = 7,
                /// <summary>
                /// Insert a clip in other playlist Channel -> auxclip
                /// </summary>
                AUXCLIP,
                /// <summary>
                /// Replace clip by the linked clip -> auxclip
                /// </summary>
                REPLACEBYLINKEDCLIP,
                /// <summary>
                /// Update Playlist information
                /// </summary>
                UPDATEPLAYLIST,
                /// <summary>
                /// Used to copy the complete playlist or pieces of thereof
                /// </summary>
                COPYSHORT,
                /// <summary>
                /// Used to copy the complete playlist or pieces of thereof
                /// </summary>
                COPYLONG,
                /// <summary>
                /// Delete playlist element
                /// </summary>
                DELETEPLAYLIST,
                /// <summary>
                /// send to another playlist
                /// </summary>
                SENDTOTARGET,
                /// <summary>
                /// copy playlist item
                /// </summary>
                COPYPLAYLIST,
                /// <summary>
                /// insert black linked
                /// </summary>
                INSERTBLACKCLIP,
                /// <summary>
                /// Update the data of a virtual clip in every linked playlist
                /// </summary>
                apeoUpdateDatasVirtualClip,
                // the spellings of the playlist controller
                Insert = INSERTASSET, InsertBlackClip = INSERTBLACKCLIP, DoNothing = NONE, NoOp = NONE, ReplaceByLinkedClip = REPLACEBYLINKEDCLIP, LinkedAction = REPLACEBYLINKEDCLIP,
                /// <summary>
                /// The alias members on these lines reuse earlier values and add no new ones. The
                /// members from AUXCLIP onward have implicit values that continue from TAG = 7:
                /// AUXCLIP = 8, REPLACEBYLINKEDCLIP = 9, and so on up to apeoUpdateDatasVirtualClip
                /// = 17. Because an alias equals its target, a comparison or switch cannot tell
                /// them apart: ModifyAudioLevel behaves exactly like TAG, and LinkedAction exactly
                /// like REPLACEBYLINKEDCLIP.
                /// </summary>
                ModifyAudioLevel = TAG, SetAuxClip = AUXCLIP, UPDATE_PLAYLIST = UPDATEPLAYLIST, UPDATECOMMENT = INSERTCOMMENT, MAKEMATERIAONLINE = UPDATEPLAYLIST, MAKEMATERIAOFFLINE = UPDATEPLAYLIST,
                /// <summary>
                /// All of Export, Copy, DUPLICATE, CREATE_OFFLINE_PLAYLIST and FLATTEN equal
                /// COPYPLAYLIST, so GetAllLinkedPlaylistss handles them the same way as
                /// COPYPLAYLIST.
                /// </summary>
                Export = COPYPLAYLIST, Copy = COPYPLAYLIST, DUPLICATE = COPYPLAYLIST, CREATE_OFFLINE_PLAYLIST = COPYPLAYLIST, FLATTEN = COPYPLAYLIST, DELETE = DELETEPLAYLIST,
                /// <summary>
                /// InsertPlaylist maps to INSERTASSET, not INSERTPLAYLIST. InsertPlaylistInGang is
                /// the alias that maps to INSERTPLAYLIST.
                /// </summary>
                InsertPlaylistInGang = INSERTPLAYLIST, InsertPlaylist = INSERTASSET, InsertBlackFill = SETBLACK, UpdateAll = UPDATEPLAYLIST, InsertTagIn = TAG
            }
        }

        #region Object Members
        /// <summary>
        /// The loaded gang. It is created inline, so it is never null, and only the constructors
        /// fill it. Every public method derives its result from this set.
        /// </summary>
        GangedPlaylists m_PlaylistItems = new GangedPlaylists();

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_PlstNum">Playlist Number</param>
        /// <param name="_LsmSerialNum">LmsSerialNum</param>
        public GangedPlaylistManager(short _PlstNum,int _LsmSerialNum)
        {
            // Loads the gang by playlist number and serial number. No result is checked here;
            // methods that later use MainElement depend on this load having succeeded.
            m_PlaylistItems.LoadFromDB(_PlstNum, _LsmSerialNum);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_PlaylistItemID">playlistItemID</param>
        public GangedPlaylistManager(int _PlaylistItemID)
        {
            // Loads the gang from a single playlist item ID instead.
            m_PlaylistItems.LoadFromDB(_PlaylistItemID);
        }

        #endregion
        #region Public
        /// <summary>
        /// Return the list of playlists identified by main playlist playlsit status to online
        /// </summary>
        /// <param name="_forPreload">if true, prepare list preload server control, else make online the main playlist and menulist</param>
        /// <returns>The list of playlist Item</returns>
        public List<PlaylistItem> GetPlaylistsToMakeOnline(bool _forPreload)
        {
            // Builds the result by walking three levels: ganged element, then its fill/key
            // elements, then their elements. It keeps every playlist whose mode equals the main
            // playlist's mode.
            List<PlaylistItem> _retVal= new List<PlaylistItem>();
            try
            {
                // This list holds the ganged elements to scan; it is filled in one of two ways
                // depending on _forPreload.
                List<GangedElement<PlaylistItem>> _gangedElements = new List<GangedElement<PlaylistItem>>();

                // For preload, every ganged element of the gang is scanned. Otherwise only the
                // ganged parent that holds the main playlist is scanned.
                if (_forPreload)
                    _gangedElements.AddRange(m_PlaylistItems.GangedElements);
                else
                    _gangedElements.Add(m_PlaylistItems.MainElement.FillKeyParent.GangedParent);

                foreach (GangedElement<PlaylistItem> _gangedElement in _gangedElements)
                {
                    foreach (FillKeyElement<PlaylistItem> _fillKeyElement in _gangedElement.FillKeyElements)
                    {
                        foreach (Element<PlaylistItem> _element in _fillKeyElement.Elements)
                        {
                            // Mode.Value of the main playlist is cast to int to compare it with
                            // the element's Mode. For example, if the main mode is 1 and the
                            // scanned elements have modes 1, 2 and 1, two playlists are returned.
                            if ((int)m_PlaylistItems.MainElement.Value.Mode.Value == _element.Mode)
                                _retVal.Add(_element.Value);
                        }
                    }
                }                
            }
            catch (Exception _excep)
            {
                // Any exception is logged, and the playlists collected before the failure are
                // still returned.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }

            return _retVal;
        }

        /// <summary>
        /// Add an item in playlists
        /// </summary>
        /// <param name="_CurrentAction">Element action</param>
        /// <param name="_askForFillKey">Callback function if fillkey type mismatch</param>
        /// <param name="_ForceClipKeyInPlFill">the param to force clip key in fill playlist</param>
        /// <returns>The list of actions to perform</returns>
        public List<PlaylistElemAction> GetActionsForPlaylistElem(PlaylistElemAction _CurrentAction, AskForFillKey _askForFillKey, bool _ForceClipKeyInPlFill)
        {
            // Forwards with no special action (NONE), so neither REPLACEBYLINKEDCLIP filtering nor
            // the skipped sync check applies.
            return GetActionsForPlaylistElem(_CurrentAction, _askForFillKey, PlaylistElemAction.PlaylistElemOperation.NONE,_ForceClipKeyInPlFill);
        }

        /// <summary>
        /// With no fill/key callback, the callback check in the main overload counts as accepted,
        /// and clip keys are not forced.
        /// </summary>
        public List<PlaylistElemAction> GetActionsForPlaylistElem(PlaylistElemAction _CurrentAction)
        {
            return GetActionsForPlaylistElem(_CurrentAction, null);
        }

        /// <summary>
        /// Add an item in playlists
        /// </summary>
        /// <param name="_CurrentAction">Element action</param>
        /// <param name="_askForFillKey">Callback function if fillkey type mismatch</param>
        /// <returns>The list of actions to perform</returns>
        public List<PlaylistElemAction> GetActionsForPlaylistElem(PlaylistElemAction _CurrentAction, AskForFillKey _askForFillKey)
        {
            // Same as the overload above, but _ForceClipKeyInPlFill is false, so the clip-key type
            // check is always applied.
            return GetActionsForPlaylistElem(_CurrentAction, _askForFillKey, PlaylistElemAction.PlaylistElemOperation.NONE,false);
        }

        /// <summary>
        /// Add an item in playlists
        /// </summary>
        /// <param name="_CurrentAction">Element action</param>
        /// <param name="_askForFillKey">Callback function if fillkey type mismatch</param>
        /// <param name="_ActionSpecial">Action special</param>
        /// <param name="_ForceClipKeyInPlFill">Force clip key in fill playlist</param>
        /// <returns>The list of actions to perform</returns>
        public List<PlaylistElemAction> GetActionsForPlaylistElem(PlaylistElemAction _CurrentAction, AskForFillKey _askForFillKey,PlaylistElemAction.PlaylistElemOperation _ActionSpecial,bool _ForceClipKeyInPlFill)
        {
            // The result can be empty. That happens when a compatibility rule fails, when the
            // callback refuses, when the gang of the inserted item cannot be loaded, or when an
            // exception is logged.
            List<PlaylistElemAction> _retVal = new List<PlaylistElemAction>();
            try
            {
                // Reset to INSERTASSET for each pair inside the loops below; only a pair with no
                // matching element switches it to SETBLACK.
                PlaylistElemAction.PlaylistElemOperation _operation = PlaylistElemAction.PlaylistElemOperation.INSERTASSET;
                bool _addToAllClassic = true;
                bool _getLinkedClassicElements = true;
                // REPLACEBYLINKEDCLIP narrows the work to the main playlist's side. It stops
                // actions from being added to every linked playlist and asks the matcher not to
                // include linked classic elements.
                if (_ActionSpecial == PlaylistElemAction.PlaylistElemOperation.REPLACEBYLINKEDCLIP)
                {
                    _addToAllClassic = false;
                    _getLinkedClassicElements = false;
                }

                // The branch is chosen by the operation of the incoming action, while
                // _ActionSpecial only changes the filtering inside each branch.
                switch (_CurrentAction.Operation)
                {
                    case PlaylistElemAction.PlaylistElemOperation.INSERTPLAYLIST:
                        {
                            // Element must be a PlaylistItem, as built by the INSERTPLAYLIST
                            // constructor. Any other type throws, the exception is logged, and an
                            // empty list is returned.
                            PlaylistItem _playlistItemToInsert = (PlaylistItem)_CurrentAction.Element;
                            GangedPlaylists _playlistLinkedToInsert = new GangedPlaylists();
                            // Loads the gang of the playlist being inserted. If this load fails,
                            // nothing is added and no error is reported.
                            if (_playlistLinkedToInsert.LoadFromDB(_playlistItemToInsert.ID.Value))
                            {
                                // Two combinations are refused. A key-type target playlist accepts
                                // only a key-type playlist, and a key-type playlist cannot go into
                                // a normal target. Every other pairing continues.
                                if (m_PlaylistItems.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY &&
                                    _playlistLinkedToInsert.MainElement.FillKeyParent.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTPLNOTKEYTOKEY", _playlistItemToInsert.Name.ToString());
                                    return _retVal;
                                }
                                else if (_playlistLinkedToInsert.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY &&
                                         m_PlaylistItems.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_NORMAL)
                                {
                                    // Reports the second refused combination: a key playlist
                                    // inserted into a normal target.
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTPLFILLTOKEY", _playlistItemToInsert.Name.ToString());
                                    return _retVal;
                                }

                                // The callback receives (inserted type, target type). Returning
                                // false stops the insert with an empty list and no error, and a
                                // null callback counts as acceptance.
                                if (_askForFillKey == null ||
                                    _askForFillKey((CIPRemoteConstants.FillAndKeyType)_playlistLinkedToInsert.MainElement.FillKeyParent.FillKeyType,
                                    (CIPRemoteConstants.FillAndKeyType)m_PlaylistItems.MainElement.FillKeyParent.FillKeyType))
                                {
                                    // Each key is an element of this gang. Its value is the
                                    // matching element of the inserted gang; a value holding null
                                    // means no match, which becomes a SETBLACK action.
                                    Dictionary<Element<PlaylistItem>, Element<PlaylistItem>> _playlistItemsInserted =
                                       m_PlaylistItems.GetMatchingElementList<PlaylistItem>(_playlistLinkedToInsert, null);

                                    foreach (KeyValuePair<Element<PlaylistItem>, Element<PlaylistItem>> playlistItem in _playlistItemsInserted)
                                    {
                                        // Only REPLACEBYLINKEDCLIP clears _addToAllClassic. Then
                                        // only playlists whose ganged parent has the same
                                        // MSListPos as the main playlist's ganged parent are kept.
                                        if (!_addToAllClassic)
                                        {
                                            if (playlistItem.Key.FillKeyParent.GangedParent.MSListPos != m_PlaylistItems.MainElement.FillKeyParent.GangedParent.MSListPos)
                                                continue;
                                        }

                                        _operation = PlaylistElemAction.PlaylistElemOperation.INSERTASSET;
                                        if (playlistItem.Value.Value == null)
                                        {
                                            _operation = PlaylistElemAction.PlaylistElemOperation.SETBLACK;
                                        }
                                        // Uses the internal constructor, so no database read
                                        // happens here. For SETBLACK the element passed is null.
                                        PlaylistElemAction _playlistElemAction = new PlaylistElemAction(playlistItem.Key.Value, _operation, playlistItem.Value.Value);
                                        _retVal.Add(_playlistElemAction);
                                    }



                                    // If fewer actions than playlists in the gang were built, an
                                    // unsynchronised error is recorded, but the partial list is
                                    // still returned. For example, with 3 linked playlists and 2
                                    // matches, 2 actions are returned along with the error.
                                    if (_retVal.Count != m_PlaylistItems.Count)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTNOTLINKEDUNSYNCHRONISED");
                                    }
                                }

                            }
                            break;
                        }

                    case PlaylistElemAction.PlaylistElemOperation.INSERTASSET:
                        {
                            // Element must be an AssetItem, as built by the INSERTASSET
                            // constructor; any other type ends in the logged-exception path with
                            // an empty list.
                            AssetItem _assetItemToInsert = (AssetItem)_CurrentAction.Element;
                            GangedAssets _assetLinkedToInsert = new GangedAssets();

                            // Loads the asset's gang. If this fails, nothing is added and no error
                            // is reported.
                            if (_assetLinkedToInsert.LoadFromDB(_assetItemToInsert.ID.Value))
                            {
                                // Refuses a key asset in a key playlist when the asset's first
                                // ganged element has more than 2 fill/key elements; for example, 3
                                // fill/key elements is refused and 2 is accepted.
                                if (_assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY &&
                                    m_PlaylistItems.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY &&
                                    _assetLinkedToInsert.GangedElements.Count > 0 &&
                                    _assetLinkedToInsert.GangedElements[0].FillKeyElements.Count > 2)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTKEYCLIPINPLAYLISTBECAUSEOFSEVERALFILLCLIP"
                                       , _assetItemToInsert.Name.ToString() + "(" + _assetItemToInsert.DisplayLsmKey.Value.ToString() + ")");
                                    return _retVal;
                                }

                                // Unless forced, the playlist and the asset must not be of two
                                // different non-normal types. For example, a key clip into a
                                // non-normal playlist of another type is refused. If either side
                                // is normal, or both types match, this check passes.
                                if (!_ForceClipKeyInPlFill &&
                                    m_PlaylistItems.MainElement.FillKeyParent.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_NORMAL 
                                    && _assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_NORMAL
                                    && m_PlaylistItems.MainElement.FillKeyParent.FillKeyType != (byte)_assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTCLIPKEYINPLAYLISTFILL",
                                       _assetItemToInsert.Name.ToString() + "(" + _assetItemToInsert.DisplayLsmKey.Value.ToString() + ")",
                                       ((CIPRemoteConstants.FillAndKeyType)m_PlaylistItems.MainElement.FillKeyParent.FillKeyType).ToString(),
                                       ((CIPRemoteConstants.FillAndKeyType)_assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType).ToString());
                                    return _retVal;
                                }

                                // Even when forced, a key playlist accepts only key assets. This
                                // check runs after the previous one, so it catches the forced case
                                // and the case of a normal asset.
                                if (m_PlaylistItems.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY &&
                                    _assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTNONKEYCLIPINKEYPL",
                                        _assetItemToInsert.Name.ToString() + "(" + _assetItemToInsert.DisplayLsmKey.Value.ToString() + ")");
                                    return _retVal;
                                }

                                // A key asset in a normal playlist only adds an error; there is no
                                // return, so the insert still goes on to the callback and
                                // matching.
                                if (m_PlaylistItems.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_NORMAL &&
                                    _assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FILLKEY_KEY)
                                {
                                    // Starts at KEYOUTPUT_NORMAL and is passed by ref, so the user
                                    // setting can replace it. The value only selects which of the
                                    // two error messages is recorded.
                                    Settings.CSettingList.KeyOutput _keyoutput = Settings.CSettingList.KeyOutput.KEYOUTPUT_NORMAL;
                                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.KEYOUTPUT_INT, ref _keyoutput);
                                    if (_keyoutput == Settings.CSettingList.KeyOutput.KEYOUTPUT_NORMAL)
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTCLIPNORMALINFILLPL_WHITE_CLIP",
                                           _assetItemToInsert.Name.ToString() + "(" + _assetItemToInsert.DisplayLsmKey.Value.ToString() + ")");
                                    else
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTINSERTCLIPNORMALINFILLPL",
                                          _assetItemToInsert.Name.ToString() + "(" + _assetItemToInsert.DisplayLsmKey.Value.ToString() + ")");
                                }

                                // Same callback contract as for playlists: (asset type, playlist
                                // type), with null counting as acceptance and false giving an
                                // empty list.
                                if (_askForFillKey == null ||
                                    _askForFillKey((CIPRemoteConstants.FillAndKeyType)_assetLinkedToInsert.MainElement.FillKeyParent.FillKeyType,
                                    (CIPRemoteConstants.FillAndKeyType)m_PlaylistItems.MainElement.FillKeyParent.FillKeyType))
                                {
                                    // Pairs each playlist of this gang with the matching asset
                                    // element. _getLinkedClassicElements is false only for
                                    // REPLACEBYLINKEDCLIP.
                                    Dictionary<Element<PlaylistItem>, Element<AssetItem>> _assetLinkedInserted =
                                     m_PlaylistItems.GetMatchingElementList<AssetItem>(_assetLinkedToInsert, null, _getLinkedClassicElements);
                                    foreach (KeyValuePair<Element<PlaylistItem>, Element<AssetItem>> playlistAsset in _assetLinkedInserted)
                                    {
                                        // Normally every pair produces an action. With
                                        // REPLACEBYLINKEDCLIP, only the pair whose playlist ID
                                        // equals the main playlist's ID does, so at most one
                                        // action per matching pair of the main playlist.
                                        if (_addToAllClassic || (_ActionSpecial == PlaylistElemAction.PlaylistElemOperation.REPLACEBYLINKEDCLIP && playlistAsset.Key.Value.ID.Value == m_PlaylistItems.MainElement.Value.ID.Value))
                                        {
                                            _operation = PlaylistElemAction.PlaylistElemOperation.INSERTASSET;
                                            if (playlistAsset.Value.Value == null)
                                            {
                                                _operation = PlaylistElemAction.PlaylistElemOperation.SETBLACK;
                                            }
                                            _retVal.Add(new PlaylistElemAction(playlistAsset.Key.Value, _operation, playlistAsset.Value.Value));
                                        }
                                    }

                                    // The sync check is skipped for REPLACEBYLINKEDCLIP, which
                                    // builds fewer actions on purpose. Otherwise the missing
                                    // playlists are padded below.
                                    if (_ActionSpecial != PlaylistElemAction.PlaylistElemOperation.REPLACEBYLINKEDCLIP && _retVal.Count != m_PlaylistItems.Count)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                        if (m_PlaylistItems != null)
                                        {
                                            bool _useless = false;
                                            // Each playlist of the gang that has no action yet
                                            // gets a NONE action. For example, with gang A, B, C
                                            // and matches for A and C, B gets NONE, so the list
                                            // has 3 entries.
                                            foreach (Element<PlaylistItem> _elem in m_PlaylistItems.GetElements())
                                            {
                                                // Reset for each playlist, so a match found for an
                                                // earlier playlist cannot suppress the NONE action
                                                // for this one.
                                                _useless = false;
                                                foreach (PlaylistElemAction _action in _retVal)
                                                {
                                                    // Matching is done by playlist ID, not by object
                                                    // identity.
                                                    if (_action.Playlist.ID.Value == _elem.Value.ID.Value)
                                                    {
                                                        _useless = true;
                                                        break;
                                                    }
                                                }
                                                if (!_useless)
                                                    _retVal.Add(new PlaylistElemAction(_elem.Value, PlaylistElemAction.PlaylistElemOperation.NONE));
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        // Every other operation is copied to each playlist of the gang without an
                        // element. With REPLACEBYLINKEDCLIP only the playlists whose MSListPos
                        // equals the main playlist's are included.
                        foreach (Element<PlaylistItem> _element in m_PlaylistItems.GetElements())
                        {

                            if (_addToAllClassic || _element.FillKeyParent.GangedParent.MSListPos == m_PlaylistItems.MainElement.FillKeyParent.GangedParent.MSListPos)
                                _retVal.Add(new PlaylistElemAction(_element.Value, _CurrentAction.Operation));
                        }
                        break;
                }
            }
            catch (Exception _excep)
            {
                // The exception is logged, and the actions built so far are returned; a check that
                // already returned leaves the list empty.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _retVal;
        }
        /// <summary>
        /// Get list ganged playlist
        /// </summary>
        /// <returns>List of ganged playlists</returns>
        public List<PlaylistItem> GetAllLinkedPlaylistss()
        {
            // Only ONLINE playlists are returned. If the lookup throws, the empty list created
            // here is returned instead.
            List<PlaylistItem> _retVal = new List<PlaylistItem>();
            try
            {
                return GetListValidSatus();
            }
            catch (Exception _excep)
            {
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _retVal;
            
        }

        /// <summary>
        /// Get list ganged playlist according to action
        /// </summary>
        /// <param name="_Action">Plaulist Action</param>
        /// <returns>List of ganged playlists</returns>
        public List<PlaylistItem> GetAllLinkedPlaylistss(PlaylistElemAction.PlaylistElemOperation _Action)
        {
            // The result depends on the operation group. Aliases such as ModifyAudioLevel,
            // SetAuxClip or Copy fall into the group of the value they equal.
            List<PlaylistItem> _playlists = new List<PlaylistItem>();
            try
            {
                // For tag, aux clip and linked-clip replacement, an online playlist is kept when
                // its Role or its Mode casts to 1, and the main playlist is always included.
                if (_Action == PlaylistElemAction.PlaylistElemOperation.TAG ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.AUXCLIP ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.REPLACEBYLINKEDCLIP)
                {
                    foreach (PlaylistItem _item in GetListValidSatus())
                    {
                        if ((byte)_item.Role == 1)
                        {
                            _playlists.Add(_item);
                        }
                        else if ((byte)_item.Mode == 1)
                        {
                            _playlists.Add(_item);
                        }
                    }
                    // The main playlist is added only if it was not already added by the loop above.
                    if (_playlists.Contains(m_PlaylistItems.MainElement.Value) == false)
                        _playlists.Add(m_PlaylistItems.MainElement.Value);
                }
                else if (_Action == PlaylistElemAction.PlaylistElemOperation.UPDATEPLAYLIST ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.COPYSHORT ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.COPYLONG ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.DELETEPLAYLIST ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.SENDTOTARGET ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.COPYPLAYLIST ||
                    _Action == PlaylistElemAction.PlaylistElemOperation.INSERTBLACKCLIP)
                {
                    // For update, copy, delete, send and black-clip operations, the Playlist
                    // record of each online item is loaded, and the item is kept only when its
                    // MSListID is null. This costs one database read per online playlist.
                    foreach (PlaylistItem _item in GetListValidSatus())
                    {
                        Playlist _pls = new Playlist();
                        _pls.ID.Value = _item.PlaylistID.Value;
                        _pls.LoadFromDB(false);
                        if(_pls.MSListID.IsNull)
                            _playlists.Add(_item);
                    }

                    // The main playlist is appended if the filter left it out, so it is always in
                    // this group's result.
                    if (_playlists.Contains(m_PlaylistItems.MainElement.Value) == false)
                        _playlists.Add(m_PlaylistItems.MainElement.Value);

                }
                else
                {
                    // Any other operation, including NONE and the insert operations, gets every
                    // online playlist unfiltered.
                    return GetListValidSatus();
                }

            }
            catch (Exception _excep)
            {
                // After a logged exception, the playlists collected before the failure are
                // returned.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _playlists;
        }

        /// <summary>
        /// to get guid of each linked playlist
        /// </summary>
        /// <param name="_CurrentPl">Playlist to modify</param>
        /// <param name="_IpdPosition">The IpdPosition of the source Element</param>
        /// <param name="_ElemGuid">Elem Guid</param>
        /// <returns>Dictionary of playlistitemId and guid</returns>
        public Dictionary<int, Guid> GetCorrespondingGUIDForAllPlaylist(PlaylistItem _CurrentPl, int _IpdPosition, Guid _ElemGuid)
        {
            // Maps each online playlist's item ID to the Guid of the matching element. A playlist
            // with no match is left out of the dictionary.
            CIpRemoteDb.CIpRemoteDb _ipDb = null;
            SqlDataReader _reader = null;
            Dictionary<int, Guid> _returnPlaylistItem = new Dictionary<int, Guid>();
            // The first query counts rows with the given Guid in one playlist; the second reads
            // the Guid of the element at a given IpdPosition in one playlist.
            string _query = "Select count(*) from PlaylistElem where ElemGuid =@1 and PlaylistItemID = @2";
            string _query2 = "Select ElemGuid from PlaylistElem where IpdPosition =@1 and PlaylistItemID = @2";
            object _result = null;
            try
            {
                // One database helper is opened per call and released in the finally block, even
                // when an exception occurs.
                _ipDb = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingGUIDForAllPlaylist", m_LogType);

                //in case fill/key playlist
                if (_CurrentPl.Playlist.MSListID.Value > 0 || _CurrentPl.Playlist.FillKeyID.Value > 0)
                {
                    foreach (PlaylistItem _pls in GetListValidSatus())
                    {
                        // An empty Guid is copied to every online playlist without querying the
                        // database.
                        if (_ElemGuid == Guid.Empty)
                        {
                            _returnPlaylistItem.Add(_pls.ID.Value, _ElemGuid);
                        }
                        else
                        {
                            // First try: the same Guid exists in that playlist. A count greater
                            // than 0 keeps the Guid as it is.
                            _ipDb.Scalar(ref _result, _query, new object[] { _ElemGuid, _pls.ID.Value });
                            if (_result != DBNull.Value && _result is int && ((int)_result) > 0)
                            {
                                _returnPlaylistItem.Add(_pls.ID.Value, _ElemGuid);
                            }
                            else if (_IpdPosition > -1)
                            {
                                _ipDb.Scalar(ref _result, _query2, new object[] { _IpdPosition, _pls.ID.Value });
                                if (_result != DBNull.Value && _result is Guid && ((Guid)_result) != Guid.Empty)
                                {
                                    _returnPlaylistItem.Add(_pls.ID.Value, ((Guid)_result));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A playlist that is not linked gets a single entry for itself.
                    _returnPlaylistItem.Add(_CurrentPl.ID.Value, _ElemGuid);
                }
            }
            catch (Exception _excep)
            {
                // After a logged exception, the entries added so far are returned.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            finally
            {
                // Cleanup has its own try/catch, so an error while releasing resources is logged
                // rather than thrown from the finally block.
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipDb != null)
                    {
                        _ipDb.Destroy();
                        _ipDb = null;
                    }
                }
                catch (Exception _excep)
                {
                    Log.CLog.Log.AddException(m_LogType, _excep);
                }

            }
            return _returnPlaylistItem;
        }

        /// <summary>
        /// to get the correct playlist for given elem
        /// </summary>
        /// <param name="_ElemGuid">elem guid</param>
        /// <returns>Dictionary of playlistitemId and playlistElem</returns>
        public Dictionary<int, PlaylistCtrlPlaylistElem> GetCorrespondingElemForAllPlaylist(Guid _ElemGuid)
        {
            // Passing null as the current playlist forces a lookup across every online playlist of
            // the gang.
            return GetCorrespondingElemForAllPlaylist(null, _ElemGuid);
        }

         /// <summary>
        /// to get the correct playlist (_CurrentPl) for given elem
        /// </summary>
        /// <param name="_CurrentPl">playlist to modify</param>
        /// <param name="_ElemGuid">elem guid to look at</param>
        /// <returns>Dictionary of playlistitemId and playlistElem</returns>
        public Dictionary<int, PlaylistCtrlPlaylistElem> GetCorrespondingElemForAllPlaylist(PlaylistItem _CurrentPl,Guid _ElemGuid)
        {
            // In linked mode, the database is queried per playlist. A playlist that is not linked
            // is searched in memory through its own PlaylistElems.
            Dictionary<int, PlaylistCtrlPlaylistElem> _returnPlaylistItem = new Dictionary<int, PlaylistCtrlPlaylistElem>();
            List<PlaylistCtrlPlaylistElem> _playlistElems = new List<PlaylistCtrlPlaylistElem>();
            PlaylistCtrlPlaylistElem _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();

            try
            {
                //in case fill/key playlist or in usepl
                if (_CurrentPl == null ||  _CurrentPl.Playlist.MSListID.Value > 0 || _CurrentPl.Playlist.FillKeyID.Value > 0)
                {
                    foreach (PlaylistItem _pls in GetListValidSatus())
                    {
                        // One query object is reused. Each pass overwrites the Guid, the playlist
                        // ID and the ONLINE status filter, so the filter stays the same apart from
                        // the playlist.
                        _ipdPlaylistElem.ElemGuid.Value = _ElemGuid;
                        _ipdPlaylistElem.PlaylistItemID.Value = _pls.ID.Value;
                        _ipdPlaylistElem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.ONLINE;
                        _playlistElems = _ipdPlaylistElem.SelectFromDB<PlaylistCtrlPlaylistElem>(false);
                        // Only an exact single match is accepted. It is then fully loaded with
                        // LoadFromDBEx; zero or several matches leave the playlist out.
                        if (_playlistElems.Count == 1)
                        {
                            _playlistElems[0].LoadFromDBEx();
                            _returnPlaylistItem.Add(_pls.ID.Value, _playlistElems[0]);
                        }
                    }
                }
                else
                {
                    // PlaylistElems is cast to a list of DataObject entries. If that cast fails,
                    // the exception is logged and an empty dictionary is returned.
                    foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem> _elem in (List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>)_CurrentPl.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem _tmpElem = (PlaylistCtrlPlaylistElem)_elem;
                        // The first element with the same Guid wins, and the loop stops there, so
                        // there is at most one entry.
                        if (_tmpElem.ElemGuid.Value == _ElemGuid)
                        {
                            _returnPlaylistItem.Add(_CurrentPl.ID.Value, _tmpElem);
                            break;
                        }                        
                    }
                }                
            }
            catch (Exception _excep)
            {
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _returnPlaylistItem;
        }

        /// <summary>
        /// to get the correct playlist for given elem
        /// </summary>
        /// <param name="_ElemGuid">elem guid</param>
        /// <param name="_position">The position of the element</param>
        /// <returns>Dictionary of playlistitemId and playlistElem</returns>
        public Dictionary<int, PlaylistCtrlPlaylistElem> GetCorrespondingElemForAllPlaylist(Guid _ElemGuid, short _position)
        {
            // Passing null as the current playlist forces the database lookup across every online
            // playlist, with position as the fallback.
            return GetCorrespondingElemForAllPlaylist(null, _ElemGuid, _position);
        }

        /// <summary>
        /// to get the correct playlist (_CurrentPl) for given elem
        /// </summary>
        /// <param name="_CurrentPl">playlist to modify</param>
        /// <param name="_ElemGuid">elem guid to look at</param>
        /// <param name="_position">The position of the element</param>
        /// <returns>Dictionary of playlistitemId and playlistElem</returns>
        public Dictionary<int, PlaylistCtrlPlaylistElem> GetCorrespondingElemForAllPlaylist(PlaylistItem _CurrentPl, Guid _ElemGuid, short _position)
        {
            // Works like the Guid-only overload but adds a fallback by position. The position
            // fallback only matches asset elements in the database path, while the in-memory path
            // matches any element type.
            Dictionary<int, PlaylistCtrlPlaylistElem> _returnPlaylistItem = new Dictionary<int, PlaylistCtrlPlaylistElem>();
            List<PlaylistCtrlPlaylistElem> _playlistElems = new List<PlaylistCtrlPlaylistElem>();
            PlaylistCtrlPlaylistElem _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();

            try
            {
                //in case fill/key playlist or in usepl
                if (_CurrentPl == null || _CurrentPl.Playlist.MSListID.Value > 0 || _CurrentPl.Playlist.FillKeyID.Value > 0)
                {
                    // For each online playlist, a lookup by Guid is tried first, and a lookup by
                    // position is used when there is not exactly one Guid match.
                    foreach (PlaylistItem _pls in GetListValidSatus())
                    {
                        _ipdPlaylistElem.ElemGuid.Value = _ElemGuid;
                        _ipdPlaylistElem.PlaylistItemID.Value = _pls.ID.Value;
                        _ipdPlaylistElem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.ONLINE;
                        _playlistElems = _ipdPlaylistElem.SelectFromDB<PlaylistCtrlPlaylistElem>(false);
                        if (_playlistElems.Count == 1)
                        {
                            _playlistElems[0].LoadFromDBEx();
                            _returnPlaylistItem.Add(_pls.ID.Value, _playlistElems[0]);
                        }
                        else
                        {
                            // A fresh query object is built for the position lookup so the Guid
                            // filter set above is not kept, and another fresh one is built for the
                            // next playlist.
                            _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();
                            // The fallback filter is position, playlist, ONLINE status and
                            // ELEM_ASSET type. For example, with a Guid missing in playlist B and
                            // position 4, B's single online asset at position 4 is returned.
                            _ipdPlaylistElem.Position.Value = _position;
                            _ipdPlaylistElem.PlaylistItemID.Value = _pls.ID.Value;
                            _ipdPlaylistElem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.ONLINE;
                            _ipdPlaylistElem.ElemType.Value = CIPRemoteConstants.ElemPlsType.ELEM_ASSET;
                            _playlistElems = _ipdPlaylistElem.SelectFromDB<PlaylistCtrlPlaylistElem>(false);
                            // Again only a single match is accepted and then fully loaded;
                            // otherwise the playlist is left out of the result.
                            if (_playlistElems.Count == 1)
                            {
                                _playlistElems[0].LoadFromDBEx();
                                _returnPlaylistItem.Add(_pls.ID.Value, _playlistElems[0]);
                            }
                            _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();
                        }
                    }
                }
                else
                {
                    foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem> _elem in (List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>)_CurrentPl.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem _tmpElem = (PlaylistCtrlPlaylistElem)_elem;
                        if (_tmpElem.ElemGuid.Value == _ElemGuid)
                        {
                            _returnPlaylistItem.Add(_CurrentPl.ID.Value, _tmpElem);
                            break;
                        }
                    }
                    // In-memory fallback: if no element of the current playlist has the Guid, the
                    // first element whose Position equals _position is used instead.
                    if (_returnPlaylistItem.Count == 0)
                    {
                        foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem> _elem in (List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>)_CurrentPl.PlaylistElems)
                        {
                            PlaylistCtrlPlaylistElem _tmpElem = (PlaylistCtrlPlaylistElem)_elem;
                            if (_tmpElem.Position.Value == _position)
                            {
                                _returnPlaylistItem.Add(_CurrentPl.ID.Value, _tmpElem);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _excep)
            {
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _returnPlaylistItem;
        }

        /// <summary>
        /// to get each linked corresponding group ID
        /// </summary>
        /// <param name="_GroupGuid">group guid </param>
        /// <param name="_GroupID">group ID in the current playlist</param>
        /// <returns>Dictionary of playlistitemId and groupId</returns>
        public Dictionary<int, int> GetCorrespondingGroupIDForAllPlaylist(Guid _GroupGuid, int _GroupID)
        {
            // Maps each online playlist's item ID to the ID of its group element with the given
            // Guid, using the ELEM_COLLECTOR type.
            Dictionary<int, int> _returnPlaylistItem = new Dictionary<int, int>();
            List<PlaylistCtrlPlaylistElem> _playlistElems = new List<PlaylistCtrlPlaylistElem>();
            PlaylistCtrlPlaylistElem _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();
            CIpRemoteDb.CIpRemoteDb _ipDb = null;
            SqlDataReader _reader = null;
            // The ID column of the element row is returned, filtered by Guid, element type and
            // playlist item.
            string _query = "Select ID from PlaylistElem where ElemGuid =@1 and ElemType = @2 and PlaylistItemID = @3";
            try
            {
                _ipDb = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingGroupIDForAllPlaylist", m_LogType);


                // With an empty list, _plsList[0] throws. The exception is logged and an empty
                // dictionary is returned.
                List<PlaylistItem> _plsList = GetListValidSatus();
                // A database lookup is done only when more than one playlist is online. With
                // exactly one, the caller's _GroupID is returned for it unchanged.
                if (_plsList.Count > 1)
                { 
                    foreach (PlaylistItem _pls in _plsList)
                    {
                        // Playlists whose select does not return OK are skipped. When it does
                        // return OK, only the first row is read.
                        if (_ipDb.Select(ref _reader, _query, new object[] { _GroupGuid, CIPRemoteConstants.ElemPlsType.ELEM_COLLECTOR ,_pls.ID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (_reader.Read())
                            {
                                _returnPlaylistItem.Add(_pls.ID.Value, _reader.GetInt32(0));
                            }
                            // The reader is closed and nulled for each playlist so the next select
                            // can reuse it, and so the finally block does not close it twice.
                            _reader.Close();
                            _reader = null;
                        }
                    }
                }
                else
                {
                    // The single online playlist keeps the group ID that the caller already holds.
                    _returnPlaylistItem.Add(_plsList[0].ID.Value, _GroupID);
                }
            }
            catch (Exception _excep)
            {
                // After a logged exception, the entries added so far are returned.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            finally
            {
                // Releases any reader that is still open and the helper; failures here are logged,
                // not thrown.
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipDb != null)
                    {
                        _ipDb.Destroy();
                        _ipDb = null;
                    }
                }
                catch (Exception _excep)
                {
                    Log.CLog.Log.AddException(m_LogType, _excep);
                }

            }
            return _returnPlaylistItem;
        }

        /// <summary>
        /// to get each linked corresponding loop ID
        /// </summary>
        /// <param name="_firstElemGuid">element guid</param>
        /// <param name="_loopID">loop ID in the current playlist</param>
        /// <returns>Dictionary of playlistitemId and loopId</returns>
        public Dictionary<int, uint> GetCorrespondingLoopIDForAllPlaylist(Guid _firstElemGuid, uint _loopID)
        {
            // Same pattern as the group lookup, but it reads the IDLoop column of the element with
            // the given Guid in each playlist.
            Dictionary<int, uint> _returnPlaylistItem = new Dictionary<int, uint>();
            List<PlaylistCtrlPlaylistElem> _playlistElems = new List<PlaylistCtrlPlaylistElem>();
            PlaylistCtrlPlaylistElem _ipdPlaylistElem = new PlaylistCtrlPlaylistElem();
            CIpRemoteDb.CIpRemoteDb _ipDb = null;
            SqlDataReader _reader = null;
            string _query = "Select IDLoop from PlaylistElem where ElemGuid = @1 and PlaylistItemID = @2";
            try
            {
                _ipDb = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingLoopIDForAllPlaylist", m_LogType);


                List<PlaylistItem> _plsList = GetListValidSatus();
                // Only with more than one online playlist is the database queried. One playlist
                // gets _loopID back, and an empty list ends in a logged exception with an empty
                // result.
                if (_plsList.Count > 1)
                {
                    foreach (PlaylistItem _pls in _plsList)
                    {
                        // Playlists whose select does not return OK are skipped. Only the first
                        // matching row is read.
                        if (_ipDb.Select(ref _reader, _query, new object[] { _firstElemGuid, _pls.ID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (_reader.Read())
                            {
                                // IDLoop is read as an int and cast to uint. In an unchecked
                                // context a negative value wraps, for example -1 becomes
                                // 4294967295.
                                _returnPlaylistItem.Add(_pls.ID.Value, (uint)_reader.GetInt32(0));
                            }
                            // Closed and nulled for each playlist so the reader can be reused, and
                            // so the finally block does not close it a second time.
                            _reader.Close();
                            _reader = null;
                        }
                    }
                }
                else
                {
                    // The single online playlist keeps the loop ID that the caller supplied.
                    _returnPlaylistItem.Add(_plsList[0].ID.Value, _loopID);
                }
            }
            catch (Exception _excep)
            {
                // After a logged exception, the entries added so far are returned.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            finally
            {
                // Releases any reader that is still open and the helper; failures here are logged,
                // not thrown.
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipDb != null)
                    {
                        _ipDb.Destroy();
                        _ipDb = null;
                    }
                }
                catch (Exception _excep)
                {
                    Log.CLog.Log.AddException(m_LogType, _excep);
                }

            }
            return _returnPlaylistItem;
        }


        #endregion

        /// <summary>
        /// Get list valid
        /// </summary>
        /// <returns>List of valid playlistItem</returns>
        private List<PlaylistItem> GetListValidSatus()
        {
            // Starts from the gang's playlist list and removes, in place, every item whose
            // SQLStatus is not ONLINE. Nearly every public method relies on this filter.
            List<PlaylistItem> _retVal = new List<PlaylistItem>();
            try
            {
                _retVal = m_PlaylistItems.GetList();
                // After RemoveAt, i is decremented so the item that shifted into slot i is checked
                // next. For example, [online, offline, offline, online] becomes [online, online],
                // and neither offline item is skipped.
                for (int i = 0; i < _retVal.Count; i++)
                {
                    if (_retVal[i].SQLStatus.Value != CIPRemoteConstants.SQLStatus.ONLINE)
                    {
                        _retVal.RemoveAt(i);
                        i--;
                    }
                }
            }
            catch(Exception _excep)
            {
                // If GetList throws, the empty list created above is returned; an exception during
                // filtering returns the list as filtered so far.
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
            return _retVal;
        }
    }
    #endregion
}
