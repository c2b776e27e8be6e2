/*
 * Gathers the options for printing a logsheet: layout flags, margins, comment line count, font
 * size, the field that starts a new page, and the lists of logs and columns to print. The
 * constructor calls Reset, which sets the defaults and gives both lists new empty instances, so
 * they are not null unless a caller assigns null through the properties. ResetLogs clears the
 * Processed flag of every LogToPrint, so the same parameters can drive another pass over the same
 * logs.
 */
using System;
using System.Collections.Generic;
using CLog = Log.CLog;

namespace QueryPrint
{
  public class PrintLogsheetParameters
  {
    #region Fields

    private bool m_LSFieldsRepeated;
    private bool m_HeaderOnEachPage;
    private bool m_ColumnHeadersOnEachPage;
    private bool m_PrintGrid;
    private bool m_NewPageForLogDateOrAK;
    private bool m_PrintLandscape;

    private decimal m_RightMargin;
    private decimal m_LeftMargin;
    private decimal m_TopMargin;
    private decimal m_BottomMargin;
    private decimal m_CommentLines;
    private decimal m_FontSize;

    private string m_FieldForNewPage;
    

    /// <summary>
    /// The list properties return these list objects themselves, so changes a caller makes through
    /// them change this object's lists.
    /// </summary>
    private List<LogToPrint> m_LogToPrint;
    private List<LogColumnToPrint> m_LogColumnToPrint;

    #endregion

    #region Properties

    public bool LSFieldsRepeated
    {
      get { return m_LSFieldsRepeated; }
      set { m_LSFieldsRepeated = value; }
    }

    public bool HeaderOnEachPage
    {
      get { return m_HeaderOnEachPage; }
      set { m_HeaderOnEachPage = value; }
    }

    public bool ColumnHeadersOnEachPage
    {
      get { return m_ColumnHeadersOnEachPage; }
      set { m_ColumnHeadersOnEachPage = value; }
    }

    public bool PrintGrid
    {
      get { return m_PrintGrid; }
      set { m_PrintGrid = value; }
    }

    public bool NewPageForLogDateOrAK
    {
      get { return m_NewPageForLogDateOrAK; }
      set { m_NewPageForLogDateOrAK = value; }
    }

    public bool PrintLandscape
    {
      get { return m_PrintLandscape; }
      set { m_PrintLandscape = value; }
    }

    public decimal RightMargin
    {
      get { return m_RightMargin; }
      set { m_RightMargin = value; }
    }

    public decimal LeftMargin
    {
      get { return m_LeftMargin; }
      set { m_LeftMargin = value; }
    }

    public decimal TopMargin
    {
      get { return m_TopMargin; }
      set { m_TopMargin = value; }
    }

    public decimal BottomMargin
    {
      get { return m_BottomMargin; }
      set { m_BottomMargin = value; }
    }

    public decimal CommentLines
    {
      get { return m_CommentLines; }
      set { m_CommentLines = value; }
    }

    public decimal FontSize
    {
      get { return m_FontSize; }
      set { m_FontSize = value; }
    }

    public string FieldForNewPage
    {
      get { return m_FieldForNewPage; }
      set { m_FieldForNewPage = value; }
    }
    



    public List<LogToPrint> LogToPrint
    {
      get { return m_LogToPrint; }
      set { m_LogToPrint = value; }
    }

    public List<LogColumnToPrint> LogColumnToPrint
    {
      get { return m_LogColumnToPrint; }
      set { m_LogColumnToPrint = value; }
    }
    
    #endregion

    

    #region Methods

    private int m_LogType = 29;
    public PrintLogsheetParameters()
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
        // By default, LS fields repeat, column headers print on each page, and grid and landscape
        // are on; the page header and the LogDateOrAK page break are off.
        m_LSFieldsRepeated = true;
        m_HeaderOnEachPage = false;
        m_ColumnHeadersOnEachPage = true;
        m_PrintGrid = true;
        m_NewPageForLogDateOrAK = false;
        m_PrintLandscape = true;

        // Margins and the comment line count start at zero, and the font size starts at 8.
        m_RightMargin = 0;
        m_LeftMargin = 0;
        m_TopMargin = 0;
        m_BottomMargin = 0;
        m_CommentLines = 0;
        m_FontSize = 8;

        m_FieldForNewPage = string.Empty;
        // Reset creates new lists instead of clearing the old ones, so a list a caller fetched
        // earlier keeps its items.
        m_LogColumnToPrint = new List<LogColumnToPrint>();
        m_LogToPrint = new List<LogToPrint>();
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
      }
    }

    public void ResetLogs()
    {
      try
      {
        // Only Processed changes, while LogID and list order stay as they are; if the list was set
        // to null, Count throws and the exception is logged, not rethrown.
        for (int i = 0; i < m_LogToPrint.Count; i++)
          m_LogToPrint[i].Processed = false;
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
      }
    }

    #endregion

  }
}
