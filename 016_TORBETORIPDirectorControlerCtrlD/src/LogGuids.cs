/*
 * Holds a clip identifier together with its list of log identifiers. ToString renders them as
 * "Clip: <guid> / Logs: <guids separated by spaces>".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class LogGuids : ICtrlLogGuids
  {
    public Guid Clip { get; protected set; }

    public List<Guid> Logs { get; protected set; }

    public LogGuids(Guid _clip, List<Guid> _logs)
    {
      Clip = _clip;
      // The caller's list is stored as is, so later changes to that list show up in Logs.
      Logs = _logs;
    }

    public override string ToString()
    {
      try
      {
        return String.Format("Clip: {0} / Logs: {1}", Clip, String.Join(" ", Logs));
      }
      catch
      {
        return base.ToString();
      }
    }
  }
}
