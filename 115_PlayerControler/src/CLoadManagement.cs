/*
 * Keeps the state of the clip loaded in a player: its asset, its asset item, the item's keywords
 * and the playlist element it plays from. GetLoadedInfo is the one entry point. Callers first set
 * the on-air or playlist element IDs through the properties, then pass an asset item ID. The
 * method reloads everything from the database under lock(this) and then overrides the item's
 * bornes, protections and timecodes with values taken from the playlist element. The
 * reference-type getters take the same lock, so a reader waits until a reload in progress has
 * finished.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using IpdDataObject;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CIpRemoteCom;
using CIpDbParamManager;
using CIpRemoteDb;
using Log.CLog;

using RenlaNix;
using PlaylistControler;

using TorvoLinReturnCode;



namespace PlayerControler
{
    class CLoadManagement
    {
        /// <summary>
        /// Passed both to the database wrapper and to every exception log call in this class, so
        /// all of this class's log output shares this one type.
        /// </summary>
        static int m_LogType = 44;
        Asset m_CurrentAsset;
        AssetItem m_CurrentAssetItem;
        PlaylistCtrlPlaylistElem m_CurrentPlaylistElem;
        /// <summary>
        /// Reset to 0 at the start of every successful load and set from the element's TrainDelay
        /// only when that element is a train.
        /// </summary>
        int m_CurrentTrainINDelay;
        /// <summary>
        /// The getter reads under lock(this), the monitor GetLoadedInfo holds for its whole reload.
        /// The returned object is the same instance that later loads Reset and refill, unless a
        /// caller has assigned a new one through the setter.
        /// </summary>
        public Asset CurrentAsset
        {
            get
            {
                Asset l_asset;
                lock (this)
                {
                    l_asset = m_CurrentAsset;
                }
                return l_asset;
            }
            set
            {
                m_CurrentAsset = value;
            }
        }
        /// <summary>
        /// Holds the train delay from the last load, or 0 when the loaded element was not a train
        /// or no matching element was found.
        /// </summary>
        public int CurrentTrainINDelay
        {
            get { return m_CurrentTrainINDelay; }
        }
        /// <summary>
        /// Same locking as CurrentAsset. GetLoadedInfo refills this instance in place rather than
        /// replacing it.
        /// </summary>
        public AssetItem CurrentAssetItem
        {
            get
            {
                AssetItem l_assetItem;
                lock (this)
                {
                    l_assetItem = m_CurrentAssetItem;
                }
                return l_assetItem;
            }
            set
            {
                m_CurrentAssetItem = value;
            }
        }
        /// <summary>
        /// Null when no playlist or on-air element ID was set, or when loading that element failed.
        /// Otherwise it is the element read during the last GetLoadedInfo call.
        /// </summary>
        public PlaylistCtrlPlaylistElem CurrentPlaylistElem
        {
            get
            {
                PlaylistCtrlPlaylistElem l_PEee;
                lock (this)
                {
                    l_PEee = m_CurrentPlaylistElem;
                }
                return l_PEee;
            }
            set
            {
                m_CurrentPlaylistElem = value;
            }
        }

        /// <summary>
        /// -1 means no playlist element. GetLoadedInfo only looks up an element when this or
        /// CurrentElemIDONAIR is above 0.
        /// </summary>
        private int m_CurrentElemPlaylistID = -1;

        /// <summary>
        /// When above 0, this ID takes precedence over CurrentElemPlaylistID as the element to
        /// load.
        /// </summary>
        private int m_CurrentElemIDONAIR = -1;

        private int m_NextElemIDONAIR = -1;

        /// <summary>
        /// Filled from the loaded element's PlaylistItemID, and reset to -1 together with
        /// CurrentElemPlaylistID.
        /// </summary>
        private int m_CurrentElemPlaylist_PlaylistID = -1;

        private int m_NextElemPlaylistID = -1;

        /// <summary>
        /// Setting -1 also clears CurrentElemPlaylist_PlaylistID, so a cleared element never keeps
        /// a stale playlist item ID.
        /// </summary>
        public int CurrentElemPlaylistID
        {
            get
            {
                return m_CurrentElemPlaylistID;
            }
            set
            {
                m_CurrentElemPlaylistID = value;
                if (m_CurrentElemPlaylistID == -1)
                {
                    m_CurrentElemPlaylist_PlaylistID = -1;
                }
            }
        }

        public int CurrentElemIDONAIR
        {
            get
            {
                return m_CurrentElemIDONAIR;
            }
            set
            {
                m_CurrentElemIDONAIR = value;
            }
        }

        public int NextElemIDONAIR
        {
            get
            {
                return m_NextElemIDONAIR;
            }
            set
            {
                m_NextElemIDONAIR = value;
            }
        }

        /// <summary>
        /// Normally written by GetLoadedInfo. It is cleared when CurrentElemPlaylistID is set to -1
        /// or when the element can't be loaded.
        /// </summary>
        public int CurrentElemPlaylist_PlaylistID
        {
            get
            {
                return m_CurrentElemPlaylist_PlaylistID;
            }
            set
            {
                m_CurrentElemPlaylist_PlaylistID = value;
            }
        }

        /// <summary>
        /// Reset to -1 by GetLoadedInfo when the current element fails to load.
        /// </summary>
        public int NextElemPlaylistID
        {
            get
            {
                return m_NextElemPlaylistID;
            }
            set
            {
                m_NextElemPlaylistID = value;
            }
        }

        /// <summary>
        /// GetLoadedInfo replaces this list with a new one on each successful database open. A
        /// reference obtained earlier through Keywords keeps the previous keywords.
        /// </summary>
        List<CKeyword> m_Keywords = new List<CKeyword>();

        public List<CKeyword> Keywords
        {
            get
            {
                return m_Keywords;
            }
        }

        /// <summary>
        /// Both objects are created up front because GetLoadedInfo calls Reset on them without
        /// checking for null.
        /// </summary>
        public CLoadManagement()
        {
            m_CurrentAsset = new Asset();
            m_CurrentAssetItem = new AssetItem();
        }

        /// <summary>
        /// Opens a database connection and, only if its Status is 1, clears and reloads the asset
        /// item, its asset and the item's keywords. It then loads the playlist element, if one is
        /// selected, and uses it to override bornes and timecodes. The element must match the item
        /// by AssetItemID, match the asset by AssetID, or be a virtual clip with no asset item.
        /// With any other Status nothing is reset and the previous state stays. Exceptions are
        /// logged and swallowed, so callers get no failure signal.
        /// </summary>
        internal void GetLoadedInfo(int _CurrentAssetItemID)
        {
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_DtAssetItemKw = null;
            try
            {
                lock (this)
                {
                    // The connection is created inside the lock, so the whole reload, connection
                    // time included, blocks the property getters.
                    l_Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLoadedInfo", m_LogType);
                    if (l_Db.Status == 1)
                    {
                        m_CurrentTrainINDelay = 0;
                        m_CurrentAsset.Reset(true);
                        m_CurrentAssetItem.Reset(true);
                        m_Keywords = new List<CKeyword>();
                        // The ID has to be set before LoadFromDB, which reads the item by this ID.
                        m_CurrentAssetItem.ID.Value = _CurrentAssetItemID;

                        // Only when the item is found are its asset and keywords loaded. The
                        // playlist section below runs either way.
                        if (m_CurrentAssetItem.LoadFromDB(l_Db,true)) //Load assetitem 
                        {
                            // The asset is found through the item's AssetID, so the item load must
                            // come first.
                            m_CurrentAsset.ID.Value = m_CurrentAssetItem.AssetID.Value;
                            m_CurrentAsset.LoadFromDB(l_Db,true);       //Load Asset from Assetitem
                            m_CurrentAsset.LoadKeyword();               //Load Keywords
                                // AssetItemKW is same as keyword but needed for list 
                                string l_str_Cmd = "SELECT ID, [Value] FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";
                                // Reads only keyword rows whose TypeID is 1 or 2 for this item. If
                                // Select does not return OK, m_Keywords stays empty for this load.
                                if (
                                    l_Db.Select(ref l_DtAssetItemKw, l_str_Cmd, m_CurrentAssetItem.ID.Value, 1, 2)
                                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                                    )
                                {
                                    while (l_DtAssetItemKw.Read())
                                    {
                                        CKeyword keyword = new CKeyword();
                                        keyword.ID = l_DtAssetItemKw.GetInt32(0);
                                        // Values are trimmed before being stored, so padding from
                                        // the database does not reach callers.
                                        keyword.Value = l_DtAssetItemKw.GetString(1).Trim();
                                        m_Keywords.Add(keyword);
                                    }
                                    // Closed and nulled here so the finally block does not close
                                    // the reader a second time.
                                    l_DtAssetItemKw.Close();
                                    l_DtAssetItemKw = null;
                                }
                                
                                // An audio item with LsmID 0 has every item and asset timecode and
                                // limit reset. This runs before the playlist section, which may
                                // still write timecodes back for a matching element.
                                if (m_CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Audio
                                    && m_CurrentAssetItem.LsmID.Value  == 0 )
                                {
                                    //When Audio no more TC in Asset Item !
                                    m_CurrentAssetItem.AssetItemTodLimitIn.Reset();
                                    m_CurrentAssetItem.AssetItemTodLimitOut.Reset();
                                    m_CurrentAssetItem.AssetItemTodLimitOutOld.Reset();
                                    m_CurrentAssetItem.AssetItemTodTCIn.Reset();
                                    m_CurrentAssetItem.AssetItemTodTCOut.Reset();
                                    m_CurrentAssetItem.AssetItemUserLimitIn.Reset();
                                    m_CurrentAssetItem.AssetItemUserLimitOut.Reset();
                                    m_CurrentAssetItem.AssetItemUserTCIn.Reset();
                                    m_CurrentAssetItem.AssetItemUserTCOut.Reset();

                                    m_CurrentAsset.TCIn.Reset();
                                    m_CurrentAsset.TCOut.Reset();
                                    m_CurrentAsset.TCDuration.Reset();
                                    m_CurrentAsset.LimitIn.Reset();
                                    m_CurrentAsset.LimitOut.Reset();
                                    m_CurrentAsset.LimitDuration.Reset();
                                    m_CurrentAsset.TodTCIn.Reset();
                                    m_CurrentAsset.TodTCLimitIn.Reset();
                                    m_CurrentAsset.TodTCLimitOut.Reset();
                                    m_CurrentAsset.TodTCOut.Reset();
                                }
                        }
                        
                        //Load Playlist info
                        if ((m_CurrentElemPlaylistID > 0) || (m_CurrentElemIDONAIR > 0))
                        {
                            // A fresh element is built each call, so nothing from the previously
                            // stored element is reused.
                            PlaylistCtrlPlaylistElem l_PE = new PlaylistCtrlPlaylistElem();
                            if (m_CurrentElemIDONAIR > 0)
                            {
                                l_PE.ID.Value = m_CurrentElemIDONAIR;
                            }
                            else
                            {
                                l_PE.ID.Value = m_CurrentElemPlaylistID;
                            }
                            // On success the element is kept even if it matches neither the item
                            // nor the asset. In that case it only supplies the playlist item ID.
                            if (l_PE.LoadFromDBEx())
                            {
                                if ((m_CurrentElemPlaylistID > 0) || (m_CurrentElemIDONAIR > 0))
                                {
                                    // Records which playlist item the loaded element belongs to.
                                    m_CurrentElemPlaylist_PlaylistID = l_PE.PlaylistItemID.Value;
                                }
                                // First case, the element plays exactly this asset item. Bornes
                                // are taken as absolute values from the element, not as offsets.
                                if (l_PE.AssetItemID.Value > 0 && l_PE.AssetItemID.Value == m_CurrentAssetItem.ID.Value)
                                {
                                    //Borne viens de la base

                                    if (l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        m_CurrentAssetItem.BorneIn.Value = l_PE.VideoBorneIn.Value;
                                    else
                                        m_CurrentAssetItem.BorneIn.Value = 0;

                                    // A VideoBorneOut of uint.MaxValue is not taken as a protected
                                    // out borne and falls to the next cases. With a duration out
                                    // type and a protected in, the out borne is in plus duration;
                                    // for example VideoBorneIn 100 and VideoBorneOut 250 give 350.
                                    if ((l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBOProtect) && (l_PE.VideoBorneOut.Value != uint.MaxValue))
                                        m_CurrentAssetItem.BorneOut.Value = l_PE.VideoBorneOut.Value;
                                    else if (l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBODuration && l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        m_CurrentAssetItem.BorneOut.Value = l_PE.VideoBorneIn.Value + l_PE.VideoBorneOut.Value;
                                    else
                                        m_CurrentAssetItem.BorneOut.Value = 0;

                                    // Non-train elements take their timecodes from the element's
                                    // own IN/OUT values. Trains use the Train* fields below.
                                    if (l_PE.isTrain == false)
                                    {
                                        if (l_PE.IsVirtualClip == true)
                                        {
                                            // A virtual clip uses its IN/OUT for every
                                            // time-of-day, user and asset timecode. Its
                                            // protections are set equal to the bornes just
                                            // computed.
                                            m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.INVirtual.Value;
                                            m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.OUTVirtual.Value;
                                            m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.INVirtual.Value;
                                            m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.OUTVirtual.Value;

                                            m_CurrentAsset.TCIn.Value = l_PE.INVirtual.Value;
                                            m_CurrentAsset.TCOut.Value = l_PE.OUTVirtual.Value;
                                            m_CurrentAsset.TodTCIn.Value = l_PE.INVirtual.Value;
                                            m_CurrentAsset.TodTCOut.Value = l_PE.OUTVirtual.Value;
                                            m_CurrentAssetItem.ProtectIn.Value = m_CurrentAssetItem.BorneIn.Value;
                                            m_CurrentAssetItem.ProtectOut.Value = m_CurrentAssetItem.BorneOut.Value;
                                        }
                                        else
                                        {
                                            // A normal clip takes LTC values for the time-of-day
                                            // fields, USR values for the user fields and Primary
                                            // values for the asset's TCIn/TCOut.
                                            m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.VideoTCInLTC.Value;
                                            m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.VideoTCOutLTC.Value;
                                            m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.VideoTCInUSR.Value;
                                            m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.VideoTCOutUSR.Value;

                                            m_CurrentAsset.TCIn.Value = l_PE.VideoTCInPrimary.Value;
                                            m_CurrentAsset.TCOut.Value = l_PE.VideoTCOutPrimary.Value;
                                            m_CurrentAsset.TodTCIn.Value = l_PE.VideoTCInLTC.Value;
                                            m_CurrentAsset.TodTCOut.Value = l_PE.VideoTCOutLTC.Value;
                                        }
                                    }
                                    else
                                    {
                                        // A train takes its item timecodes from the train fields
                                        // of the element.
                                        m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.TrainVideoTCIN.Value;
                                        m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.TrainVideoTCOUT.Value;
                                        m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.TrainAudioTCINUSR.Value;
                                        m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.TrainVideoTCOUTUSR.Value;

                                        m_CurrentAsset.TCIn.Value = l_PE.TrainVideoTCINPrimary.Value;
                                        m_CurrentAsset.TodTCIn.Value = l_PE.TrainVideoTCIN.Value;
                                        // With a protected in and a duration out, every out
                                        // timecode is the train's in point plus VideoBorneOut. For
                                        // example, TrainVideoTCIN 1000 and VideoBorneOut 250 give
                                        // TodTCOut 1250.
                                        if (l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect &&
                                            l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBODuration)
                                        {
                                            m_CurrentAsset.TCOut.Value = l_PE.TrainVideoTCINPrimary.Value + l_PE.VideoBorneOut.Value;
                                            m_CurrentAsset.TodTCOut.Value = l_PE.TrainVideoTCIN.Value + l_PE.VideoBorneOut.Value;
                                            m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.TrainVideoTCINUSR.Value + l_PE.VideoBorneOut.Value;
                                            m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.TrainVideoTCIN.Value + l_PE.VideoBorneOut.Value;
                                        }
                                        else
                                        {
                                             m_CurrentAsset.TCOut.Value = l_PE.TrainVideoTCOUTPrimary.Value;
                                             m_CurrentAsset.TodTCOut.Value = l_PE.TrainVideoTCOUT.Value;
                                        }
                                        // Both values are cast from the element's fields to int.
                                        // CurrentTrainINDelay exposes the delay to callers.
                                        m_CurrentAsset.TCDuration.Value = (int)l_PE.TrainDelayDuration.Value;
                                        m_CurrentTrainINDelay = (int)l_PE.TrainDelay.Value;
                                    }
                                }
                                else if ((l_PE.AssetID.Value > 0) && (l_PE.AssetID.Value == m_CurrentAsset.ID.Value))
                                {
                                    // On calcul les borne en fonction des premiere (add on, jam sync)
                                    if ((!m_CurrentAssetItem.BorneIn.IsNull) || l_PE.isTrain) // si pas de borne dans ce cas on doit mettre a 0
                                    {
                                        // These offsets are relative to the element's in
                                        // protection. They stay 0 when the matching borne type is
                                        // not a protected one.
                                        uint l_BorneIn = 0;
                                        uint l_volBorneOut = 0;

                                        // Don't forget Scenes : 
                                        //clip add On   = 00:00:02:00
                                        //m_CurrentAssetItem.ProtectIn.Value = 00:02:04:00
                                        //m_CurrentAssetItem.BorneIn.Value = 00:02:06:00
                                        //scene new = 00:00:34:00  
                                        //scene start=00:00:00:00   scene end=00:00:06:00
                                        //volume into scene when not jam sync, borne = 00:00:02:00 start=00:02:06:12 end=00:02:08:12, protect=00:02:06:12 (borne_protect=0)
                                        //volume into scene when   jam sync, borne = 00:00:02:00 start=00:02:08:18 end=00:02:10:18, protect=00:02:08:18 (borne_protect=2 frame)
                                        if ( l_PE.isTrain && m_CurrentAssetItem.BorneIn.IsNull && l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        {
                                            // When a train item has no in borne of its own, the
                                            // train's primary in timecode is converted to a field
                                            // position using the item's camera, serial number and
                                            // primary type. Both borne and protection are then set
                                            // to that value.
                                            m_CurrentAssetItem.BorneIn.Value = CPlaylistControler.ConvertTCToField(m_CurrentAssetItem.Camera.Value, m_CurrentAssetItem.LsmSerialNum.Value, l_PE.TrainVideoTCINPrimary.Value, l_PE.AssetItemPrimaryType.Value);
                                            m_CurrentAssetItem.ProtectIn.Value = m_CurrentAssetItem.BorneIn.Value;
                                        }
                                        else if (l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        {
                                            // Element-relative in borne: for example VideoBorneIn
                                            // 150 and element ProtectIn 100 give an offset of 50.
                                            // This is added to the item's ProtectIn, or to its
                                            // existing BorneIn when ProtectIn is null.
                                            l_BorneIn = l_PE.VideoBorneIn.Value - l_PE.ProtectIn.Value;
                                            if (m_CurrentAssetItem.ProtectIn.IsNull)
                                            {
                                                m_CurrentAssetItem.BorneIn.Value = m_CurrentAssetItem.BorneIn.Value + l_BorneIn;
                                            }
                                            else
                                            {
                                                m_CurrentAssetItem.BorneIn.Value = m_CurrentAssetItem.ProtectIn.Value + l_BorneIn;
                                            }
                                        }
                                        else
                                            m_CurrentAssetItem.BorneIn.Value = 0;

                                        // Same conversion as the in borne, using the train's
                                        // primary out timecode.
                                        if (l_PE.isTrain && m_CurrentAssetItem.BorneOut.IsNull &&  l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBOProtect )
                                        {
                                            m_CurrentAssetItem.BorneOut.Value = CPlaylistControler.ConvertTCToField(m_CurrentAssetItem.Camera.Value, m_CurrentAssetItem.LsmSerialNum.Value, l_PE.TrainVideoTCOUTPrimary.Value, l_PE.AssetItemPrimaryType.Value);
                                            m_CurrentAssetItem.ProtectOut.Value = m_CurrentAssetItem.BorneOut.Value;
                                        }
                                        else if ((l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBOProtect) && (l_PE.VideoBorneOut.Value != uint.MaxValue))
                                        {
                                            // The out offset is also measured from the element's
                                            // in protection, ProtectIn, so both offsets share one
                                            // origin.
                                            l_volBorneOut = l_PE.VideoBorneOut.Value - l_PE.ProtectIn.Value;
                                            if (m_CurrentAssetItem.ProtectIn.IsNull)
                                            {
                                                // This reads BorneIn after the in-borne block above
                                                // has already updated it, so the two blocks must
                                                // stay in this order.
                                                m_CurrentAssetItem.BorneOut.Value = m_CurrentAssetItem.BorneIn.Value + l_volBorneOut;
                                            }
                                            else
                                            {
                                                m_CurrentAssetItem.BorneOut.Value = m_CurrentAssetItem.ProtectIn.Value + l_volBorneOut;
                                            }
                                        }
                                        else if (l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBODuration && l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                            m_CurrentAssetItem.BorneOut.Value = m_CurrentAssetItem.BorneIn.Value + l_PE.VideoBorneOut.Value;
                                        else
                                            m_CurrentAssetItem.BorneOut.Value = 0;

                                        // Non-train elements matched by asset get timecodes
                                        // derived from the item and asset limits plus the offsets
                                        // computed above.
                                        if (!l_PE.isTrain)
                                        {
                                            // Same virtual-clip handling as in the asset-item
                                            // case, with protections copied from the recalculated
                                            // bornes.
                                            if (l_PE.IsVirtualClip == true)
                                            {
                                                m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.INVirtual.Value;
                                                m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.OUTVirtual.Value;
                                                m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.INVirtual.Value;
                                                m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.OUTVirtual.Value;

                                                m_CurrentAsset.TCIn.Value = l_PE.INVirtual.Value;
                                                m_CurrentAsset.TCOut.Value = l_PE.OUTVirtual.Value;
                                                m_CurrentAsset.TodTCIn.Value = l_PE.INVirtual.Value;
                                                m_CurrentAsset.TodTCOut.Value = l_PE.OUTVirtual.Value;
                                                m_CurrentAssetItem.ProtectIn.Value = m_CurrentAssetItem.BorneIn.Value;
                                                m_CurrentAssetItem.ProtectOut.Value = m_CurrentAssetItem.BorneOut.Value;
                                            }
                                            else
                                            {
                                                // borne d'entrée = [borne d'entrée protegee] + [borne d'entrée] - [protection d'entrée] 
                                                // m_CurrentAssetItem.AssetItemTodTCIn TimeCode value after Border.
                                                m_CurrentAssetItem.AssetItemTodTCIn.Value = m_CurrentAssetItem.AssetItemTodLimitIn.Value + l_BorneIn;
                                                // Both time-of-day timecodes start from the in
                                                // limit. For example TodLimitIn 5000 with offsets 50
                                                // and 300 gives TodTCIn 5050 and TodTCOut 5300. If
                                                // the out borne is not a protected one,
                                                // l_volBorneOut is 0 and TodTCOut equals TodLimitIn.
                                                m_CurrentAssetItem.AssetItemTodTCOut.Value = m_CurrentAssetItem.AssetItemTodLimitIn.Value + l_volBorneOut;
                                                m_CurrentAssetItem.AssetItemUserTCIn.Value = m_CurrentAssetItem.AssetItemUserLimitIn.Value + l_BorneIn;
                                                m_CurrentAssetItem.AssetItemUserTCOut.Value = m_CurrentAssetItem.AssetItemUserLimitIn.Value + l_volBorneOut;

                                                // Asset timecodes use the asset's own LimitIn, while
                                                // the item timecodes above use the item's limits.
                                                m_CurrentAsset.TCIn.Value = m_CurrentAsset.LimitIn.Value + l_BorneIn;
                                                m_CurrentAsset.TCOut.Value = m_CurrentAsset.LimitIn.Value + l_volBorneOut;
                                                // Copies the item values computed just above, so
                                                // these lines must follow them.
                                                m_CurrentAsset.TodTCIn.Value = m_CurrentAssetItem.AssetItemTodTCIn.Value;
                                                m_CurrentAsset.TodTCOut.Value = m_CurrentAssetItem.AssetItemTodTCOut.Value;
                                            }
                                        }
                                        else
                                        {
                                            // Same train handling as in the asset-item case,
                                            // including the protected-in/duration-out sum and the
                                            // train delay.
                                            m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.TrainVideoTCIN.Value;
                                            m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.TrainVideoTCOUT.Value;
                                            m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.TrainAudioTCINUSR.Value;
                                            m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.TrainVideoTCOUTUSR.Value;

                                            m_CurrentAsset.TCIn.Value = l_PE.TrainVideoTCINPrimary.Value;
                                            m_CurrentAsset.TodTCIn.Value = l_PE.TrainVideoTCIN.Value;
                                            // For example, TrainVideoTCINPrimary 2000 and
                                            // VideoBorneOut 250 give TCOut 2250.
                                            if (l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect &&
                                                l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBODuration)
                                            {
                                                m_CurrentAsset.TCOut.Value = l_PE.TrainVideoTCINPrimary.Value + l_PE.VideoBorneOut.Value;
                                                m_CurrentAsset.TodTCOut.Value = l_PE.TrainVideoTCIN.Value + l_PE.VideoBorneOut.Value;
                                                m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.TrainVideoTCINUSR.Value + l_PE.VideoBorneOut.Value;
                                                m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.TrainVideoTCIN.Value + l_PE.VideoBorneOut.Value;
                                            }
                                            else
                                            {
                                                m_CurrentAsset.TCOut.Value = l_PE.TrainVideoTCOUTPrimary.Value;
                                                m_CurrentAsset.TodTCOut.Value = l_PE.TrainVideoTCOUT.Value;
                                            }
                                            // Set only in train branches. Other cases keep the 0
                                            // set at the start of the load.
                                            m_CurrentAsset.TCDuration.Value = (int)l_PE.TrainDelayDuration.Value;
                                            m_CurrentTrainINDelay = (int)l_PE.TrainDelay.Value;
                                        }
                                    }
                                }
                                else if (l_PE.IsVirtualClip.Value && l_PE.AssetItemID.Value == 0)
                                {
                                    //Borne viens de la base
                                    if (l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        m_CurrentAssetItem.BorneIn.Value = l_PE.VideoBorneIn.Value;
                                    else
                                        m_CurrentAssetItem.BorneIn.Value = 0;

                                    // Third case, a virtual clip with no asset item. Bornes are
                                    // read from the element exactly as in the asset-item case.
                                    if ((l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBOProtect) && (l_PE.VideoBorneOut.Value != uint.MaxValue))
                                        m_CurrentAssetItem.BorneOut.Value = l_PE.VideoBorneOut.Value;
                                    else if (l_PE.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.kePlsTypeBODuration && l_PE.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.kePlsTypeBIProtect)
                                        m_CurrentAssetItem.BorneOut.Value = l_PE.VideoBorneIn.Value + l_PE.VideoBorneOut.Value;
                                    else
                                        m_CurrentAssetItem.BorneOut.Value = 0;

                                    // Unlike the other virtual-clip branches, this one also sets
                                    // the item and asset limits to the virtual IN/OUT, because no
                                    // item data exists to supply them.
                                    m_CurrentAssetItem.AssetItemTodLimitOut.Value = l_PE.OUTVirtual.Value;
                                    m_CurrentAssetItem.AssetItemTodLimitIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAssetItem.AssetItemTodTCIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAssetItem.AssetItemTodTCOut.Value = l_PE.OUTVirtual.Value;
                                    m_CurrentAssetItem.AssetItemUserTCIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAssetItem.AssetItemUserTCOut.Value = l_PE.OUTVirtual.Value;

                                    m_CurrentAsset.TCIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAsset.TCOut.Value = l_PE.OUTVirtual.Value;
                                    m_CurrentAsset.TodTCIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAsset.TodTCOut.Value = l_PE.OUTVirtual.Value;
                                    m_CurrentAsset.LimitIn.Value = l_PE.INVirtual.Value;
                                    m_CurrentAsset.LimitOut.Value = l_PE.OUTVirtual.Value;
                                        m_CurrentAssetItem.BorneIn.Value = m_CurrentAssetItem.BorneIn.Value;
                                        m_CurrentAssetItem.BorneOut.Value =  m_CurrentAssetItem.BorneOut.Value;
                                        // Protections are made equal to the bornes, as in the
                                        // other virtual-clip branches.
                                        m_CurrentAssetItem.ProtectIn.Value = m_CurrentAssetItem.BorneIn.Value;
                                        m_CurrentAssetItem.ProtectOut.Value =  m_CurrentAssetItem.BorneOut.Value;
                                }
                                // Stored only after all overrides have been applied, so
                                // CurrentPlaylistElem and the timecodes come from the same
                                // element.
                                m_CurrentPlaylistElem = l_PE;
                            }
                            else
                            {
                                // An element that can't be loaded clears both selection IDs and
                                // the playlist item ID. The next call therefore skips the playlist
                                // section until a caller sets new IDs.
                                m_CurrentElemPlaylist_PlaylistID = -1;
                                m_NextElemPlaylistID = -1;
                                m_CurrentElemPlaylistID = -1;
                                m_CurrentElemIDONAIR = -1;
                                m_CurrentPlaylistElem = null;
                            }
                        }
                        else
                        {
                            // No element was selected, so any element from a previous load is
                            // dropped.
                            m_CurrentPlaylistElem = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The object may then hold a partly
                // reloaded asset, item and keyword list.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup runs on every path, including when the database Status was not 1. Its
                // own failures are logged so they can't hide the outcome of the load.
                try
                {
                    if (l_DtAssetItemKw != null)
                    {
                        l_DtAssetItemKw.Close();
                        l_DtAssetItemKw = null;
                    }
                    if (l_Db != null)
                    {
                        // Destroy releases the wrapper opened for this call; each GetLoadedInfo
                        // call uses its own connection.
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception ex2)
                {
                    Log.CLog.Log.AddException(m_LogType, ex2);
                }
            }
        }
    }
}
