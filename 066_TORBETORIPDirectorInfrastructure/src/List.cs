/*
 * Models a table that has an ID, a name, column headers, rows of coloured cells and commands bound
 * to it. The three AddRow overloads funnel into one. A string array becomes a ListItem whose cells
 * all get the same colour, and that ListItem is then appended. Commands are stamped with this
 * list's ID, so each one carries the table it came from. Column count and row width are not
 * checked against each other.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  [Serializable]
  internal class List : IInfraList, IInfraListCommand
  {
    #region variables declaration
    private int                                               m_ID          = -1;
    private string                                            m_Name        = "";
    /// <summary>
    /// Header texts, kept in the order they were added.
    /// </summary>
    private System.Collections.Generic.List<string>           m_ColumnName;
    private System.Collections.Generic.List<IInfraListItem>   m_ListValue;
    private System.Collections.Generic.List<IInfraCommand>    m_ListCommand;
    private string                                            m_LogType     = "InfraMonitoring";
    #endregion

    #region Constructor
    public List(int _id, string _name)
    {
      try
      {
        m_ID          = _id;
        m_Name        = _name;
        m_ColumnName  = new System.Collections.Generic.List<string>();
        m_ListValue   = new System.Collections.Generic.List<IInfraListItem>();
        m_ListCommand = new System.Collections.Generic.List<IInfraCommand>();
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
    }
    public string Name
    {
      get { return m_Name; }
    }
    public System.Collections.Generic.List<string> ColumnName
    {
      get { return m_ColumnName; }
    }
    public System.Collections.Generic.List<IInfraListItem> ListValue
    {
      get { return m_ListValue; }
    }
    public System.Collections.Generic.List<IInfraCommand> ListCommand
    {
      get { return m_ListCommand; }
    }
    #endregion

    public void AddColumn(string _name)
    {
      try
      {
        m_ColumnName.Add(_name);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void AddRow(string[] _params)
    {
      try
      {
        // White is used when no colour is given.
        AddRow(System.Drawing.Color.White, _params);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void AddRow(System.Drawing.Color _color, string[] _params)
    {
      IInfraListItem listItem = null;
      try
      {
        // A null or empty array adds no row at all. Example: new[] {"up", "3"} makes one row of
        // two white cells.
        if (_params != null && _params.Length > 0)
        {
          listItem = FactoryPrivate.Instance.CreateListItem();
          // Every cell gets the same colour; rows with a different colour per cell need the
          // AddRow(IInfraListItem) overload.
          foreach (string param in _params)
            listItem.AddValue(param, _color);
          AddRow(listItem);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void AddRow(IInfraListItem _listItem)
    {
      try
      {
        // All three overloads end here, and rows keep their insertion order.
        m_ListValue.Add(_listItem);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    #region IInfraListCommand Members
    public void AddCommand(int _id, string _description)
    {
      try
      {
        // The list ID becomes the command ID and _id becomes the command number, so each command
        // records which list it belongs to.
        m_ListCommand.Add(FactoryPrivate.Instance.CreateNewCommand(InfraValueType.ListValue, m_ID, _id, _description));
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion
  }
}
