/*
 * Converts a drag-and-drop exchange object between its Logic-layer form (ILogicExchangeObject) and
 * a Ctrl-layer form whose properties can be read and set directly. From clones the Logic object
 * and keeps the clone in m_ExchangeObject. It copies the clone's scalar fields onto the properties
 * and turns each non-null nested Logic object into a factory-made Ctrl wrapper filled through that
 * wrapper's own From. To runs the same mapping backwards: it writes into the stored
 * m_ExchangeObject, creates one only when none is stored yet, and converts each wrapper through
 * its To. Reset, From and To each log and swallow exceptions, so a failure leaves the object
 * partly updated and does not reach the caller.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds one exchange object as Ctrl-side properties. The only state From and To share is
    /// m_ExchangeObject; the properties are the values To writes back into it.
    /// </summary>
    internal class ExchangeObjectInternal : DataBase<ILogicExchangeObject>, ICtrlExchangeObjectInternal, ICtrlDataBaseInternal<ILogicExchangeObject>
    {

        #region Attributs

        /// <summary>
        /// Logic object last stored by From (as a clone) or created by To. To writes into this same
        /// instance and returns it, so every result of To is the same object until From stores a
        /// new clone; From(null) and Reset do not clear it.
        /// </summary>
        private ILogicExchangeObject    m_ExchangeObject;

        #endregion Attributs

        #region Properties

        public ICtrlBatchItem               BatchItem                       {get; set;}
        public CtrlExchangeObjectType       Type                            { get; set; }
        public int                          PrimaryKey                      { get; set; }
        public TimeCode                     TimeCode                        { get; set; }
        public byte                         VideoFormat                     { get; set; }
        public short                        SpeedN                          { get; set; }
        public ushort                       SpeedD                          { get; set; }
        public bool                         PreloadAndPlay                  { get; set; }
        public bool                         IsATrain                        { get; set; }
        public bool                         DragDropFromPlaylistGrid        { get; set; }
        public UInt32                       Channel_SerialNumber            { get; set; }
        public byte                         Channel_Num                     { get; set; }
        public UInt32                       Channel_RoutageMachineNum       { get; set; }
        public string                       Channel_Name                    { get; set; }
        public byte                         RollGroupID                     { get; set; }
        /// <summary>
        /// PlayListItem_Index, PlayListItem_ClipID, PlaylistColumn and ClientDBColumns are not set
        /// by Reset or copied by From or To, so they keep whatever a caller assigns on this side
        /// only.
        /// </summary>
        public int                          PlayListItem_Index              { get; set; }
        public int                          PlayListItem_ClipID             { get; set; }
        public ICtrlIpdBasedPlaylistElem            PlayListItem_item               { get; set; }
        public ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>       PlaylistElem                    { get; set; }
        public ICtrlIpdBasedPlaylistItem           PlaylistItem                    { get; set; }
        public ICtrlDataTimelineElem        Timeline_item                   { get; set; }
        public ICtrlIDLSMEx                 PlayerLsmID                     { get; set; }
        /// <summary>
        /// Already typed with a Logic interface, so From and To pass this reference across
        /// unchanged instead of wrapping it.
        /// </summary>
        public ILogicKeywordGridElemsDragDrop      KeywordGridElems                { get; set; }
        public ICtrlNestedSetTreeNode<ICtrlDictionaryItem>      KeywordTreeElem                 { get; set; }
        public ICtrlKeyword                Keyword                         { get; set; }
        public bool                         IsCursor                        { get; set; }
        public Object[]                     Params                          { get; set; }
        public string                       Text                            { get; set; }
        public bool                         DragDropAskedFromSoftwarePlayer { get; set; }
        public int                          BinID                           { get; set; }
        public Guid                         ElemGuid                        { get; set; }
        public CIPRemoteConstants.BinType   BinType                         { get; set; }
        public CIPRemoteConstants.EventType LogSheetType                    { get; set; }
        public ICtrlPlaylistColumn          PlaylistColumn                  { get; set; }
        public List<ICtrlColumnSelectionExtend> ClientDBColumns             { get; set; }

        /// <summary>
        /// Productions associated with a dragged Playlist.
        /// </summary>
        public ICtrlDCProduction[]          Productions                     { get; set; }
        public ICtrlMetaDataProfileUFs      MetadataProfileUF               { get; set; }
        public ICtrlMetaDataUFComboFieldValue MetadataUFComboFieldValue     { get; set; }
        public ICtrlDataPlayer              Player                          { get; set; }

        /// <summary>
        /// Indicates if drag and drop is made from last clip created (inside client DB)
        /// </summary>
        public bool                         DragDropFromLastCreatedClip     { get; set; }
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Starts every property from the defaults in Reset, the same state From(null) returns to.
        /// </summary>
        public ExchangeObjectInternal()
        {
            Reset();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Puts the properties back to their defaults. m_ExchangeObject is left as it is, so a To
        /// after a reset still writes into any Logic object stored earlier.
        /// </summary>
        private void Reset()
        {
            try
            {
                    // UndefinedExchange and a PrimaryKey of -1 are the values an object has when
                    // nothing was loaded, including after From(null).
                    this.Type                           = CtrlExchangeObjectType.UndefinedExchange;
                    this.PrimaryKey                     = -1;
                    this.TimeCode                       = new TimeCode();
                    this.VideoFormat                    = 0;     //( ie Mosart format .. value not defined in Logic context)
                    // SpeedN and SpeedD both start at the same constant, SpeedD through a cast to
                    // ushort.
                    this.SpeedN                         = CIPRemoteConstants.SPEED_DENOMI;
                    this.SpeedD                         = (ushort)CIPRemoteConstants.SPEED_DENOMI;
                    this.PreloadAndPlay                 = true;
                    this.IsATrain                       = false;
                    this.DragDropFromPlaylistGrid       = false;

                    this.PlayListItem_item              = null;
                    this.PlaylistElem                   = null;
                    this.PlaylistItem                   = null;
                    this.Timeline_item                  = null;


                    // Channel serial and channel number default to the maximum of their types,
                    // 4294967295 and 255, while the routing machine number and roll group default
                    // to 0.
                    this.Channel_SerialNumber            = UInt32.MaxValue;
                    this.Channel_Num                     = byte.MaxValue;
                    this.Channel_RoutageMachineNum       = 0;
                    this.Channel_Name                    = "";
                    this.RollGroupID                    = 0;

                    this.PlayListItem_item              = null;
                    this.PlaylistElem                   = null;
                    this.Timeline_item                  = null;
                    this.KeywordGridElems               = null;
                    this.KeywordTreeElem                = null;
                    this.Keyword                        = null;
                    
                    this.PlayerLsmID                    = null;
                    this.IsCursor                       = false;
                    this.BatchItem                      = null;
                    this.Player                         = null;
                    // Params starts as an empty array rather than null, while the object-valued
                    // properties above start as null.
                    this.Params                         = new object[0];
                    Text                                = "";
                    DragDropAskedFromSoftwarePlayer     = false;
                    BinID                               = 0;
                    ElemGuid                            = Guid.Empty;
                    // BinType and LogSheetType start at PLAYLIST and VIDEO, so a reset object
                    // already names a bin type and an event type.
                    BinType                             = CIPRemoteConstants.BinType.PLAYLIST;
                    LogSheetType                        = CIPRemoteConstants.EventType.VIDEO;

                    MetadataProfileUF                   = null;
                    MetadataUFComboFieldValue           = null;

                    Productions                         = null;
                    DragDropFromLastCreatedClip         = false;
            }
            catch (Exception exception)
            {
                // The failure is logged with this instance as its source and is not rethrown;
                // properties assigned before the failure keep their new values.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }
        }

        /// <summary>
        /// Loads the properties from a Logic exchange object, or resets them to defaults when the
        /// argument is null. Nested Logic objects are rebuilt as new Ctrl wrappers on each call, so
        /// wrappers handed out after an earlier call are not updated.
        /// </summary>
        public override void From(ILogicExchangeObject _obj)
        {
            try
            {
                if (_obj != null)
                {
                    // Stores the clone rather than _obj and reads every field below from that
                    // clone. To later writes into this stored clone, not into _obj.
                    m_ExchangeObject = (ILogicExchangeObject)_obj.Clone();
                    // The enum has separate Logic and Ctrl types, so it goes through the drag-drop
                    // conversion helper; To uses the same helper in the opposite direction.
                    this.Type                           = CtrlStaticInternal.Instance.DragDropManagementSLEnumConversion.ConvertLogicExchangeObjectType(m_ExchangeObject.Type);
                    this.PrimaryKey                     = m_ExchangeObject.PrimaryKey;
                    this.TimeCode                       = m_ExchangeObject.TimeCode;
                    this.VideoFormat                    = m_ExchangeObject.VideoFormat;
                    this.SpeedN                         = m_ExchangeObject.SpeedN;
                    this.SpeedD                         = m_ExchangeObject.SpeedD;
                    this.PreloadAndPlay                 = m_ExchangeObject.PreloadAndPlay;
                    this.IsATrain                       = m_ExchangeObject.IsATrain;
                    this.DragDropFromPlaylistGrid       = m_ExchangeObject.DragDropFromPlaylistGrid;
                    this.DragDropFromLastCreatedClip    = m_ExchangeObject.DragDropFromLastCreatedClip;

                    this.Channel_SerialNumber           = m_ExchangeObject.Channel_SerialNumber;
                    this.Channel_Num                   = m_ExchangeObject.Channel_Num;
                    this.Channel_RoutageMachineNum       = m_ExchangeObject.Channel_RoutageMachineNum;
                    this.Channel_Name                   = m_ExchangeObject.Channel_Name;
                    this.RollGroupID                    = m_ExchangeObject.RollGroupID;

                    // A null array and an empty array both give null here. For example, a source
                    // array of length 0 leaves Productions null rather than empty; To treats the
                    // Ctrl array the same way.
                    if ((m_ExchangeObject.Productions != null) && (m_ExchangeObject.Productions.Length > 0))
                    {
                        this.Productions = new ICtrlDCProduction[m_ExchangeObject.Productions.Length];
                        for (int i = 0; i < m_ExchangeObject.Productions.Length; i++)
                        {
                            // Each production gets its own factory-made wrapper filled through
                            // From. If the factory's object does not implement
                            // ICtrlDCProductionInternal, the as-cast yields null and the From call
                            // throws, which the catch below logs.
                            ICtrlDCProductionInternal ltmpLogicDCProduction = (CtrlFactory.Instance.CreateICtrlDCProduction("CtrlData") as ICtrlDCProductionInternal);
                            ltmpLogicDCProduction.From(m_ExchangeObject.Productions[i]);
                            this.Productions[i] = ltmpLogicDCProduction;
                        }
                    }
                    else
                    {
                        this.Productions = null;
                    }
                    
                    // Mind the casing: the Logic property is PlayListItem and the Ctrl one is
                    // PlaylistItem, while PlayListItem_item is a separate property.
                    if (m_ExchangeObject.PlayListItem != null)
                    {
                        ICtrlIpdBasedPlaylistItemInternal playlistItem = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylistItem("CtrlData") as ICtrlIpdBasedPlaylistItemInternal;
                        playlistItem.From(m_ExchangeObject.PlayListItem);
                        
                        this.PlaylistItem = playlistItem;
                    }
                    else
                    {
                        this.PlaylistItem = null;
                    }

                    // PlayListItem_item holds a playlist element built with
                    // CreateCtrlIpdBasedPlaylistElem, not a playlist item.
                    if (m_ExchangeObject.PlayListItem_item != null)
                    {
                        ICtrlIpdBasedPlaylistElemInternal playlistElemItem = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylistElem("CtrlData") as ICtrlIpdBasedPlaylistElemInternal;
                        playlistElemItem.From(m_ExchangeObject.PlayListItem_item);
                        this.PlayListItem_item = playlistElemItem;
                    }
                    else
                    {
                        this.PlayListItem_item = null;
                    }

                    // The playlist element is a nested-set tree node, so the generic factory is
                    // given the Ctrl, Ctrl-internal and Logic element types, and the node converts
                    // itself through From.
                    if (m_ExchangeObject.PlaylistElem != null)
                    {
                        ICtrlNestedSetTreeNodeInternal<ICtrlIpdBasedPlaylistElem, ICtrlIpdBasedPlaylistElemInternal, ILogicIpdBasedPlaylistElem> playlistElemNode =
                        CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem, ICtrlIpdBasedPlaylistElemInternal, ILogicIpdBasedPlaylistElem>("exchangeObject", null);
                        playlistElemNode.From(m_ExchangeObject.PlaylistElem);
                        this.PlaylistElem = playlistElemNode;
                    }
                    else
                    {
                        this.PlaylistElem = null;
                    }

                    if (m_ExchangeObject.Timeline_item != null)
                    {
                        // This factory returns the internal interface directly, so no cast is
                        // needed before From.
                        ICtrlDataTimelineElemInternal timelineElem = Controler.CtrlFactoryInternal.Instance.CreateICtrlDataTimelineElemInternal("CtrlData");
                        timelineElem.From(m_ExchangeObject.Timeline_item);
                        this.Timeline_item = timelineElem;
                    }
                    else
                    {
                        this.Timeline_item = null;
                    }

                    if (m_ExchangeObject.BatchItem != null)
                    {
                        // A direct cast, unlike the as-casts elsewhere, so a mismatched factory
                        // result throws InvalidCastException, which is also caught and logged
                        // below.
                        ICtrlBatchItemInternal batchItem = (ICtrlBatchItemInternal)CtrlFactory.Instance.CreateICtrlBatchItem(GetType().Name);

                        batchItem.From(m_ExchangeObject.BatchItem);
                        this.BatchItem = batchItem;
                    }
                    else
                    {
                        this.BatchItem = null;
                    }

                    this.KeywordGridElems = m_ExchangeObject.KeywordGridElems;

                    // Uses the same generic node factory as PlaylistElem, with dictionary-item and
                    // keyword-tree types in place of playlist-element types.
                    if (m_ExchangeObject.KeywordTreeElem != null)
                    {
                        ICtrlNestedSetTreeNodeInternal<ICtrlDictionaryItem, ICtrlDictionaryItemInternal, ILogicKeywordTreeElem> keywordTreeNode = CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode<ICtrlDictionaryItem, ICtrlDictionaryItemInternal, ILogicKeywordTreeElem>("CtrlData", null);
                        keywordTreeNode.From(m_ExchangeObject.KeywordTreeElem);
                        this.KeywordTreeElem = keywordTreeNode;
                    }
                    else
                    {
                        this.KeywordTreeElem = null;
                    }

                    if (m_ExchangeObject.Keyword != null)
                    {
                        ICtrlKeywordInternal keyword = CtrlFactory.Instance.CreateICtrlKeyword("CtrlData") as ICtrlKeywordInternal;
                        keyword.From(m_ExchangeObject.Keyword);
                        this.Keyword = keyword;
                    }
                    else
                    {
                        this.Keyword = null;
                    }
                    
                    this.IsCursor                       = m_ExchangeObject.IsCursor;
                    // Params is assigned by reference, so Params and m_ExchangeObject.Params refer
                    // to one array; changing its elements through either is seen through the
                    // other.
                    this.Params                         = m_ExchangeObject.Params;
                    this.Text                           = m_ExchangeObject.Text;
                    this.DragDropAskedFromSoftwarePlayer = m_ExchangeObject.DragDropAskedFromSoftwarePlayer;
                    this.BinID                          = m_ExchangeObject.BinID;
                    this.ElemGuid                       = m_ExchangeObject.ElemGuid;
                    this.BinType                        = m_ExchangeObject.BinType;
                    this.LogSheetType                   = m_ExchangeObject.LogSheetType;

                    // Metadata profile, combo field value and player follow the same rule as the
                    // nested objects above: null stays null, and anything else becomes a new
                    // factory wrapper filled through From.
                    if (m_ExchangeObject.MetadataProfileUF == null)
                    {
                        this.MetadataProfileUF = null;
                    }
                    else
                    {
                        this.MetadataProfileUF = CtrlFactory.Instance.CreateCtrlMetadataProfileUF(GetType().Name);
                        (this.MetadataProfileUF as ICtrlMetaDataProfileUFsInternal).From(m_ExchangeObject.MetadataProfileUF);
                    }

                    if (m_ExchangeObject.MetadataUFComboFieldValue == null)
                    {
                        this.MetadataUFComboFieldValue = null;
                    }
                    else
                    {
                        this.MetadataUFComboFieldValue = CtrlFactory.Instance.CreateUFComboFieldValue(GetType().Name);
                        (this.MetadataUFComboFieldValue as ICtrlMetaDataUFComboFieldValueInternal).From(m_ExchangeObject.MetadataUFComboFieldValue);
                    }

                    if (m_ExchangeObject.Player == null)
                    {
                        this.Player = null;
                    }
                    else
                    {
                        this.Player = CtrlFactoryInternal.Instance.CreateICtrlDataPlayer(GetType().Name);
                        (this.Player as ICtrlDataPlayerInternal).From(m_ExchangeObject.Player);
                    }
                }
                else
                {
                    // Resets the properties but keeps the previously stored m_ExchangeObject, so a
                    // later To still writes into that earlier clone.
                    Reset();
                }
            }
            catch (Exception exception)
            {

                // If a conversion throws partway, properties set before it hold the new values and
                // later ones keep their old values. The caller gets no exception.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }
        }
        /// <summary>
        /// Writes the properties into the stored Logic object and returns it. Each nested Ctrl
        /// object is converted with its own To, so the Logic side receives objects built from the
        /// wrappers' current state.
        /// </summary>
        public override ILogicExchangeObject To()
        {
            try
            {
                // With no earlier From, the first To creates the Logic object; later calls reuse
                // it.
                if (m_ExchangeObject == null)
                {
                    m_ExchangeObject = Logic.LogicFactory.Instance.CreateILogicExchangeObject("To");
                }

                m_ExchangeObject.Type                       = CtrlStaticInternal.Instance.DragDropManagementSLEnumConversion.ConvertLogicExchangeObjectType(Type);
                m_ExchangeObject.PrimaryKey                 = this.PrimaryKey;
                m_ExchangeObject.TimeCode                   = this.TimeCode;
                m_ExchangeObject.VideoFormat                = this.VideoFormat;
                m_ExchangeObject.SpeedN                     = this.SpeedN;
                m_ExchangeObject.SpeedD                     = this.SpeedD;
                m_ExchangeObject.PreloadAndPlay             = this.PreloadAndPlay;
                m_ExchangeObject.IsATrain                   = this.IsATrain;
                m_ExchangeObject.DragDropFromPlaylistGrid   = this.DragDropFromPlaylistGrid;
                m_ExchangeObject.DragDropFromLastCreatedClip= this.DragDropFromLastCreatedClip;

                m_ExchangeObject.Channel_SerialNumber       = this.Channel_SerialNumber;
                m_ExchangeObject.Channel_Num                = this.Channel_Num;
                m_ExchangeObject.Channel_RoutageMachineNum  = this.Channel_RoutageMachineNum;
                m_ExchangeObject.Channel_Name               = this.Channel_Name;
                m_ExchangeObject.RollGroupID                = this.RollGroupID;
                

               // Mirrors From: a null or empty Productions array becomes null. Each element must
               // implement ICtrlDCProductionInternal, or the call throws and is logged.
               if ((Productions != null) && (Productions.Length > 0))
                {
                    m_ExchangeObject.Productions = new ILogicDCProduction[Productions.Length];
                    for (int i = 0; i < Productions.Length; i++)
                    {
                        m_ExchangeObject.Productions[i] = (Productions[i] as ICtrlDCProductionInternal).To();
                    }
                }
                else
                {
                    m_ExchangeObject.Productions = null;
                }

                // Each nested wrapper is cast to its internal interface to reach To. A
                // caller-assigned object without that interface becomes null through the as-cast,
                // and the resulting exception stops the remaining assignments.
                if (PlayListItem_item != null)
                {
                    m_ExchangeObject.PlayListItem_item = (PlayListItem_item as ICtrlIpdBasedPlaylistElemInternal).To();
                }
                else
                {
                    m_ExchangeObject.PlayListItem_item = null;
                }

                if (PlaylistElem != null)
                {
                    m_ExchangeObject.PlaylistElem = (PlaylistElem as ICtrlNestedSetTreeNodeInternal<ICtrlIpdBasedPlaylistElem, ICtrlIpdBasedPlaylistElemInternal, ILogicIpdBasedPlaylistElem>).To();
                }
                else
                {
                    m_ExchangeObject.PlaylistElem = null;
                }

                // The Ctrl PlaylistItem goes back into the Logic PlayListItem, matching the name
                // switch in From.
                if (PlaylistItem != null)
                {
                    m_ExchangeObject.PlayListItem = (PlaylistItem as ICtrlIpdBasedPlaylistItemInternal).To();
                }
                else
                {
                    m_ExchangeObject.PlayListItem = null;
                }

                if (Timeline_item != null)
                {
                    m_ExchangeObject.Timeline_item = (Timeline_item as ICtrlDataTimelineElemInternal).To();
                }
                else
                {
                    m_ExchangeObject.Timeline_item = null;
                }
                
                // Both branches store KeywordGridElems as it is, so this copies the reference,
                // null included.
                if (KeywordGridElems != null)
                {
                    m_ExchangeObject.KeywordGridElems = KeywordGridElems;
                }
                else
                {
                    m_ExchangeObject.KeywordGridElems = null;
                }

                if (Keyword != null)
                {
                    m_ExchangeObject.Keyword = (Keyword as ICtrlKeywordInternal).To();
                }
                else
                {
                    m_ExchangeObject.Keyword = null;
                }

                if (KeywordTreeElem != null)
                {
                    m_ExchangeObject.KeywordTreeElem = (KeywordTreeElem as ICtrlNestedSetTreeNodeInternal<ICtrlDictionaryItem, ICtrlDictionaryItemInternal, ILogicKeywordTreeElem>).To();
                }
                else
                {
                    m_ExchangeObject.KeywordTreeElem = null;
                }

                // An as-cast here, though From used a direct cast; either way, a wrong type ends
                // in a logged exception.
                if (this.BatchItem != null)
                {
                    m_ExchangeObject.BatchItem = (this.BatchItem as ICtrlBatchItemInternal).To();
                }
                else
                {
                    m_ExchangeObject.BatchItem = null;
                }

                m_ExchangeObject.IsCursor                       = this.IsCursor;
                // The same array is handed back, not a copy.
                m_ExchangeObject.Params                         = this.Params;
                m_ExchangeObject.Text                           = this.Text;
                m_ExchangeObject.DragDropAskedFromSoftwarePlayer = this.DragDropAskedFromSoftwarePlayer;
                m_ExchangeObject.BinID                          = this.BinID;
                m_ExchangeObject.ElemGuid                       = this.ElemGuid;
                m_ExchangeObject.BinType                        = this.BinType;
                m_ExchangeObject.LogSheetType                   = this.LogSheetType;

                if (MetadataProfileUF == null)
                {
                    m_ExchangeObject.MetadataProfileUF = null;
                }
                else
                {
                    m_ExchangeObject.MetadataProfileUF =(MetadataProfileUF as ICtrlMetaDataProfileUFsInternal).To();
                }

                if (MetadataUFComboFieldValue == null)
                {
                    m_ExchangeObject.MetadataUFComboFieldValue = null;
                }
                else
                {
                    m_ExchangeObject.MetadataUFComboFieldValue = (MetadataUFComboFieldValue as ICtrlMetaDataUFComboFieldValueInternal).To();
                }

                if (Player == null)
                {
                    m_ExchangeObject.Player = null;
                }
                else
                {
                    m_ExchangeObject.Player = (Player as ICtrlDataPlayerInternal).To();
                }
            }
            catch (Exception exception)
            {

                // On failure the method still returns m_ExchangeObject. It may be partly written,
                // or null if the factory call above threw before anything was stored.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }

            // The same instance is returned on every call, so a caller holding an earlier result
            // sees it change when To runs again.
            return m_ExchangeObject;
        }
        

        #endregion Methods
    }
}
