/*
 * Holds one command that a monitored component offers on a grid or a list: the view kind, the
 * owning ID, the command number, an optional row number, optional row data and the text shown for
 * it. Grid passes -1 as the ID and List passes its own ID, both creating commands through
 * FactoryPrivate. ToString returns the description. Clone rebuilds a command from its fields
 * through the same factory. NumRow and RowData are the only members that can be set after
 * construction.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region
  [Serializable]
  internal class Command : IInfraCommand, ICloneable
  {
    #region variables d eclaration
    private InfraValueType  m_Type;
    /// <summary>
    /// -1 marks an unset value, and grid commands keep it because Grid passes -1 here.
    /// </summary>
    private int             m_ID                   = -1;
    private int             m_NumCommand           = -1;
    /// <summary>
    /// Stays -1 when the four-argument constructor is used.
    /// </summary>
    private int             m_NumRow               = -1;
    private string          m_Description          = "";
    /// <summary>
    /// No constructor fills this; only the RowData setter does.
    /// </summary>
    private string[]        m_RowData              = null;
    private string          m_LogType              = "InfraMonitoring";
    #endregion

    #region Constructor
    public Command(InfraValueType _type, int _id, int _numCommand, string _description)
    {
      try
      {
        m_Type        = _type;
        m_ID          = _id;
        m_NumCommand  = _numCommand;
        m_Description = _description;
      }
      catch(Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public Command(InfraValueType _type, int _id, int _numCommand, int _numRow, string _description)
    {
      try
      {
        m_Type        = _type;
        m_ID          = _id;
        m_NumCommand  = _numCommand;
        m_NumRow      = _numRow;
        m_Description = _description;
      }
      catch(Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    #region Getters / Setters
    public InfraValueType Type
    {
      get { return m_Type; }
    }
    public int ID
    {
      get { return m_ID; }
    }
    public int NumCommand
    {
      get { return m_NumCommand; }
    }
    public string Description
    {
      get { return m_Description; }
    }
    public int NumRow
    {
      get { return m_NumRow; }
      set { m_NumRow = value; } 
    }
    public string[] RowData
    {
      get { return m_RowData; } 
      set { m_RowData = value; } 
    }
    #endregion
    #region Overriden method
    public override string ToString()
    {
      string res = "";
      try
      {
        res = m_Description;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    #endregion

    #region ICloneable Members
    public object Clone()
    {
      // The five-value overload carries NumRow over, but RowData is not among the values passed.
      return FactoryPrivate.Instance.CreateNewCommand(m_Type, m_ID, m_NumCommand, m_NumRow, m_Description);
    }
    #endregion
  }
  #endregion
}
