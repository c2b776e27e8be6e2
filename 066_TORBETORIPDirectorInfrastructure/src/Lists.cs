/*
 * Holds the collection of tables that a component fills when asked for data. CreateNewList only
 * builds a list through FactoryPrivate. That list joins this collection only when it is passed to
 * AddList, so callers need both steps.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  [Serializable]
  internal class Lists : IInfraLists
  {
    #region variables declaration
    private List<IInfraList> m_List;
    private string           m_LogType = "InfraMonitoring";
    #endregion

    #region Constructor
    public Lists()
    {
      try
      {
        m_List = new List<IInfraList>();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    public List<IInfraList> List
    {
      get { return m_List; }
    }

    public void AddList(IInfraList _list)
    {
      try
      {
        m_List.Add(_list);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public IInfraList CreateNewList(int _id, string _name)
    {
      IInfraList res = null;
      try
      {
        // If the factory throws, the error is logged and null is returned.
        res = FactoryPrivate.Instance.CreateNewList(_id, _name);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
  }
}
