using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using System.Collections.Generic;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 internal partial class DataTimelineConvertPlaylist:DataBase<ILogicDataTimelineConvertPlaylist>, ICtrlDataTimelineConvertPlaylistInternal, ICtrlDataTimelineConvertPlaylist, ICtrlDataBaseInternal<ILogicDataTimelineConvertPlaylist>
 { 
 //Property
 /// <summary> SelectedStorage Property.
 /// <para>SelectedStorage.</para>
 /// </summary>
 private uint m_SelectedStorage;
 public uint SelectedStorage
 {
  get
  {
   return m_SelectedStorage;
  }
  set
  {
   m_SelectedStorage = value;
  }
 }//End of Property SelectedStorage

 /// <summary> AudioType Property.
 /// <para>AudioType.</para>
 /// </summary>
 private byte m_AudioType;
 public byte AudioType
 {
  get
  {
   return m_AudioType;
  }
  set
  {
   m_AudioType = value;
  }
 }//End of Property AudioType

 /// <summary> AudioConfiguration Property.
 /// <para>AudioConfiguration.</para>
 /// </summary>
 private CIPRemoteConstants.AudioConfiguration m_audioConfiguration;
 public CIPRemoteConstants.AudioConfiguration AudioConfiguration
 {
  get
  {
   return m_audioConfiguration;
  }
  set
  {
   m_audioConfiguration = value;
  }
 }//End of Property AudioConfiguration

 /// <summary> TimelineName Property.
 /// <para>TimelineName.</para>
 /// </summary>
 private string m_TimelineName;
 public string TimelineName
 {
  get
  {
   return m_TimelineName;
  }
  set
  {
   m_TimelineName = value;
  }
 }//End of Property TimelineName

 /// <summary> VarID Property.
 /// <para>VarID.</para>
 /// </summary>
 private string m_VarID;
 public string VarID
 {
  get
  {
   return m_VarID;
  }
  set
  {
   m_VarID = value;
  }
 }//End of Property VarID

 /// <summary> LsmID Property.
 /// <para>LsmID.</para>
 /// </summary>
 private byte m_LsmID;
 public byte LsmID
 {
  get
  {
   return m_LsmID;
  }
  set
  {
   m_LsmID = value;
  }
 }//End of Property LsmID

 /// <summary> KeepOriginal Property.
 /// <para>KeepOriginal.</para>
 /// </summary>
 private bool m_keepOriginal;
 public bool KeepOriginal
 {
  get
  {
   return m_keepOriginal;
  }
  set
  {
   m_keepOriginal = value;
  }
 }//End of Property KeepOriginal

 /// <summary> SelectedBins Property.
 /// <para>SelectedBins.</para>
 /// </summary>
 private List<int> m_selectedBins;
 public List<int> SelectedBins
 {
  get
  {
   return m_selectedBins;
  }
  set
  {
   m_selectedBins = value;
  }
 }//End of Property SelectedBins

 /// <summary> TcTrack Property.
 /// <para>TcTrack.</para>
 /// </summary>
 private TimeCode m_TcTrack;
 public TimeCode TcTrack
 {
  get
  {
   return m_TcTrack;
  }
  set
  {
   m_TcTrack = value;
  }
 }//End of Property TcTrack

 // Methods
 // From
 public override void From(ILogicDataTimelineConvertPlaylist _obj)
 {
  try
  {
   m_audioConfiguration =     (CIPRemoteConstants.AudioConfiguration)Enum.Parse(typeof(CIPRemoteConstants.AudioConfiguration), _obj.AudioConfiguration.ToString().Replace("CONFIG_", "CFG_").Replace("REC_", "_REC_"));
   m_AudioType =   _obj.AudioType;
   m_keepOriginal =   _obj.KeepOriginal;
   m_LsmID =   _obj.LsmID;
   // The bin list is shared by reference with the logic object in both directions, not copied.
   m_selectedBins =   _obj.SelectedBins;
   // SelectedStorage and SerialNumber must be non-null here. Otherwise the catch logs the error
   // and the fields after this line keep their old values.
   m_SelectedStorage =   _obj.SelectedStorage.SerialNumber.Value;
   m_TcTrack =    _obj.TcTrack;
   m_TimelineName =   _obj.TimelineName;
   m_VarID =   _obj.VarID; 
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // To
 public override ILogicDataTimelineConvertPlaylist To()
 {
  ILogicDataTimelineConvertPlaylist retval = LogicFactory.Instance.CreateILogicDataTimelineConvertPlaylist("To");
  try
  {
   // The value is mapped by member name (CFG_8_REC_2_TRACK_4_MONO to CONFIG_8REC_2_TRACK_4_MONO). A name
   // missing from the target throws, and the rest of retval is then left unset.
   retval.AudioConfiguration =     (LogicAudioConfiguration)Enum.Parse(typeof(LogicAudioConfiguration), m_audioConfiguration.ToString().Replace("CFG_", "CONFIG_").Replace("_REC_", "REC_"));
   retval.AudioType =   m_AudioType;
   retval.KeepOriginal =   m_keepOriginal;
   retval.LsmID =   m_LsmID;
   retval.SelectedBins =   m_selectedBins;
   // A new storage object carrying only the serial number is built. Any other storage details read
   // in From are not carried back.
   retval.SelectedStorage = LogicFactory.Instance.CreateILogicDataTimelineStorage(m_LogType);
   retval.SelectedStorage.SerialNumber.Value = m_SelectedStorage;
   retval.TcTrack =  m_TcTrack;
   retval.TimelineName =   m_TimelineName;
   retval.VarID =   m_VarID;
  }
  catch(Exception e)
  {
   InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
  }
  return retval;
 }
 
 
 
 // End Of Methods
 }// End Of Class DataTimelineConvertPlaylist

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
