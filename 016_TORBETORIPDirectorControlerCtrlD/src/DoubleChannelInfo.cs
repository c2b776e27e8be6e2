/*
 * Pairs two channel descriptions with two independent boolean flags. Name joins both trimmed
 * channel names as "A / B" and is an empty string unless both channels are set.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class DoubleChannelInfo : ICtrlDoubleChannelInfo
  {
    private ICtrlChannelInfo m_PGM1 = null;
    private ICtrlChannelInfo m_PGM2 = null;
    private Boolean m_Flag1 = false;
    private Boolean m_Flag2 = false;
    public ICtrlChannelInfo PGM1 { get { return m_PGM1; } set { m_PGM1 = value; } }
    public ICtrlChannelInfo PGM2 { get { return m_PGM2; } set { m_PGM2 = value; } }
    public String Name
    {
      get
      {
        string _name = string.Empty;
        if (m_PGM1 != null && m_PGM2 != null)
        {
          _name = m_PGM1.ChannelName.Trim() + " / " + m_PGM2.ChannelName.Trim();
        }
        return _name;
      }
    }
    public Boolean Flag1 { get { return m_Flag1; } set { m_Flag1 = value; } }
    public Boolean Flag2 { get { return m_Flag2; } set { m_Flag2 = value; } }
  }
}
