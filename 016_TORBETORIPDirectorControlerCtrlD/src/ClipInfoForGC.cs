/*
 * Mirrors a logic clip description on the controller side with change notifications, using the
 * same From/To scheme as the other data classes. From stores the clone of the source and reads
 * every field from that clone. It refreshes the nested IdClip object in place through
 * ICtrlIDLSMExInternal.From. To writes the properties back onto the same stored clone and returns
 * it. Exceptions in either direction are logged instead of thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class ClipInfoForGC : DataBase<ILogicClipInfoForGC>, ICtrlClipInfoForGCInternal
  {
    #region Private

    /// <summary>
    /// Set by From and then written into and returned by To, so To depends on From having run
    /// first.
    /// </summary>
    private ILogicClipInfoForGC m_ClipInfoForGC;
    private int m_IPClipID;
    private ICtrlIDLSMEx m_IdClip;
    private string m_CurTC;
    private string m_DisplayLsmKey;
    private string m_ClipName;

    #endregion Private

    #region Properties

    public string ClipName
    {
      get
      {
        return m_ClipName;
      }
      set
      {
        if (m_ClipName != value)
        {
          m_ClipName = value;
          OnPropertyChanged("ClipName");
        }
      }
    }

    public string DisplayLsmKey
    {
      get
      {
        return m_DisplayLsmKey;
      }
      set
      {
        if (m_DisplayLsmKey != value)
        {
          m_DisplayLsmKey = value;
          OnPropertyChanged("DisplayLsmKey");
        }
      }
    }

    public string CurTC
    {
      get
      {
        return m_CurTC;
      }
      set
      {
        if (m_CurTC != value)
        {
          m_CurTC = value;
          OnPropertyChanged("CurTC");
        }
      }
    }

    public ICtrlIDLSMEx IdClip
    {
      get
      {
        return m_IdClip;
      }
      set
      {
        // This is a reference comparison. From updating IdClip in place raises no IdClip
        // notification; only a new or null object does.
        if (m_IdClip != value)
        {
          m_IdClip = value;
          OnPropertyChanged("IdClip");
        }
      }
    }

    public int IPClipID
    {
      get
      {
        return m_IPClipID;
      }
      set
      {
        if (m_IPClipID != value)
        {
          m_IPClipID = value;
          OnPropertyChanged("IPClipID");
        }
      }
    }

    #endregion Properties

    #region Methods

    public override void From(ILogicClipInfoForGC _obj)
    {
      try
      {
        m_ClipInfoForGC = (ILogicClipInfoForGC)_obj.Clone();
        ClipName = m_ClipInfoForGC.ClipName;
        CurTC = m_ClipInfoForGC.CurTC;
        DisplayLsmKey = m_ClipInfoForGC.DisplayLsmKey;
        // A null source id clears IdClip. Otherwise the existing object is reused, and the factory
        // is called only when there is none yet.
        if (m_ClipInfoForGC.IdClip != null)
        {
          if (IdClip == null)
            IdClip = CtrlFactory.Instance.CreateICtrlIDLSMEx("ClipInfoForGC - From");
          ((ICtrlIDLSMExInternal)IdClip).From(m_ClipInfoForGC.IdClip);
        }
        else
        {
          IdClip = null;
        }
        IPClipID = m_ClipInfoForGC.IPClipID;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// If a write throws, the error is logged and the stored object is still returned, possibly
    /// only partly updated.
    /// </summary>
    public override ILogicClipInfoForGC To()
    {
      try
      {
        m_ClipInfoForGC.ClipName = ClipName;
        m_ClipInfoForGC.CurTC = CurTC;
        m_ClipInfoForGC.DisplayLsmKey = DisplayLsmKey;
        m_ClipInfoForGC.IdClip = IdClip == null ? null : (IdClip as ICtrlIDLSMExInternal).To();
        m_ClipInfoForGC.IPClipID = IPClipID;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return m_ClipInfoForGC;
    }

    #endregion Methods
  }
}
