/*
 * Wraps a logic shortcut command, a key and a command, for the controller layer. From reads the
 * logic object and keeps it as the source; To writes the values back into that source, or into one
 * created on first use; SetInternal copies from another controller object. Equality and the hash
 * code follow the source logic object.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using ShortcutCommand = TORBETOR.IPDirector.Controler.CtrlUserManager.ShortcutCommand;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 internal class UserShortcutCommand:DataBase<ICtrlUserShortcutCommandInternal, ILogicUserShortcutCommand>,ICtrlUserShortcutCommandPrivate, ICtrlUserShortcutCommandInternal, ICtrlUserShortcutCommand, ICtrlDataBaseInternal<ICtrlUserShortcutCommandInternal, ILogicUserShortcutCommand>, ICtrlDataBaseInternal<ILogicUserShortcutCommand>, IEquatable<ILogicUserShortcutCommand>
 { 
 //Property
  /// <summary> SourceUserShortcutCommand Property.
  /// <para>SourceUserShortcutCommand.</para>
  /// </summary>
  public ILogicUserShortcutCommand SourceUserShortcutCommand
  {
      get; private set;
  }//End of Property SourceUserShortcutCommand
 
  /// <summary> Key Property.
 /// <para>Key.</para>
 /// </summary>
 private int m_Key;
 public int Key
 {
  get
  {
   return m_Key;
  }
  set
  {
   // Change events fire only when the value differs, so setting the same key twice raises one
   // event.
   if(m_Key != value)
   { 
    m_Key = value;
    OnPropertyChanged("Key");
   }
  }
 }//End of Property Key

 /// <summary> Command Property.
 /// <para>Command.</para>
 /// </summary>
 private ShortcutCommand m_Command;
 public ShortcutCommand Command
 {
  get
  {
   return m_Command;
  }
  set
  {
   if(m_Command != value)
   { 
    // Like Key, a change of Command raises a property-changed event.
    m_Command = value;
    OnPropertyChanged("Command");
   }
  }
 }//End of Property Command

 /// <summary> Readonly Property.
 /// <para>Readonly.</para>
 /// </summary>
 private bool m_Readonly;
 /// <summary>
 /// SetInternal, From and To neither read nor write Readonly.
 /// </summary>
 public bool Readonly
 {
  get
  {
   return m_Readonly;
  }
  set
  {
   m_Readonly = value;
  }
 }//End of Property Readonly

 /// <summary> Updated Property.
 /// <para>Updated.</para>
 /// </summary>
 private bool m_Updated;
 public bool Updated
 {
  get
  {
   return m_Updated;
  }
  set
  {
   m_Updated = value;
  }
 }//End of Property Updated


 // Constructors
 public UserShortcutCommand():base()
 {
  m_Readonly=false;
  m_Updated=false;
 }

 // Methods
 protected string m_LogType="CtrlData";
 // SetInternal
 public override void SetInternal(ICtrlUserShortcutCommandInternal _obj)
 {
  try
  {
   // Going through the setters, Key and Command raise change events when they differ; the source
   // logic object is not copied.
   Key=_obj.Key;
   Command=_obj.Command;
   Updated=_obj.Updated;
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // From
 public override void From(ILogicUserShortcutCommand _obj)
 {
  try
  {
   // Keeping _obj as the source means a later To writes back into this very object and Equals
   // compares against it.
   Key=_obj.Key;
   Updated=_obj.Updated;
   Command = CtrlStaticInternal.Instance.ShortcutCommandEnumConversionInternalStatic.ConvertLogicShortcutCommand(_obj.Command);
   SourceUserShortcutCommand=_obj;
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // To
 public override ILogicUserShortcutCommand To()
 {
  try
  {
   // The logic object is created once and reused by later calls.
   if(SourceUserShortcutCommand == null)
   {
    SourceUserShortcutCommand=LogicFactory.Instance.CreateILogicUserShortcutCommand(m_LogType);
   }
   SourceUserShortcutCommand.Key=Key;
   SourceUserShortcutCommand.Updated=Updated;
   SourceUserShortcutCommand.Command = CtrlStaticInternal.Instance.ShortcutCommandEnumConversionInternalStatic.ConvertCtrlShortcutCommand(Command);
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
  return SourceUserShortcutCommand;
 }
 
 
 #region IEquatable<ILogicUserShortcutCommand> Members

 public bool Equals(ILogicUserShortcutCommand other)
 {
  // Without a source the result is false, whatever is passed.
  return SourceUserShortcutCommand != null ? SourceUserShortcutCommand.Equals(other) : false;
 }

 public override bool Equals(object obj)
 {
  // Another controller command is compared through its source, so two wrappers over the same logic
  // object are equal, while a wrapper with no source equals no controller command.
  ICtrlUserShortcutCommandPrivate SourceUserShortcutCommandTmp = obj as ICtrlUserShortcutCommandPrivate;
  if (SourceUserShortcutCommandTmp != null)
   return Equals(SourceUserShortcutCommandTmp.SourceUserShortcutCommand);

  return base.Equals(obj);
 }

 public override int GetHashCode()
 {
  // The hash follows the source, so it changes when From or the first To sets one, which moves the
  // object's place in a hashed set.
  return SourceUserShortcutCommand == null ? base.GetHashCode() : SourceUserShortcutCommand.GetHashCode();
 }

 #endregion

// End Of Methods
 }// End Of Class UserShortcutCommand

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
