/*
 * A list of logic objects built from data-access objects. Each source element is handed to the
 * logic factory to create the matching T, and non-null results are appended in source order.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Logic.LogicData
{

  internal class ListInternal<T, U> : List<T>, ILogicListInternal<T, U> where T : class
  {
    #region Constructor
    
    public ListInternal()
      : base()
    {
    }

    public ListInternal(IList<U> _daObjects)
      : this()
    {
      From(_daObjects);
    }
    #endregion Constructor

    #region Method

    #region public
    public void From(IList<U> _daObjects)
    {
      try
      {
        // Clearing first makes From a full replace, and a null source leaves the list empty. If a
        // conversion throws, the exception is logged and the list keeps the items converted before
        // it.
        Clear();
        if (_daObjects != null)
        {
          foreach(U daObject in _daObjects)
          {
            T logicObj = LogicFactory.Instance.CreateInstance<T>("LogicList",daObject);
            if (logicObj != null)
            {
              this.Add(logicObj);
            }
          }
        } 
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException("LogicList",ex);
      }
    }

    #endregion public

    #endregion Method
  }
}
