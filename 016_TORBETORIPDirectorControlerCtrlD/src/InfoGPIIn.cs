using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 /// <summary>
 /// Controller-side editable copy of one trigger-input setting. From keeps the logic object it came
 /// from, and To writes back into that same object.
 /// </summary>
 internal class InfoGPIIn:DataBase<ICtrlInfoGPIInInternal,ILogicInfoGPIIn>,ICtrlInfoGPIInPrivate, ICtrlInfoGPIInInternal, ICtrlInfoGPIIn, ICtrlDataBaseInternal<ICtrlInfoGPIInInternal, ILogicInfoGPIIn>, ICtrlDataBaseInternal<ILogicInfoGPIIn>
 { 
 //Property
 /// <summary> SourceInfoGPIIn Property.
 /// <para>SourceInfoGPIIn.</para>
 /// </summary>
 public ILogicInfoGPIIn SourceInfoGPIIn
 { 
  get;private set;
 }//End of Property SourceInfoGPIIn




 /// <summary> Enabled Property.
 /// <para>Enabled.</para>
 /// </summary>
 private bool m_Enabled;
 public bool Enabled
 {
  get
  {
   return m_Enabled;
  }
  set
  {
   if(m_Enabled != value)
   { 
    m_Enabled = value;
    OnPropertyChanged("Enabled");
   }
  }
 }//End of Property Enabled

 /// <summary> Index Property.
 /// <para>Index.</para>
 /// </summary>
 private int m_Index;
 public int Index
 {
  get
  {
   return m_Index;
  }
  set
  {
   if(m_Index != value)
   { 
    m_Index = value;
    OnPropertyChanged("Index");
   }
  }
 }//End of Property Index

 /// <summary> Delay Property.
 /// <para>Delay.</para>
 /// </summary>
 private short m_Delay;
 public short Delay
 {
  get
  {
   return m_Delay;
  }
  set
  {
   if(m_Delay != value)
   { 
    m_Delay = value;
    OnPropertyChanged("Delay");
   }
  }
 }//End of Property Delay

 /// <summary> Action Property.
 /// <para>Action.</para>
 /// </summary>
 private CtrlGPIAction  m_Action;
 public CtrlGPIAction  Action
 {
  get
  {
   return m_Action;
  }
  set
  {
   if(m_Action != value)
   { 
    m_Action = value;
    OnPropertyChanged("Action");
     // Changing the action may rewrite the trigger, so the filter runs after the Action
     // notification.
     FilterTrigger() ;
   }
  }
 }//End of Property Action

 /// <summary> Trigger Property.
 /// <para>Trigger.</para>
 /// </summary>
 private CtrlGPITrigger  m_Trigger;
 public CtrlGPITrigger  Trigger
 {
  get
  {
   return m_Trigger;
  }
  set
  {
   if(m_Trigger != value)
   { 
    m_Trigger = value;
    OnPropertyChanged("Trigger");
   }
  }
 }//End of Property Trigger

 /// <summary> Channel Property.
 /// <para>Channel.</para>
 /// </summary>
 private int m_Channel;
 public int Channel
 {
  get
  {
   return m_Channel;
  }
  set
  {
   if(m_Channel != value)
   { 
    m_Channel = value;
    OnPropertyChanged("Channel");
OnPropertyChanged("ChannelIndex");
   }
  }
 }//End of Property Channel

 /// <summary> ChannelNumber Property.
 /// <para>ChannelNumber.</para>
 /// </summary>
 private int m_ChannelNumber;
 public int ChannelNumber
 {
  get
  {
   return m_ChannelNumber;
  }
  set
  {
   if(m_ChannelNumber != value)
   { 
    m_ChannelNumber = value;
    OnPropertyChanged("ChannelNumber");
// ChannelIndex is derived from both Channel and ChannelNumber, so bound views must refresh it when
// either one changes.
OnPropertyChanged("ChannelIndex");
   }
  }
 }//End of Property ChannelNumber

 /// <summary> ChannelIndex Property.
 /// <para>ChannelIndex.</para>
 /// </summary>
 public int ChannelIndex
 {
  get
  {
   int retval=0;
   // 255 marks "no channel". A stored channel whose one-based index would reach ChannelNumber also
   // reads as 0. For example, with ChannelNumber 4, channels 0..2 give 1..3 and channel 3 gives 0.
   if(m_Channel != 255&& m_Channel + 1 < m_ChannelNumber)
   {
    retval=m_Channel + 1;
   }
   return retval;
  }
  set
  {
   if(value != ChannelIndex)
   {
    // Zero or a negative value stores the 255 sentinel. Any other value is stored zero-based, so 3
    // becomes channel 2. ChannelNumber is not checked here.
    if(value <= 0) 
    {
     m_Channel=255;
    }
    else 
    {
     m_Channel=value - 1 ;
    }
    OnPropertyChanged("Channel");
OnPropertyChanged("ChannelIndex");
   }
  }
 }//End of Property ChannelIndex

 /// <summary> TriggerExcepts Property.
 /// <para>TriggerExcepts.</para>
 /// </summary>
 private string m_TriggerExcepts;
 public string TriggerExcepts
 {
  get
  {
   return m_TriggerExcepts;
  }
  set
  {
   if(m_TriggerExcepts != value)
   { 
    m_TriggerExcepts = value;
    OnPropertyChanged("TriggerExcepts");
   }
  }
 }//End of Property TriggerExcepts


 // Constructors
 public InfoGPIIn():base()
 {

 }
 public InfoGPIIn(ILogicInfoGPIIn _other):base()
 {
  From(_other);
 }

 // Methods
 protected string m_LogType="CtrlData";
 /// <summary>
 /// For COMMAND actions, plain falling and plain rising edges are excluded through TriggerExcepts.
 /// A trigger already set to either one is forced to RISING_AND_FALLING. The field is written
 /// directly, so the explicit Trigger notification below is what announces the change.
 /// </summary>
 void FilterTrigger()
 {
  if (m_Action == CtrlGPIAction.COMMAND)
  {
   TriggerExcepts = CtrlGPITrigger.FALLING.ToString()+";"+ CtrlGPITrigger.RISING.ToString();
   if (m_Trigger == CtrlGPITrigger.FALLING ||m_Trigger == CtrlGPITrigger.RISING)
   {
    m_Trigger = CtrlGPITrigger.RISING_AND_FALLING;   
   }
  }
  else
  {
   TriggerExcepts = "";
  }
  OnPropertyChanged("Trigger");
 }
 // From
 public override void From(ILogicInfoGPIIn _obj)
 {
  try
  {
  // Fields are written directly, so From raises no property-changed events. ChannelNumber and
  // TriggerExcepts are not loaded here.
  m_Enabled=_obj.Enabled;
  m_Delay=_obj.Delay;
  m_Action=CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPIAction(_obj.Action);
  m_Trigger=CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPITrigger(_obj.Trigger);
  m_Channel=_obj.Channel;
  SourceInfoGPIIn=_obj;
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // To
 public override ILogicInfoGPIIn To()
 {
  try
  {
   // Without a source object, a new logic object is created and kept, so later calls to To update
   // that same instance.
   if(SourceInfoGPIIn == null)
   {
    SourceInfoGPIIn=LogicFactory.Instance.CreateILogicInfoGPIIn("CtrlData");
   }
  SourceInfoGPIIn.Enabled=m_Enabled;
  SourceInfoGPIIn.Delay=m_Delay;
  SourceInfoGPIIn.Action=CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPIAction(m_Action);
  SourceInfoGPIIn.Trigger=CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPITrigger(m_Trigger);
  SourceInfoGPIIn.Channel=m_Channel;
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
  return SourceInfoGPIIn;
 }
 
 
 
 // End Of Methods
 }// End Of Class InfoGPIIn

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
