/*
 * Defines a serializable IpdpEncoder subclass, exposed as ILogicMulticamTimeLineCommand, whose
 * constructor passes the parent logic object to the base encoder and keeps its own reference.
 */
using System;
using System.Management;


using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  #region Multicam TimeLine Command

  // Encode a Multicam TimeLine command.
  [Serializable()]
  internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
 {
   /// <summary>
   /// Set only in the constructor.
   /// </summary>
   private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

   //-------------------------------------------
   // Constructor
   public MulticamTimeLineCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
     : base(LogicIpdp_Parent)
   {
    // The same parent object given to the base constructor is stored here as well.
    m_LogicIpdp_Parent = LogicIpdp_Parent;
   }

   #endregion Multicam TimeLine Command

  } // Class.
} // Namespace
