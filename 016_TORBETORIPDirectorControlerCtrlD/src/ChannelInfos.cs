/*
 * Keeps a controller-side copy of a logic-layer channel description that raises change
 * notifications, and converts it both ways. From stores what Clone returns for the source as
 * m_ChannelInfos. It then copies each field through its property setter, so only fields whose
 * value really changes raise PropertyChanged. To writes the properties back onto that stored
 * object, or onto a new one from LogicFactory if From never ran, and returns it. The nested clip
 * goes through its own From/To pair, and equality is handed to the stored logic object.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicPlayer;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  /// <summary>
  /// The log type that To and its error handling use is the inherited m_LogType; this class
  /// declares none of its own.
  /// </summary>
  internal class ChannelInfos : DataBase<ILogicChannelInfos>, ICtrlChannelInfosInternal, IEquatable<ILogicChannelInfos>
  {
    #region Private
    /// <summary>
    /// The logic object from the last From, or the one To created. To mutates and returns this same
    /// instance on each call rather than building a new one. Equals dereferences it, so From or To
    /// has to run before Equals.
    /// </summary>
    private ILogicChannelInfos m_ChannelInfos;
    private bool m_CanIControl;
    private int m_ChannelIndex;
    private int m_ChannelMask;
    private string m_ChannelName;
    private int m_ChannelNum;
    private ICtrlClipInfoForGC m_ClipForGC;
    private string m_DefaultName;
    private int m_FillKeyID;
    private byte m_FillKeyPos;
    private byte m_FillKeyType;
    private UInt32 m_LsmSerialNumber;
    private CIPRemoteConstants.Mode m_Mode;
    private int m_MSListID;
    private byte m_MSListPos;
    private byte m_MSListType;
    private byte m_MSUnsync;
    private int m_NumUser;
    private CIPRemoteConstants.PgmPrvType m_PgmPrvType;
    private bool m_IsMixOnOneChannel;
    private string m_PlayerLiveTrainCamera;
    private UInt32 m_PlayerLiveTrainLsmSN;
    private bool m_PrvWithPgmCLCued;
    private UInt32 m_RoutageMachineNum;
    private CIPRemoteConstants.LsmChannelType m_Type;
    private bool m_IsSelected;
    #endregion
    #region Properties
    /// <summary>
    /// Every property in this region uses the same pattern: the setter compares with the stored
    /// value and calls OnPropertyChanged with the property's name only on a real change.
    /// Reassigning an equal value, as From does on each refresh, therefore raises nothing.
    /// </summary>
    public bool CanIControl
    {
      get { return m_CanIControl; }
      set { if (m_CanIControl != value) { m_CanIControl = value; OnPropertyChanged("CanIControl"); } }
    }

    public int ChannelIndex
    {
      get { return m_ChannelIndex; }
      set { if (m_ChannelIndex != value) { m_ChannelIndex = value; OnPropertyChanged("ChannelIndex"); } }
    }

    public int ChannelMask
    {
      get { return m_ChannelMask; }
      set { if (m_ChannelMask != value) { m_ChannelMask = value; OnPropertyChanged("ChannelMask"); } }
    }

    public string ChannelName
    {
      get { return m_ChannelName; }
      // For strings != compares contents, so an equal but distinct string instance raises no
      // notification.
      set { if (m_ChannelName != value) { m_ChannelName = value; OnPropertyChanged("ChannelName"); } }
    }

    public int ChannelNum
    {
      get { return m_ChannelNum; }
      set { if (m_ChannelNum != value) { m_ChannelNum = value; OnPropertyChanged("ChannelNum"); } }
    }

    public ICtrlClipInfoForGC ClipForGC
    {
      get { return m_ClipForGC; }
      // This comparison is by reference. When From refreshes the existing clip object in place, no
      // ClipForGC notification is raised; only replacing or clearing the object raises one.
      set { if (m_ClipForGC != value) { m_ClipForGC = value; OnPropertyChanged("ClipForGC"); } }
    }

    public string DefaultName
    {
      get { return m_DefaultName; }
      set { if (m_DefaultName != value) { m_DefaultName = value; OnPropertyChanged("DefaultName"); } }
    }

    public int FillKeyID
    {
      get { return m_FillKeyID; }
      set { if (m_FillKeyID != value) { m_FillKeyID = value; OnPropertyChanged("FillKeyID"); } }
    }

    public byte FillKeyPos
    {
      get { return m_FillKeyPos; }
      set { if (m_FillKeyPos != value) { m_FillKeyPos = value; OnPropertyChanged("FillKeyPos"); } }
    }

    public byte FillKeyType
    {
      get { return m_FillKeyType; }
      set { if (m_FillKeyType != value) { m_FillKeyType = value; OnPropertyChanged("FillKeyType"); } }
    }

    public UInt32 LsmSerialNumber
    {
      get { return m_LsmSerialNumber; }
      set { if (m_LsmSerialNumber != value) { m_LsmSerialNumber = value; OnPropertyChanged("LsmSerialNumber"); } }
    }

    public CIPRemoteConstants.Mode Mode
    {
      get { return m_Mode; }
      set { if (m_Mode != value) { m_Mode = value; OnPropertyChanged("Mode"); } }
    }

    public int MSListID
    {
      get { return m_MSListID; }
      set { if (m_MSListID != value) { m_MSListID = value; OnPropertyChanged("MSListID"); } }
    }

    public byte MSListPos
    {
      get { return m_MSListPos; }
      set { if (m_MSListPos != value) { m_MSListPos = value; OnPropertyChanged("MSListPos"); } }
    }

    public byte MSListType
    {
      get { return m_MSListType; }
      set { if (m_MSListType != value) { m_MSListType = value; OnPropertyChanged("MSListType"); } }
    }

    public byte MSUnsync
    {
      get { return m_MSUnsync; }
      set { if (m_MSUnsync != value) { m_MSUnsync = value; OnPropertyChanged("MSUnsync"); } }
    }

    public int NumUser
    {
      get { return m_NumUser; }
      set { if (m_NumUser != value) { m_NumUser = value; OnPropertyChanged("NumUser"); } }
    }

    public CIPRemoteConstants.PgmPrvType PgmPrvType
    {
      get { return m_PgmPrvType; }
      set { if (m_PgmPrvType != value) { m_PgmPrvType = value; OnPropertyChanged("PgmPrvType"); } }
    }

    public bool IsMixOnOneChannel
    {
      get { return m_IsMixOnOneChannel; }
      set { if (m_IsMixOnOneChannel != value) { m_IsMixOnOneChannel = value; OnPropertyChanged("IsMixOnOneChannel"); } }
    }

    public string PlayerLiveTrainCamera
    {
      get { return m_PlayerLiveTrainCamera; }
      set { if (m_PlayerLiveTrainCamera != value) { m_PlayerLiveTrainCamera = value; OnPropertyChanged("PlayerLiveTrainCamera"); } }
    }

    public UInt32 PlayerLiveTrainLsmSN
    {
      get { return m_PlayerLiveTrainLsmSN; }
      set { if (m_PlayerLiveTrainLsmSN != value) { m_PlayerLiveTrainLsmSN = value; OnPropertyChanged("PlayerLiveTrainLsmSN"); } }
    }

    public bool PrvWithPgmCLCued
    {
      get { return m_PrvWithPgmCLCued; }
      set { if (m_PrvWithPgmCLCued != value) { m_PrvWithPgmCLCued = value; OnPropertyChanged("PrvWithPgmCLCued"); } }
    }

    public UInt32 RoutageMachineNum
    {
      get { return m_RoutageMachineNum; }
      set { if (m_RoutageMachineNum != value) { m_RoutageMachineNum = value; OnPropertyChanged("RoutageMachineNum"); } }
    }

    public CIPRemoteConstants.LsmChannelType Type
    {
      get { return m_Type; }
      set { if (m_Type != value) { m_Type = value; OnPropertyChanged("Type"); } }
    }

    public bool IsSelected
    {
      get { return m_IsSelected; }
      set { if (m_IsSelected != value) { m_IsSelected = value; OnPropertyChanged("IsSelected"); } }
    }

    #endregion
    #region Methods
    public override void From(ILogicChannelInfos _obj)
    {
      // The clone is stored rather than _obj itself, so later writes made by To go into the stored
      // object and not into the instance the caller passed.
      m_ChannelInfos = (ILogicChannelInfos)_obj.Clone();
      CanIControl = _obj.CanIControl;
      ChannelIndex = _obj.ChannelIndex;
      ChannelMask = _obj.ChannelMask;
      ChannelName = _obj.ChannelName;
      ChannelNum = _obj.ChannelNum;
      // A null source clip clears ClipForGC. Otherwise an existing clip object is reused and
      // refreshed in place, and CtrlFactory creates one only the first time a non-null clip
      // arrives. Anything bound to ClipForGC keeps the same instance across refreshes.
      if (_obj.ClipForGC != null)
      {
        if (ClipForGC == null)
          ClipForGC = CtrlFactory.Instance.CreatePlayerICtrlClipInfoForGC("ChannelInfos - From");
        ((ICtrlClipInfoForGCInternal)ClipForGC).From(_obj.ClipForGC);
      }
      else
      {
        ClipForGC = null;
      }

      DefaultName = _obj.DefaultName;
      FillKeyID = _obj.FillKeyID;
      FillKeyPos = _obj.FillKeyPos;
      FillKeyType = _obj.FillKeyType;
      LsmSerialNumber = _obj.LsmSerialNumber;
      Mode = _obj.Mode;
      MSListID = _obj.MSListID;
      MSListPos = _obj.MSListPos;
      MSListType = _obj.MSListType;
      MSUnsync = _obj.MSUnsync;
      NumUser = _obj.NumUser;
      PgmPrvType = _obj.PgmPrvType;
      IsMixOnOneChannel = _obj.IsMixOnOneChannel;
      PlayerLiveTrainCamera = _obj.PlayerLiveTrainCamera;
      PlayerLiveTrainLsmSN = _obj.PlayerLiveTrainLsmSN;
      PrvWithPgmCLCued = _obj.PrvWithPgmCLCued;
      RoutageMachineNum = _obj.RoutageMachineNum;
      Mode = _obj.Mode;
      Type = _obj.Type;
    }

    /// <summary>
    /// Any exception is logged and swallowed. The caller then gets the object with only the fields
    /// written before the failure, or null if creating the logic object failed.
    /// </summary>
    public override ILogicChannelInfos To()
    {
      try
      {
        if (m_ChannelInfos == null)
          m_ChannelInfos = LogicFactory.Instance.CreateILogicChannelInfos(m_LogType);
        m_ChannelInfos.CanIControl = CanIControl;
        m_ChannelInfos.ChannelName = ChannelName;
        m_ChannelInfos.ChannelNum = ChannelNum;
        // The nested clip is converted through its own To. A null ClipForGC writes null, so
        // clearing the clip here also clears it on the logic side.
        if (ClipForGC == null)
          m_ChannelInfos.ClipForGC = null;
        else
          m_ChannelInfos.ClipForGC = (ClipForGC as ICtrlClipInfoForGCInternal).To();
        m_ChannelInfos.DefaultName = DefaultName;
        m_ChannelInfos.FillKeyID = FillKeyID;
        m_ChannelInfos.FillKeyPos = FillKeyPos;
        m_ChannelInfos.FillKeyType = FillKeyType;
        m_ChannelInfos.LsmSerialNumber = LsmSerialNumber;
        m_ChannelInfos.Mode = Mode;
        m_ChannelInfos.MSListID = MSListID;
        m_ChannelInfos.MSListPos = MSListPos;
        m_ChannelInfos.MSListType = MSListType;
        m_ChannelInfos.MSUnsync = MSUnsync;
        m_ChannelInfos.NumUser = NumUser;
        m_ChannelInfos.PgmPrvType = PgmPrvType;
        m_ChannelInfos.PlayerLiveTrainCamera = PlayerLiveTrainCamera;
        m_ChannelInfos.PlayerLiveTrainLsmSN = PlayerLiveTrainLsmSN;
        m_ChannelInfos.PrvWithPgmCLCued = PrvWithPgmCLCued;
        m_ChannelInfos.RoutageMachineNum = RoutageMachineNum;
        m_ChannelInfos.Mode = Mode;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return m_ChannelInfos;
    }

    /// <summary>
    /// The cast to object selects the Equals(object) overload of the stored logic object, so that
    /// object's own equality rule decides the result.
    /// </summary>
    public bool Equals(ILogicChannelInfos other)
    {
      return m_ChannelInfos.Equals((object)other);
    }
    #endregion
  }
}
