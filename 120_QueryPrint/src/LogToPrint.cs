/*
 * Pairs a log's ID with a flag recording whether printing has handled it;
 * PrintLogsheetParameters.ResetLogs clears that flag on each entry.
 */
using System;
using CLog = Log.CLog;

namespace QueryPrint
{
  public class LogToPrint
  {
    #region Fields

    private int m_LogID;
    private bool m_Processed;


    #endregion

    #region Properties

    public int LogID
    {
      get { return m_LogID; }
      set { m_LogID = value; }
    }

    public bool Processed
    {
      get { return m_Processed; }
      set { m_Processed = value; }
    }

    #endregion

    #region Methods

    private int m_LogType = 29;
    public LogToPrint()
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
        // -1 is the default ID after Reset and cannot clash with any non-negative ID.
        m_LogID = -1;
        m_Processed = false;
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
      }
    }

    #endregion
  }
}
