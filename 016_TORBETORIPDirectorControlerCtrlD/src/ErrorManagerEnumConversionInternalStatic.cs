/*
 * Maps the logic layer's user message type onto the controller's own enum with a switch, one
 * member per case, and logs any error under "CtrlData" instead of throwing it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 internal class ErrorManagerEnumConversionInternalStatic:ICtrlErrorManagerEnumConversionInternalStatic
 { 
 //Property
 protected string m_LogType="CtrlData";

 // Constructors
 public ErrorManagerEnumConversionInternalStatic()
 {
 }

 // Methods
 // ConvertLogicLogicUserMessageType
 public CtrlUserMessageType ConvertLogicLogicUserMessageType(LogicUserMessageType _enum)
 {
  // INFO is the starting value and stays the result for any value the switch does not list, such
  // as an out-of-range integer cast to the enum.
  CtrlUserMessageType retval=CtrlUserMessageType.INFO;
  try{
  switch(_enum)
  {
  case LogicUserMessageType.INFO:
  retval=CtrlUserMessageType.INFO;
  break;
  case LogicUserMessageType.ERROR:
  retval=CtrlUserMessageType.ERROR;
  break;
  case LogicUserMessageType.WARNING:
  retval=CtrlUserMessageType.WARNING;
  break;
  default:
  break;
  }
  }
  catch(Exception e){InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
  return retval;
 }

 // End Of Methods
 }// End Of Class ErrorManagerEnumConversionInternalStatic

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
