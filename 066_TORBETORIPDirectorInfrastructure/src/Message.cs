/*
 * Carries one monitoring message: an ID, a timestamp, text, a colour, the issuing component's ID
 * and a monitoring type. All four constructors funnel into the five-argument one. The shorter
 * forms default the time to the moment of construction, the colour to white and the type to
 * SubError. Every value can still be set afterwards.
 */
using System;
using System.Drawing;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  #region
  [Serializable]
  internal class Message : IInfraMessage, IInfraItemBase
  {
    #region variables declaration
    private int                m_ID          = -1;
    private DateTime           m_Time        = DateTime.Now;
    private string             m_Value       = "";
    private Color              m_Color       = Color.White;
    /// <summary>
    /// No constructor sets this, so it stays -1 until the IDComponent setter is used.
    /// </summary>
    private int                m_IDComponent = -1;
    private InfraMonitoringType m_Type;
    private string             m_LogType     = "InfraMonitoring";
    #endregion

    #region Constructor
    /// <summary>
    /// FactoryPrivate.CreateMessage uses this form, and the type defaults to SubError.
    /// </summary>
    public Message(int _id, string _message) : this(_id, DateTime.Now, _message, Color.White, InfraMonitoringType.SubError)
    {
    }
    public Message(int _id, string _message, InfraMonitoringType _type) : this(_id, DateTime.Now, _message, Color.White, _type)
    {
    }
    public Message(int _id, DateTime _time, string _message, Color _color)
      : this(_id, _time, _message, _color, InfraMonitoringType.SubError)
    {
    }
    public Message(int _id, DateTime _time, string _message, Color _color, InfraMonitoringType _type)
    {
      try
      {
        m_ID    = _id;
        m_Time  = _time;
        m_Value = _message;
        m_Color = _color;
        m_Type  = _type;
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
      set { m_ID = value;}
    }
    public DateTime Time
    {
      get { return m_Time; }
      set { m_Time = value;}
    }
    #region IInfraItemBase Members

    public string Value
    {
      get { return m_Value; }
      set { m_Value = value;}
    }
    public Color Color
    {
      get { return m_Color; }
      set { m_Color = value;}
    }

    #endregion
    public int IDComponent
    {
      get { return m_IDComponent; }
      set { m_IDComponent = value;}
    }
    public InfraMonitoringType Type
    {
      get { return m_Type; }
      set { m_Type = value; }
    }
    #endregion
  }
  #endregion
}
