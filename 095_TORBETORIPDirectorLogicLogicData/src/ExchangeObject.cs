/*
 * Holds the values passed in one exchange between components: a type, identifiers, channel, speed
 * and timecode values, and optional references to playlist, keyword, timeline, batch, metadata and
 * player objects. The constructor gives most members a fixed default. Clone builds a new instance
 * through LogicFactory, assigning the values and calling Clone on each non-null reference member
 * except PlaylistElem, PlayerLsmID and Params, which stay shared with the original. The class is
 * marked Serializable, but four reference fields are NonSerialized and come back null after binary
 * deserialization.
 */
#region using

using System;
using TORBETOR.IPDirector.Logic.LogicDragDropManagement;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
  [Serializable]
  internal class ExchangeObject : ILogicExchangeObject, ICloneable
  {
    #region Constructor

    /// <summary>
    /// Members not set here, such as Params, Productions and the keyword and metadata references,
    /// keep their default null.
    /// </summary>
    public ExchangeObject()
    {
      Type = default(LogicExchangeObjectType);
      PrimaryKey = -1;
      TimeCode = new TimeCode();
      VideoFormat = 0;
      // SpeedN and SpeedD both start from SPEED_DENOMI; SpeedD needs the explicit ushort cast.
      SpeedN = CIPRemoteConstants.SPEED_DENOMI;
      SpeedD = (ushort)CIPRemoteConstants.SPEED_DENOMI;
      PreloadAndPlay = true;
      IsATrain = false;
      DragDropFromPlaylistGrid = false;
      DragDropFromLastCreatedClip = false;
      // Channel_SerialNumber and Channel_Num start at the largest value of their types,
      // uint.MaxValue and 255.
      Channel_SerialNumber = uint.MaxValue;
      Channel_Num = 255;
      Channel_RoutageMachineNum = 0;
      Channel_Name = "";
      RollGroupID = 0;
      PlayListItem_Index = 0;
      PlayListItem_ClipID = 0;
      PlayListItem_item = null;
      PlaylistElem = null;
      PlayListItem = null;
      Timeline_item = null;
      BatchItem = null;
      // Unlike the other references, PlayerLsmID starts as a new object from LogicFactory, created
      // with the string LogicData:ExchangeObject, rather than null.
      PlayerLsmID = LogicFactory.Instance.CreateILogicIDLSMEx("LogicData:ExchangeObject");
      Player = null;
      IsCursor = false;
      Text = "";
      DragDropAskedFromSoftwarePlayer = false;
      BinID = 0;
      ElemGuid = Guid.Empty;
      BinType = default(CIPRemoteConstants.BinType);
      LogSheetType = CIPRemoteConstants.EventType.Normal;
    }

    #endregion

    #region Properties

    public ILogicBatchItem BatchItem { get; set; }

    public int BinID { get; set; }

    public CIPRemoteConstants.BinType BinType { get; set; }

    public string Channel_Name { get; set; }

    public byte Channel_Num { get; set; }

    public uint Channel_RoutageMachineNum { get; set; }

    public uint Channel_SerialNumber { get; set; }

    public bool DragDropAskedFromSoftwarePlayer { get; set; }

    public bool DragDropFromPlaylistGrid { get; set; }

    public bool DragDropFromLastCreatedClip { get; set; }

    public Guid ElemGuid { get; set; }

    public bool IsATrain { get; set; }

    public bool IsCursor { get; set; }

    public CIPRemoteConstants.EventType LogSheetType { get; set; }

    public object[] Params { get; set; }

    public int PlayListItem_ClipID { get; set; }

    public int PlayListItem_Index { get; set; }

    /// <summary>
    /// This field, the playlist element, the playlist item and PlayerLsmID are left out of
    /// serialization, so a deserialized copy has them null, PlayerLsmID included, since
    /// deserialization does not run the constructor.
    /// </summary>
    [NonSerialized]
    private ILogicIpdBasedPlaylistElem m_PlayListItem_item;
    public ILogicIpdBasedPlaylistElem PlayListItem_item { get { return m_PlayListItem_item; } set { if (m_PlayListItem_item != value) m_PlayListItem_item = value; } }

    [NonSerialized]
    private ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem> m_PlayListElem;
    public ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem> PlaylistElem { get { return m_PlayListElem; } set { if (m_PlayListElem != value) m_PlayListElem = value; } }

    [NonSerialized]
    private ILogicIpdBasedPlaylistItem m_PlayListItem;
    public ILogicIpdBasedPlaylistItem PlayListItem { get { return m_PlayListItem; } set { if (m_PlayListItem != value) m_PlayListItem = value; } }

    public ILogicKeywordGridElemsDragDrop KeywordGridElems { get; set; }

    public ILogicNestedSetTreeNode<ILogicKeywordTreeElem> KeywordTreeElem { get; set; }

    public ILogicKeyword Keyword { get; set; }

    public ILogicDataTimelineElem Timeline_item { get; set; }

    [NonSerialized]
    private ILogicIDLSMEx m_PlayerLsmID;
    public ILogicIDLSMEx PlayerLsmID { get { return m_PlayerLsmID; } set { if (m_PlayerLsmID != value) m_PlayerLsmID = value; } }

    public bool PreloadAndPlay { get; set; }

    public int PrimaryKey { get; set; }

    public byte RollGroupID { get; set; }

    public ushort SpeedD { get; set; }

    public short SpeedN { get; set; }

    public string Text { get; set; }

    public TimeCode TimeCode { get; set; }

    public LogicExchangeObjectType Type { get; set; }

    public byte VideoFormat { get; set; }

    public ILogicDCProduction[] Productions { get; set; }

    #endregion

    public ILogicMetaDataProfileUFs MetadataProfileUF { get; set; }

    public ILogicMetaDataUFComboFieldValue MetadataUFComboFieldValue { get; set; }

    public ILogicDataPlayer Player { get; set; }

    /// <summary>
    /// Used as the log type when Clone catches an exception.
    /// </summary>
    private string m_LogType = "LogicData";

    #region ICloneable Members

    /// <summary>
    /// Returns a new ILogicExchangeObject from LogicFactory filled from this one. Value members are
    /// assigned, and each non-null reference member is copied through its own Clone, so changing
    /// the clone's playlist item or keyword leaves the original's alone.
    /// </summary>
    public object Clone()
    {
      // The clone is created outside the try, so a factory failure reaches the caller, while
      // failures during copying are only logged.
      ILogicExchangeObject clone = LogicFactory.Instance.CreateILogicExchangeObject("LogicData:DragDropProvider");
      try
      {
        clone.Type = Type;
        clone.PrimaryKey = PrimaryKey;
        clone.TimeCode = TimeCode;
        clone.VideoFormat = VideoFormat;
        clone.SpeedN = SpeedN;
        clone.SpeedD = SpeedD;
        clone.PreloadAndPlay = PreloadAndPlay;
        clone.IsATrain = IsATrain;
        clone.DragDropFromPlaylistGrid = DragDropFromPlaylistGrid;
        clone.DragDropFromLastCreatedClip = DragDropFromLastCreatedClip;
        clone.Channel_SerialNumber = Channel_SerialNumber;
        clone.Channel_Num = Channel_Num;
        clone.Channel_RoutageMachineNum = Channel_RoutageMachineNum;
        clone.Channel_Name = Channel_Name;
        clone.RollGroupID = RollGroupID;
        clone.PlayListItem_Index = PlayListItem_Index;
        clone.PlayListItem_ClipID = PlayListItem_ClipID;
        // A null Productions stays null on the clone; otherwise a new array of equal length gets a
        // cloned copy of each element, which must implement ICloneable and
        // ILogicDCProductionInternal.
        if (Productions != null)
        {
          clone.Productions = new ILogicDCProductionInternal[Productions.Length];
          for (int i = 0; i < Productions.Length; i++)
            clone.Productions[i] = (ILogicDCProductionInternal)((ICloneable)Productions[i]).Clone();
        }
        if (PlayListItem_item != null)
          clone.PlayListItem_item = (ILogicIpdBasedPlaylistElem)((ICloneable)PlayListItem_item).Clone();
        // Shared, not cloned: the clone points at the same tree node.
        clone.PlaylistElem = PlaylistElem;
        if (PlayListItem != null)
          clone.PlayListItem = (ILogicIpdBasedPlaylistItem)((ICloneable)PlayListItem).Clone();
        if (KeywordGridElems != null)
          clone.KeywordGridElems = (ILogicKeywordGridElemsDragDrop)((ICloneable)KeywordGridElems).Clone();
        if (KeywordTreeElem != null)
          clone.KeywordTreeElem = (ILogicNestedSetTreeNode<ILogicKeywordTreeElem>)((ICloneable)KeywordTreeElem).Clone();
        if (Keyword != null)
          clone.Keyword = (ILogicKeyword)((ICloneable)Keyword).Clone();
        if (Timeline_item != null)
          clone.Timeline_item = Timeline_item.Clone().ReturnValue;
        if (BatchItem != null)
          clone.BatchItem = (ILogicBatchItem)((ICloneable)BatchItem).Clone();
        // PlayerLsmID and Params are also shared; Params is the same array, so changes to its
        // elements show in both objects.
        clone.PlayerLsmID = PlayerLsmID;
        clone.IsCursor = IsCursor;
        clone.Params = Params;
        clone.Text = Text;
        clone.DragDropAskedFromSoftwarePlayer = DragDropAskedFromSoftwarePlayer;
        clone.BinID = BinID;
        clone.ElemGuid = ElemGuid;
        clone.BinType = BinType;
        clone.LogSheetType = LogSheetType;
        // For these three, a null source explicitly sets null on the clone, overwriting whatever
        // the factory instance held; the earlier if blocks instead leave the factory's value in
        // place.
        clone.MetadataProfileUF = MetadataProfileUF == null ? null : (ILogicMetaDataProfileUFs)((ICloneable)MetadataProfileUF).Clone();
        clone.MetadataUFComboFieldValue = MetadataUFComboFieldValue == null ? null : (ILogicMetaDataUFComboFieldValue)((ICloneable)MetadataUFComboFieldValue).Clone();
        clone.Player = Player == null ? null : (ILogicDataPlayer)((ICloneable)Player).Clone();
      }
      catch (Exception ex)
      {
        // A member that is not ICloneable throws a cast exception; the clone is still returned,
        // holding only the members copied before the failure.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return clone;
    }

    #endregion
  }
}
