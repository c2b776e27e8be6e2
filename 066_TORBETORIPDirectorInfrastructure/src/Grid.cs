/*
 * Models a name/value table. GridItem is one row holding a name, a value and a colour, and Grid
 * collects those rows together with the commands that apply to the whole grid. Rows and commands
 * are created through FactoryPrivate and appended in call order. Both types are marked
 * Serializable, and white is the default colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region InfraGridItem
  [Serializable]
  internal class GridItem : IInfraGridItem, IInfraItemBase
  {
    private string m_Name    = "";
    private string m_Value   = "";
    /// <summary>
    /// White is used whenever no colour is given.
    /// </summary>
    private Color  m_Color   = Color.White;
    private string m_LogType = "InfraMonitoring";

    #region Constructor
    /// <summary>
    /// Chains to the three-argument constructor with white.
    /// </summary>
    public GridItem(string _name, string _value) : this(_name, _value, Color.White)
    {
    }
    public GridItem(string _name, string _value, Color _color)
    {
      try
      {
        m_Name  = _name;
        m_Value = _value;
        m_Color = _color;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    #region IInfraItemBase Members
    public string Name
    {
      get { return m_Name; }
      set { m_Name = value; }
    }
    public string Value
    {
      get { return m_Value; }
      set { m_Value = value; }
    }
    public Color Color
    {
      get { return m_Color; }
      set { m_Color = value; }
    }
    #endregion
  }
  #endregion

  [Serializable]
  internal class Grid : IInfraGrid, IInfraListCommand
  {
    #region variables declaration
    private List<IInfraGridItem> m_ListValue;
    private List<IInfraCommand>  m_ListCommand;
    private string               m_LogType = "InfraMonitoring";
    #endregion

    #region Constructor
    public Grid()
    {
      try
      {
        m_ListValue   = new List<IInfraGridItem>();
        m_ListCommand = new List<IInfraCommand>();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    /// <summary>
    /// Returns the live list, so callers can change it directly.
    /// </summary>
    public List<IInfraGridItem> ListValue
    {
      get { return m_ListValue; }
    }
    public List<IInfraCommand> ListCommand
    {
      get { return m_ListCommand; }
    }

    public void AddValue(string _name, string _value)
    {
      try
      {
        // Delegates to the coloured overload with white.
        AddValue(_name, _value, Color.White);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void AddValue(string _name, string _value, Color _color)
    {
      try
      {
        // Duplicate names are allowed, and each call appends a new row.
        m_ListValue.Add(FactoryPrivate.Instance.CreateNewGridItem(_name, _value, _color));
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
        // Grid commands carry -1 as their ID, while List commands carry the list ID. _id becomes
        // the command number, and NumRow stays -1.
        m_ListCommand.Add(FactoryPrivate.Instance.CreateNewCommand(InfraValueType.GridValue, -1, _id, _description));
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion
  }
}
