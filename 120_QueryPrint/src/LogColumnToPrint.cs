/*
 * Holds the print settings for one column: an identifier, the source field, header text, position
 * and width. The constructor calls Reset to set each of these to its default, and ToString returns
 * the header, so a list of these objects displays by header text.
 */
using System;
using CLog = Log.CLog;

namespace QueryPrint
{
  public class LogColumnToPrint
  {
    #region Fields

    private LanlaVo.ColumnName m_ColumnID;
    private string m_Field;
    private string m_ColHeader;
    private int m_ColPosition;
    private int m_ColWidth;
    #endregion

    #region Properties

    public LanlaVo.ColumnName ColumnID
    {
      get { return m_ColumnID; }
      set { m_ColumnID = value; }
    }

    public string Field
    {
      get { return m_Field; }
      set { m_Field = value; }
    }

    public string ColHeader
    {
      get { return m_ColHeader; }
      set { m_ColHeader = value; }
    }

    public int ColPosition
    {
      get { return m_ColPosition; }
      set { m_ColPosition = value; }
    }

    public int ColWidth
    {
      get { return m_ColWidth; }
      set { m_ColWidth = value; }
    }

    #endregion

    #region Methods

    private int m_LogType = 29;
    public LogColumnToPrint()
    {
      try
      {
        Reset();
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
      }
    }

    public void Reset()
    {
      try
      {
        m_ColumnID = LanlaVo.ColumnName.Unknown;
        m_Field = string.Empty;
        m_ColHeader = "";
        // -1 lies outside any zero-based index, so it stays distinct from a column placed at
        // position 0.
        m_ColPosition = -1;
        m_ColWidth = 0;
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
      }
    }

    public void SetID(string _id)
    {
    }

    /// <summary>
    /// Only the header is returned, so after Reset this gives an empty string rather than null.
    /// </summary>
    public override string ToString()
    {
      return m_ColHeader;
    }
    #endregion
  }
}
