/*
 * Keeps a process-wide registry of remote hosts, the numbered applications each host runs, and the
 * communication handlers, one per application id. The Applications singleton guards its host
 * dictionary and its handler list with each collection's own SyncRoot lock. Changes to a host's
 * applications raise OnApplicationsListChanged and then tell every handler through
 * SendApplicationsListChangedToAllHandlers. IpdApp stores one host's application ids 0 to 15 as
 * bits of a BitVector32. Failures are logged through CLog and turned into false, null or an early
 * return instead of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Log;
using CIpRemoteCom;
using System.Collections.Specialized;
using IPRCommWrapper;
using System.Threading;

namespace RoutingRemote
{
  public class Applications
  {
    // LogType
    static int m_LogType = 95;

    // Singleton
    private static Applications _current = null;
    private static object _lockCurrent = new object();

    private static object _lockApplications = new object();

    private static string _logPrefix = "Applications";

    /// <summary>
    /// Plain static storage behind the static properties below; nothing in this class reads them
    /// except those accessors.
    /// </summary>
    private static ulong _initSynchroDB;
    private static ulong _initIpDirector;
    private static ulong _initIpScheduler;
    private static ulong _initVtrEngine;
    private static ulong _initOther;
    private static double _TimeSpanLongerCommand;
    private static string _TextLongerCommand;

    public static double TimeSpanLongerCommand
    {
      get { return _TimeSpanLongerCommand; }
      set { _TimeSpanLongerCommand = value; }
    }

    public static string TextLongerCommand
    {
      get { return _TextLongerCommand; }
      set { _TextLongerCommand = value; }
    }

    public static ulong InitOther
    {
      get { return Applications._initOther; }
      set { Applications._initOther = value; }
    }

    public static ulong InitSynchroDB
    {
      get { return Applications._initSynchroDB; }
      set { _initSynchroDB = value; }
    }

    public static ulong InitIpDirector
    {
      get { return Applications._initIpDirector; }
      set { _initIpDirector = value; }
    }

    public static ulong InitIpScheduler
    {
      get { return Applications._initIpScheduler; }
      set { Applications._initIpScheduler = value; }
    }

    public static ulong InitVtrEngine
    {
      get { return Applications._initVtrEngine; }
      set { Applications._initVtrEngine = value; }
    }

    private Applications() { }

    public static Applications Current
    {
      get
      {
        try
        {
          // Double-checked creation: the outer test avoids taking the lock once the instance
          // exists, and the inner test stops two threads that both saw null from each building an
          // instance.
          if (_current == null)
          {
            Monitor.Enter(_lockCurrent);
            try
            {
              if (_current == null)  // need to re-test after lock
                _current = new Applications();
            }
            finally
            {
              Monitor.Exit(_lockCurrent);
            }
          }
        }
        catch (Exception ex)
        {
          try { CLog.Log.AddException(m_LogType, ex); }
          catch { }
        }
        // Can still be null if creation threw, because the exception is only logged.
        return _current;
      }
    }

    // Public method for sending data to all the remote host
    // listed in the applications list
    // Change added to broadcast the data to all the connected hosts
    public void BroadcastDataToAllHandler(byte[] _Data)
    {
      try
      {
        // When broadcasting is off the data is dropped silently, with nothing logged.
        if (Config.EnableBroadcast)
        {
          // Works on a copy from GetAllHandler, so each send runs without holding the handler
          // lock; the copy is null if copying failed.
          List<IpdCommHandler> handler = Current.GetAllHandler();
          if (handler != null)
          {
            foreach (IpdCommHandler item in handler)
            {
              // Handlers whose Application is 1 never receive broadcast data.
              if (item.Application != 1)
                if (item != null)
                {
                  if (Config.TestBroadcast)
                  {
                    // In test mode each handler's connection is checked first, and data goes out
                    // only when the handler then reports ReadyForBroadcast; handlers that are not
                    // ready are skipped without logging.
                    item.TestConnection();
                    if (item.ReadyForBroadcast)
                      if (!item.Send(_Data))
                      {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand BroadcastData send failed");
                      }
                  }
                  else
                  {
                    if (!item.Send(_Data))
                    {
                      CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand BroadcastData send failed");
                    }
                  }     
                }
            }
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Host id to that host's application bits; at most one IpdApp per host, because AddApplication
    /// rejects a duplicate HostId.
    /// </summary>
    private Dictionary<uint, IpdApp> _applications = new Dictionary<uint, IpdApp>();
    /// <summary>
    /// Snapshot taken under the dictionary lock; each IpdAppData gets a freshly built id list, so
    /// later changes to the hosts do not show in it. An error yields the entries gathered so far.
    /// </summary>
    public List<IpdAppData> ApplicationList
    {
      get
      {
        List<IpdAppData> appliList = new List<IpdAppData>();
        try
        {
          Monitor.Enter(((ICollection)this._applications).SyncRoot);
          try
          {
            foreach (IpdApp app in _applications.Values)
            {
              appliList.Add(new IpdAppData(app.HostId, app.Applications));
            }
          }
          finally
          {
            Monitor.Exit(((ICollection)this._applications).SyncRoot);
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
        return appliList;
      }
    }

    /// <summary>
    /// Registered handlers; AddIpdCommHandler keeps at most one per Application value.
    /// </summary>
    List<IpdCommHandler> _ipdCommHandlers = new List<IpdCommHandler>();
    // close all connections
    public void Close()
    {
      try
      {
        try
        {
          int i;
          Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
          try
          {
            // Each handler is closed with Close(true), but the list itself is not cleared here.
            for(i=0; i<this._ipdCommHandlers.Count; i++)
            {
              CLog.Log.AddLog(m_LogType, _logPrefix + " : Close: closing handler " + this._ipdCommHandlers[i].ToString() );
              this._ipdCommHandlers[i].Close(true);
            }
          }
          finally
          {
            Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
          }
        }
        catch (Exception ex)
        { 
          try { CLog.Log.AddException(m_LogType, ex); }
          catch { }
        }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
      }
    }
    public bool AddApplication(IpdApp application)
    {
      try
      {
        Monitor.Enter(((ICollection)this._applications).SyncRoot);
        try
        {
          // A second add for the same host id is refused with an error log and false; the stored
          // entry is left as it was.
          if( _applications.ContainsKey(application.HostId) )
          {
            CLog.Log.AddError(m_LogType, _logPrefix + " : AddApplication: application already exist " + application.ToString());
            return false;
          }
          _applications.Add(application.HostId, application);

          // The event is raised while the dictionary lock is still held, so its handlers run under
          // that lock.
          if (OnApplicationsListChanged != null)
            OnApplicationsListChanged.Invoke(null, null);
        }
        finally
        {
          Monitor.Exit(((ICollection)this._applications).SyncRoot);
        }
        CLog.Log.AddLog(m_LogType, _logPrefix + " : AddApplication: application " + application.ToString() + " added");
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }
    public bool RemoveApplications(uint hostId)
    {
      try
      {
        Monitor.Enter(((ICollection)this._applications).SyncRoot);
        try
        {
          if(!_applications.ContainsKey(hostId))
          {
            if(Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : RemoveApplications: host not found " + hostId.ToString() );
            return false;
          }

          CLog.Log.AddLog(m_LogType, _logPrefix + " : RemoveApplications: removing application " + _applications[hostId].ToString() );
          // The bits are cleared before removal, so any code still holding this IpdApp sees no
          // applications afterwards.
          _applications[hostId].ResetApplications();
          _applications.Remove(hostId);
        }
        finally
        {
          Monitor.Exit(((ICollection)this._applications).SyncRoot);
        }

        // Notification happens after the lock is released; an unknown host returns false earlier
        // and sends nothing.
        if (OnApplicationsListChanged != null)
          OnApplicationsListChanged.Invoke(null, null);

        SendApplicationsListChangedToAllHandlers(hostId);
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }
    public bool RemoveApplication(uint hostId, byte application)
    {
      try
      {
        Monitor.Enter(((ICollection)this._applications).SyncRoot);
        try
        {
          if(!_applications.ContainsKey(hostId))
          {
            CLog.Log.AddError(m_LogType, _logPrefix + " : RemoveApplication: host not found " + hostId.ToString());
            return false;
          }
          // An id of 16 or above is logged and ignored inside IpdApp, but the log line, event and
          // handler notification below still run.
          _applications[hostId].UnsetApplication(application);
          CLog.Log.AddLog(m_LogType, _logPrefix + " : " + 
            String.Format("RemoveApplication: host {0} application {1}", 
            hostId.ToString(), ((SocketStaticType)application).ToString() ) );

          if (OnApplicationsListChanged != null)
            OnApplicationsListChanged.Invoke(null, null);

          // Here the handler lock is taken while the dictionary lock is still held.
          SendApplicationsListChangedToAllHandlers(hostId);
        }
        finally
        {
          Monitor.Exit(((ICollection)this._applications).SyncRoot);
        }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }
    /// <summary>
    /// Returns the host's ids in ascending order, e.g. bits for 1 and 3 give [1, 3]; an unknown
    /// host gives an empty array and an exception gives null.
    /// </summary>
    public byte[] GetApplications(uint hostId)
    {
      List<byte> listApp;
      try
      {

      listApp = new List<byte>();

      lock (((ICollection)this._applications).SyncRoot)
      {
      if(!_applications.ContainsKey(hostId))
      {
        if(Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : GetApplications: no application for host " + hostId.ToString());
      }
      else
      {
        IpdApp app = _applications[hostId];
        foreach(byte appli in app.Applications)
        {
          listApp.Add(appli);
        }
      }
      }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return null;
      }
      byte[] ret = new byte[listApp.Count];
      listApp.CopyTo(ret);
      return ret;
    }

    /// <summary>
    /// The comparison is by position, so the remote array must be ascending and free of duplicates
    /// to match: local {1, 3} against [3, 1] is false. A null remote array throws inside and gives
    /// false.
    /// </summary>
    public bool IsSameApplicationsList( uint remoteHostId, byte[] remoteApplications )
    {
      try
      {
      byte[] applications = GetApplications(remoteHostId);
      if(applications.Length != remoteApplications.Length)
        return false;
      int i;
      for(i=0; i<remoteApplications.Length; i++)
      {
        if(applications[i] != remoteApplications[i])
          return false;
      }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
      return false;
    }
      return true;
    }

    /// <summary>
    /// Returns the ids set locally for the host that the remote list lacks. Example: remote [1, 2],
    /// local {2, 5} gives [5]. An unknown host is treated as having no applications, giving an
    /// empty array, and remote ids of 16 or above are dropped. Null on error.
    /// </summary>
    public byte[] GetApplicationsListDifference( uint remoteHostId, byte[] remoteApplications )
    {
      byte[] ret = null;
      try
      {
      IpdApp app = new IpdApp();
      app.SetApplications(remoteApplications);
      IpdApp localApp;
      List<byte> diffList;
      lock (((ICollection)this._applications).SyncRoot)
      {
      if(!_applications.ContainsKey(remoteHostId))
      {
        localApp = new IpdApp();
      }
      else
      {
        localApp = _applications[remoteHostId];
      }
      // ApplicationsDiff returns ids present in its argument but absent from the object it is
      // called on, so localApp is the argument here.
      diffList = app.ApplicationsDiff( localApp );
      }
      ret = new byte[diffList.Count];
      diffList.CopyTo(ret);
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
      }
      return ret;
    }

    // associate an application to a host
    public bool SetApplication(uint hostId, byte application)
    {
      try
      {
        return SetApplication(hostId, application, true);
      }
      catch(Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
    }
    // dissociate an application from a host
    private bool UnsetApplication(uint hostId, byte application)
    {
      try
      {
        return SetApplication(hostId, application, false);
      }
      catch(Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
    }

    /// <summary>
    /// Shared body of the public set and private unset wrappers; set selects between the two.
    /// </summary>
    private bool SetApplication(uint hostId, byte application, bool set)
    {
      try
      {
        IpdApp app;
        lock (((ICollection)this._applications).SyncRoot)
        {
        if(!_applications.ContainsKey(hostId))
        {
          if(Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : SetApplication: add host " + hostId.ToString() );
          app = new IpdApp(hostId);
          // AddApplication takes the same lock again, which Monitor allows on the same thread; for
          // a new host it also raises the event, so the event fires twice in that case.
          if(!AddApplication(app))
            return false;
        }
        else
        {
          app = _applications[hostId];
        }
        if(set)
        {
          // Setting an id that is already set is refused with false, and no notification is sent.
          // Unsetting has no such check.
          if(app.GetApplication(application))
          {
            CLog.Log.AddError(m_LogType, _logPrefix + " : SetApplication: application already set " + application);
            return false;
          }
          app.SetApplication(application);
        }
        else
        {
          app.UnsetApplication(application);
        }
        }

        // Event and handler notifications happen only after the lock is released.
        if (OnApplicationsListChanged != null)
          OnApplicationsListChanged.Invoke(null, null);

        SendApplicationsListChangedToAllHandlers(hostId);
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }

    // associate a list of applications to a host
    public bool SetApplications(uint hostId, byte[] applications)
    {
      try
      {
        IpdApp app;
        lock (((ICollection)this._applications).SyncRoot)
        {
        if(!_applications.ContainsKey(hostId))
        {
          CLog.Log.AddLog(m_LogType, _logPrefix + " : SetApplications: add host " + hostId.ToString() );
          app = new IpdApp(hostId);
          if(!AddApplication(app))
            return false;
        }
        else
        {
          app = _applications[hostId];
        }

        app.ResetApplications();
        app.SetApplications(applications);
        }

        if (OnApplicationsListChanged != null)
          OnApplicationsListChanged.Invoke(null, null);

        SendApplicationsListChangedToAllHandlers(hostId);
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }

    public bool AddIpdCommHandler(IpdCommHandler handler)
    {
      int i;
      try
      {
        Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
        try
        {
          for(i=0; i<this._ipdCommHandlers.Count; i++)
          {
            // Any handler with the same Application is closed with Close(false) and dropped, so
            // the newest handler replaces older ones for that id.
            if(this._ipdCommHandlers[i].Application == handler.Application)
            {
              this._ipdCommHandlers[i].Close(false);
              this._ipdCommHandlers.RemoveAt(i);
              // Step back because RemoveAt shifts the next item into the current slot.
              i--;
            }
          }
          this._ipdCommHandlers.Add(handler);
        }
        finally
        {
          Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
        }
        // The count is read after the lock is released, so another thread may already have changed
        // it.
        CLog.Log.AddLog(m_LogType, _logPrefix + " : AddIpdCommHandler: handler added #" + this._ipdCommHandlers.Count.ToString() );
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }
    /// <summary>
    /// Matches by Application value, not by reference, so a newer handler registered for the same
    /// id is removed too; removed handlers are not closed here.
    /// </summary>
    public bool RemoveIpdCommHandler(IpdCommHandler handler)
    {
      int i;
      try
      {
        Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
        try
        {
          for(i=0; i<this._ipdCommHandlers.Count; i++)
          {
            if(this._ipdCommHandlers[i].Application == handler.Application)
            {
              this._ipdCommHandlers.RemoveAt(i);
              i--;
            }
          }
        }
        finally
        {
          Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
        }
        CLog.Log.AddLog(m_LogType, _logPrefix + " : RemoveIpdCommHandler: handler " + handler.ToString() + " removed" );
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns a copy so callers can iterate without the lock; null when the copy fails, which
    /// BroadcastDataToAllHandler checks for.
    /// </summary>
    public List<IpdCommHandler> GetAllHandler()
    {
      try
      {
        List<IpdCommHandler> ret = new List<IpdCommHandler>();
        Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
        try
        {
          ret.AddRange(this._ipdCommHandlers);
        }
        finally
        {
          Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
        }
        return ret;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
        return null;
      }
    }

    public IpdCommHandler GetHandler(byte application)
    {
      IpdCommHandler ret = null;
      try
      {
      int i;
      IpdCommHandler tmp;
      Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
      try
      {
        // Scans from the end so the most recently added match wins; returns null when no handler
        // has this application id.
        for(i=this._ipdCommHandlers.Count-1; i>=0; i--)
        {
          tmp  = this._ipdCommHandlers[i];
          if(tmp.Application == application)
          {
            ret = tmp;
            break;
          }
        }
      }
      finally
      {
         Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
      }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return null;
      }
      return ret;
    }

    public void SendApplicationsListChangedToAllHandlers(uint hostId)
    {
      try 
      { 
        if(Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : SendApplicationsListChangedToAllHandlers " + hostId.ToString());
        // The GUI message is shown before any handler is notified.
        GuiController.Current.DisplayGuiMessage("ApplicationsListChanged " + hostId.ToString());
        Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
        try
        {
          // The loop sits inside the outer try, so an exception from one handler skips every
          // handler after it.
          foreach(IpdCommHandler handler in this._ipdCommHandlers)
          {
            handler.SendApplicationsListChanged(hostId);
          }
        }
        finally
        {
          Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
        }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
      }
    }
    /// <summary>
    /// Same pattern as the applications notice: GUI message first, then each handler under the
    /// handler lock, with the first exception ending the loop.
    /// </summary>
    public void SendHostsListChangedToAllHandlers()
    {
      try 
      {
        if(Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : SendHostsListChangedToAllHandlers");
        GuiController.Current.DisplayGuiMessage("HostsListChanged");
        Monitor.Enter(((ICollection)this._ipdCommHandlers).SyncRoot);
        try
        {
          foreach(IpdCommHandler handler in this._ipdCommHandlers)
          {
            handler.SendHostsListChanged();
          }
        }
        finally
        {
          Monitor.Exit(((ICollection)this._ipdCommHandlers).SyncRoot);
        }
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
      }
    }

    /// <summary>
    /// Raised with null sender and null arguments, synchronously on the thread making the change.
    /// </summary>
    public event EventHandler OnApplicationsListChanged;
 
  }
  // applications list, sent to client
  [Serializable()]
  public class IpdAppData
  {
    private uint _hostId;
    private List<byte> _applications;
    public IpdAppData(uint hostId, List<byte> applications)
    {
      _hostId = hostId;
      _applications = applications;
    }
    public uint HostId
    {
      get{return _hostId;}
    }
    public List<byte> Applications
    {
      get{return _applications;}
    }
  }

  /// <summary>
  /// One host's application set, stored as bits with id n at mask 2^n.
  /// </summary>
  public class IpdApp
  {
    // LogType
    static int m_LogType = 95;

  /// <summary>
  /// Valid application ids are 0 to 15; CheckApplicationId rejects any higher byte value.
  /// </summary>
  public const int MaxApplications = 16;

  private uint _hostId;
  private BitVector32 _applications;  // BitVector32 only accept 32 segments

  private string _logPrefix = "IpdApp";
  public IpdApp()
  {
    try
    {
    _applications = new BitVector32();
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
  }

  /// <summary>
  /// The bits field is a struct, so it starts with every bit clear even though this constructor
  /// never assigns it.
  /// </summary>
  public IpdApp(uint hostId)
  {
    _hostId = hostId;
  }

  public uint HostId
  {
    get{return _hostId;}
  }

  public void ResetApplications()
  {
    try
    {
    _applications = new BitVector32();
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
  }

  private bool CheckApplicationId(byte application)
  {
    return application < MaxApplications;
  }

  /// <summary>
  /// Returns a bit mask, not a position, because the BitVector32 int indexer reads and writes by
  /// mask: id 3 gives 8 and id 0 gives 1.
  /// </summary>
  private int GetBitmapIndex(byte application)
  {
    return (int)Math.Pow(2, application);
  }

  public bool GetApplication(byte application)
  {
    try
    {
    // Out-of-range ids read as not set instead of failing.
    if(!CheckApplicationId(application))
    {
      return false;
    }
    return _applications[GetBitmapIndex( application )];
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
      return false;
    }
  }

  public void SetApplication(byte application)
  {
    try
    {
    if(!CheckApplicationId(application))
    {
      CLog.Log.AddError(m_LogType, "SetApplication: invalid application " + application);
      return;
    }
    // Only the bit for this id changes; the other ids keep their state.
    _applications[GetBitmapIndex( application )] = true;
    if (Config.LogDebugInfo)
    {
    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + 
      String.Format("SetApplication: {0} {1}",((SocketStaticType)application).ToString(),this.ToString()));
    }
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
  }
  /// <summary>
  /// Ids are added on top of the current bits, without clearing first; an invalid id is logged and
  /// skipped while the rest are still applied. A null array is caught and logged.
  /// </summary>
  public void SetApplications(byte[] applications)
  {
    try
    {
    foreach(byte application in applications)
    {
      this.SetApplication(application);
    }
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
  }
  public void UnsetApplication(byte application)
  {
    try
    {
    if(!CheckApplicationId(application))
    {
      CLog.Log.AddError(m_LogType, "UnsetApplication: invalid application " + application);
      return;
    }
    _applications[GetBitmapIndex( application )] = false;
    if (Config.LogDebugInfo)
    {
    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + 
      String.Format("UnsetApplication: {0} {1}",((SocketStaticType)application).ToString(),this.ToString()));
    }
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
  }
  // returns a list of applications present in app but not in this objet 
  public List<byte> ApplicationsDiff( IpdApp app )
  {
    // Checks every mask 1, 2, 4 up to 32768. Example: argument bits {2, 5} and this object's bits
    // {1, 2} give [5]. Null on error, including a null argument.
    List<byte> ret;
    try
    {

    ret = new List<byte>();

    int i;
    int bitmap;
    for(i=0; i<MaxApplications; i++)
    {
      bitmap  = (int)Math.Pow(2, i);
      if(app.ApplicationsBitmap[bitmap] == true && _applications[bitmap] == false)
      {
        ret.Add((byte)i);
      }
    }
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
      return null;
    }
    return ret;
  }
  
  /// <summary>
  /// Returns the struct by value, so changing the result does not change this object.
  /// </summary>
  public BitVector32 ApplicationsBitmap
  {
    get{return _applications;}
  }
  /// <summary>
  /// Builds a new ascending list on each read, e.g. bits 0b1010 give [1, 3].
  /// </summary>
  public List<byte> Applications
  {
    get 
    {
      try
      {
      List<byte> applicationsList = new List<byte>();
      int i;
      int bitmap;
      for(i=0; i<MaxApplications; i++)
      {
        bitmap  = (int)Math.Pow(2, i);
        if(_applications[bitmap] == true)
        {
          applicationsList.Add((byte)i);
        }
      }
      return applicationsList;
      }
      catch (Exception ex)
      {
        try { CLog.Log.AddException(m_LogType, ex); }
        catch { }
        return null;
      }
    }
  }
  /// <summary>
  /// Equality depends on host id alone, so two objects for one host are equal whatever their
  /// applications; null or a non-IpdApp object throws inside and yields false.
  /// </summary>
  public override bool Equals(object obj)
  {
    try
    {
      return this._hostId == ((IpdApp)obj).HostId;
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
      return false;
    }
  }
  /// <summary>
  /// Hashes only the host id, which keeps it consistent with Equals.
  /// </summary>
  public override int GetHashCode()
  {
    try
    {
      return _hostId.GetHashCode();
    }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
    }
    return 0;
  }
  public override string ToString()
  {
      // Output combines the host id and the bit vector's own text form.
      try { return String.Format("IpdApp {0} {1}", _hostId.ToString(), _applications.ToString()); }
    catch (Exception ex)
    {
      try { CLog.Log.AddException(m_LogType, ex); }
      catch { }
      return "";
    }
  }
  }
}
