/*
 * Pairs a registered component with the ID that MonitorableList gave it. Both values have setters,
 * but the list finds components by these values, so changing them after registration changes what
 * Find and IsRegister return.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region
  internal class MonitorableListElem : IInfraMonitorableListElem
  {
    #region variables declaration
    private int                 m_ID        = -1;
    private IInfraMonitorable   m_Component = null;
    private string              m_LogType = "InfraMonitoring";
    #endregion

    #region Constructor
    public MonitorableListElem(int _id, IInfraMonitorable _component)
    {
      try
      {
        m_ID          = _id;
        m_Component   = _component;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    #region Getters / Setters
    public int ID
    {
      get { return m_ID; }
      set { m_ID = value; }
    }
    public IInfraMonitorable Component
    {
      get { return m_Component; }
      set { m_Component = value; }
    }
    #endregion
  }
  #endregion
}
