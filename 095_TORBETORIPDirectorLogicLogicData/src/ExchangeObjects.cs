/*
 * Holds a list of exchange objects together with where they came from: a component value, a
 * provider and a window Guid. Clone makes a new list through LogicFactory, copies the component
 * and window, clones the provider when it is non-null and adds a clone of each item in order.
 */
#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicDragDropManagement;
using TORBETOR.IPDirector.Infrastructure;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
  [Serializable]
  internal class ExchangeObjects : List<ILogicExchangeObject>, ILogicExchangeObjects, ICloneable
  {
    #region Constructor

    public ExchangeObjects()
    {
      SourceComponent = default(LogicDragDropComponent);
      SourceController = null;
      SourceWindow = Guid.Empty;
    }

    #endregion

    #region Properties

    public LogicDragDropComponent SourceComponent { get; set; }

    public ILogicDragDropProvider SourceController { get; set; }

    public Guid SourceWindow { get; set; }

    #endregion

    private string m_LogType = "LogicData";

    #region ICloneable Members

    public object Clone()
    {
      ILogicExchangeObjects clone = LogicFactory.Instance.CreateILogicExchangeObjects("LogicData:ExchangeObjects");
      try
      {
        clone.SourceComponent = SourceComponent;
        if (SourceController != null)
          clone.SourceController = (ILogicDragDropProvider)((ICloneable)SourceController).Clone();
        clone.SourceWindow = SourceWindow;
        foreach (ILogicExchangeObject item in this)
          ((ICollection<ILogicExchangeObject>)clone).Add((ILogicExchangeObject)((ICloneable)item).Clone());
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return clone;
    }

    #endregion
  }
}
