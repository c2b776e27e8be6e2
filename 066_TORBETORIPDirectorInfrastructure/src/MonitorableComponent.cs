/*
 * A serializable snapshot of a registered component's ID and name, built by
 * MonitorableList.GetMonitorableComponent. Remote callers receive these plain values instead of
 * the components, and ToString returns the name.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region
  [Serializable]
  internal class MonitorableComponent : IInfraMonitorableComponent
  {
    #region variables declaration
    private int    m_ID       = -1;
    private string m_Name     = "";
    #endregion

    #region Constructor
    public MonitorableComponent(int _id, string _name)
    {
      m_ID   = _id;
      m_Name = _name;
    }
    #endregion

    #region Getters / Setters
    public int ID
    {
      get { return m_ID; }
    }
    public string Name
    {
      get { return m_Name; }
    }
    #endregion
    #region Overriden method
    public override string ToString()
    {
      return m_Name;
    }
    #endregion
  }
  #endregion
}
