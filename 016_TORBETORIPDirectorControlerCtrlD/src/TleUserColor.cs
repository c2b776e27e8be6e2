/*
 * Holds a back and a fore color and converts them to and from the logic layer's color object,
 * logging any error under "CtrlData".
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using System.Drawing;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 internal class TleUserColor: ICtrlTleUserColorInternal, ICtrlTleUserColor, ICtrlDataBaseInternal<ILogicTleUserColor>
 { 
 //Property
 /// <summary> BackColor Property.
 /// <para>BackColor.</para>
 /// </summary>
 private Color m_BackColor;
 public Color BackColor
 {
  get
  {
   return m_BackColor;
  }
  set
  {
   m_BackColor = value;
  }
 }//End of Property BackColor

 /// <summary> ForeColor Property.
 /// <para>ForeColor.</para>
 /// </summary>
 private Color m_ForeColor;
 public Color ForeColor
 {
  get
  {
   return m_ForeColor;
  }
  set
  {
   m_ForeColor = value;
  }
 }//End of Property ForeColor

 // Constructors
 protected string m_LogType="CtrlData";
 public TleUserColor(Color _back,Color _fore): base()
 {
  m_BackColor=_back;
  m_ForeColor=_fore;
 }
 /// <summary>
 /// Without arguments the colors default to Silver behind DimGray.
 /// </summary>
 public TleUserColor() : base()
 {
  m_BackColor=Color.Silver;
  m_ForeColor=Color.DimGray;
 }
 // Methods
  
 // End Of Methods
 

 private ILogicTleUserColor m_ILogicTleUserColor;
 #region IDisposable Members

 /// <summary>
 /// Dispose is empty, so calling it changes nothing in the object.
 /// </summary>
 public void Dispose()
 {
 }

 #endregion
 
 
 
 
 #region ICtrlTleUserColorInternal Members

 public void From(ILogicTleUserColor _ILogicTleUserColor)
 {
  try
  {
   // From stores a clone, so later changes to the caller's object do not reach this one; a null
   // argument throws, is logged, and leaves both colors as they were.
   m_ILogicTleUserColor = (ILogicTleUserColor)_ILogicTleUserColor.Clone();
   m_BackColor = m_ILogicTleUserColor.BackColor;
   m_ForeColor = m_ILogicTleUserColor.ForeColor;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 public ILogicTleUserColor To()
 {
  try
  {
   // Each call builds a new logic object and replaces the stored one, so two calls return distinct
   // objects with the same colors.
   m_ILogicTleUserColor = LogicFactory.Instance.CreateILogicTleUserColor("TleUserColor.To()");
   m_ILogicTleUserColor.BackColor = m_BackColor ;
   m_ILogicTleUserColor.ForeColor = m_ForeColor;
   return m_ILogicTleUserColor;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}

  return null;
 }

 #endregion

}// End Of Class TleUserColor

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
