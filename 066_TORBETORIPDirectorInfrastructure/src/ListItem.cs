/*
 * Defines one table row. ListItem holds an ordered list of cells, and ListItemValue is a cell with
 * a text value and a colour. Cells are created through FactoryPrivate, and List.AddRow builds a
 * row by calling AddValue once per cell. White is the default colour throughout.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region ListItemValue

  [Serializable]
  internal class ListItemValue : IInfraItemBase
  {
    private string  m_Value   = "";
    private System.Drawing.Color m_Color   = System.Drawing.Color.White;
    private string  m_LogType = "InfraMonitoring";

    #region Constructor
    /// <summary>
    /// Chains to the two-argument constructor with white.
    /// </summary>
    public ListItemValue(string _Value) : this(_Value, System.Drawing.Color.White)
    {
    }
    public ListItemValue(string _value, System.Drawing.Color _color)
    {
      try
      {
        m_Value = _value;
        m_Color = _color;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    #region IInfraListValueItem Members
    public string Value
    {
      get { return m_Value; }
      set { m_Value = value; }
    }
    public System.Drawing.Color Color
    {
      get { return m_Color; }
      set { m_Color = value; }
    }
    #endregion
  }
  #endregion

  #region InfraListItem

  [Serializable]
  internal class ListItem : IInfraListItem
  {
    private System.Collections.Generic.List<IInfraItemBase> m_ListValue;
    private string m_LogType = "InfraMonitoring";

    /// <summary>
    /// Exposes the live cell list, ordered by the AddValue calls.
    /// </summary>
    public System.Collections.Generic.List<IInfraItemBase> ListValue
    {
      get { return m_ListValue; }
    }

    #region Constructor
    public ListItem()
    {
      try
      {
        m_ListValue = new System.Collections.Generic.List<IInfraItemBase>();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    public void AddValue(string _value)
    {
      try
      {
        // Without a colour, the cell comes out white through the ListItemValue constructor chain.
        m_ListValue.Add(FactoryPrivate.Instance.CreateListItemValue(_value));
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void AddValue(string _value, System.Drawing.Color _color)
    {
      try
      {
        // List.AddRow calls this and passes its single row colour to every cell.
        m_ListValue.Add(FactoryPrivate.Instance.CreateListItemValue(_value, _color));
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
  }
  #endregion
}
