/*
 * Converts drag-and-drop exchange data and video-recorder controller details between this layer's
 * objects and their counterparts built by LogicFactory. Each class keeps the logic object it last
 * received or created: From clones the incoming object and copies its values out, and To writes
 * the current values back into that same kept instance and returns it. For the exchange list, From
 * also rebuilds the item list through the control factory, and To clears and refills the logic
 * list from it. Any exception in From or To is logged under the class's log tag instead of being
 * thrown, so a failed call can leave values partly copied.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  #region ExchangeObjects

  /// <summary>
  /// A list of exchange items plus the window, component and provider they were dragged from; items
  /// and source details move together through From and To.
  /// </summary>
  [Serializable]
  internal class ExchangeObjectsInternal : List<ICtrlExchangeObjectInternal>,
    ICtrlExchangeObjectsInternal, ICtrlDataBaseInternal<ILogicExchangeObjects>
  {
    #region Membres privés

    /// <summary>
    /// The logic object kept between From and To; To reuses it, so repeated To calls return the
    /// same instance, updated in place.
    /// </summary>
    private ILogicExchangeObjects m_ExchangeObjects;

    #endregion

    #region ICtrlExchangeObjects Membres

    public Guid SourceWindow
    {
      get;
      set;
    }

    public CtrlDragDropComponent SourceComponent
    {
      get;
      set;
    }

    public ICtrlDragDropProvider SourceController
    {
      get;
      set;
    }

    #endregion

    /// <summary>
    /// Reset puts the source details in their empty state: empty Guid, component None and no
    /// provider.
    /// </summary>
    public ExchangeObjectsInternal()
      : base()
    {
      Reset();
    }

    /// <summary>
    /// Tag passed to the log with every exception caught in From or To.
    /// </summary>
    private string m_LogType = "ExchangeObjectsInternal";

    #region ICtrlDataBaseIn<ILogicExchangeObjects> Membres

    private void Reset()
    {
      SourceWindow = Guid.Empty;
      SourceComponent = CtrlDragDropComponent.None;
      SourceController = null;
    }

    /// <summary>
    /// A null argument only resets the source details and leaves the existing items and the kept
    /// logic object as they are.
    /// </summary>
    public void From(ILogicExchangeObjects _obj)
    {
      try
      {
        if (_obj != null)
        {
          // Cloning means later changes to the caller's object do not reach the kept copy that To
          // writes into.
          m_ExchangeObjects = (ILogicExchangeObjects)_obj.Clone();
          SourceWindow = m_ExchangeObjects.SourceWindow;
          // The component enum is converted between the two layers' types, both here and in To.
          SourceComponent = CtrlStaticInternal.Instance.DragDropManagementSLEnumConversion.ConvertLogicDragDropComponent(m_ExchangeObjects.SourceComponent);
          // A provider is built through the factory only when the source has one, so a null source
          // controller stays null on this side.
          if (m_ExchangeObjects.SourceController != null)
          {
            SourceController = CtrlFactoryInternal.Instance.CreateICtrlDragDropProvider("CtrlData:ExchangeObjects");
            SourceController.From(m_ExchangeObjects.SourceController);
          }
          else
          {
            SourceController = null;
          }

          // Clear before refilling, so calling From twice does not duplicate items.
          Clear();
          ICtrlExchangeObjectInternal l_item;
          // Items are read from the caller's object, not from the clone; each gets a new control
          // item built by the factory and filled by its own From.
          foreach (ILogicExchangeObject l_ExchangeObject in _obj)
          {
            l_item = CtrlFactoryInternal.Instance.CreateICtrlExchangeObjectInternal("CtrlData:ExchangeObjects");
            l_item.From(l_ExchangeObject);
            Add(l_item);
          }
        }
        else
        {
          Reset();
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// With no earlier From, a new logic object is created first; if that creation throws, the
    /// logged exception leaves the return value null.
    /// </summary>
    public ILogicExchangeObjects To()
    {
      try
      {
        if (m_ExchangeObjects == null)
        {
          m_ExchangeObjects = LogicFactory.Instance.CreateILogicExchangeObjects("To");
        }

        m_ExchangeObjects.SourceWindow = SourceWindow;
        m_ExchangeObjects.SourceComponent = CtrlStaticInternal.Instance.DragDropManagementSLEnumConversion.ConvertLogicDragDropComponent(SourceComponent);
        if (SourceController != null)
        {
          m_ExchangeObjects.SourceController = SourceController.To();
        }
        else
        {
          m_ExchangeObjects.SourceController = null;
        }

        // Clearing first makes the logic list match this list exactly, in the same order, on every
        // call.
        m_ExchangeObjects.Clear();
        foreach (ICtrlExchangeObjectInternal l_item in this)
        {
          m_ExchangeObjects.Add(l_item.To());
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      // Returned even after a caught exception, so it may hold only the values copied before the
      // failure.
      return m_ExchangeObjects;
    }
    #endregion ICtrlDataBaseInternal<ILogicExchangeObjects> Membres
  }
  #endregion ExchangeObjects

  #region VTRControllerInfos

  /// <summary>
  /// Recorder and controller details for one video-recorder controller, exposed as properties that
  /// raise change notifications through the base class.
  /// </summary>
  internal class VTRControllerInfos : DataBase<ILogicVTRControllerInfos>,
    ICtrlVTRControllerInfosPrivate, ICtrlVTRControllerInfosInternal
  {
      /// <summary>
      /// Tag passed to the log with every exception caught in From or To.
      /// </summary>
      private const string m_logType = "VTRControllerInfos";

    #region Membres Privés
    private byte m_DefaultRecorderNum;
    private int m_DefaultRecorderSerialNumber;
    private string m_Description = "";
    private bool m_IsLinkedToREC;
    private bool m_IsRecConnected;
    private string m_Name = string.Empty;
    private Infrastructure.InfraLibrary.CIPRemoteConstants.OnlineStatus m_Online;
    private byte m_RecorderIndex;
    private UInt32 m_RecorderMachineID;
    private byte m_RecorderNum;
    private int m_RecorderSerialNumber;
    private byte m_VtrNum;
    private UInt32 m_VtrRoutageMachineNum;
    #endregion Membres Privés

    #region ICtrlVTRControllerInfosPrivate Membres
    /// <summary>
    /// The clone taken in From, or the instance created in To; To writes into it and returns it.
    /// </summary>
    public ILogicVTRControllerInfos SourceVTRController { get; private set; }
    #endregion ICtrlVTRControllerInfosPrivate Membres


    #region Accesseurs

    #region ICtrlVTRControllerInfosInternal Membres
    /// <summary>
    /// Each setter stores the value and raises OnPropertyChanged only when the value differs, so
    /// copying identical data in From raises no notifications.
    /// </summary>
    public byte DefaultRecorderNum
    {
      get
      {
        return m_DefaultRecorderNum;
      }
      set
      {
        if (m_DefaultRecorderNum != value)
        {
          m_DefaultRecorderNum = value;
          OnPropertyChanged("DefaultRecorderNum");
        }
      }
    }

    public int DefaultRecorderSerialNumber
    {
      get
      {
        return m_DefaultRecorderSerialNumber;
      }
      set
      {
        if (m_DefaultRecorderSerialNumber != value)
        {
          m_DefaultRecorderSerialNumber = value;
          OnPropertyChanged("DefaultRecorderSerialNumber");
        }
      }
    }

    /// <summary>
    /// The initial value is an empty string, so assigning null counts as a change and raises a
    /// notification.
    /// </summary>
    public string Description
    {
      get
      {
        return m_Description;
      }
      set
      {
        if (m_Description != value)
        {
          m_Description = value;
          OnPropertyChanged("Description");
        }
      }
    }

    public bool IsLinkedToREC
    {
      get
      {
        return m_IsLinkedToREC;
      }
      set
      {
        if (m_IsLinkedToREC != value)
        {
          m_IsLinkedToREC = value;
          OnPropertyChanged("IsLinkedToREC");
        }
      }
    }

    public bool IsRecConnected
    {
      get
      {
        return m_IsRecConnected;
      }
      set
      {
        if (m_IsRecConnected != value)
        {
          m_IsRecConnected = value;
          OnPropertyChanged("IsRecConnected");
        }
      }
    }

    public string Name
    {
      get
      {
        return m_Name;
      }
      set
      {
        if (m_Name != value)
        {
          m_Name = value;
          OnPropertyChanged("Name");
        }
      }
    }

    public Infrastructure.InfraLibrary.CIPRemoteConstants.OnlineStatus Online
    {
      get
      {
        return m_Online;
      }
      set
      {
        if (m_Online != value)
        {
          m_Online = value;
          OnPropertyChanged("Online");
        }
      }
    }

    public byte RecorderIndex
    {
      get
      {
        return m_RecorderIndex;
      }
      set
      {
        if (m_RecorderIndex != value)
        {
          m_RecorderIndex = value;
          OnPropertyChanged("RecorderIndex");
        }
      }
    }

    public UInt32 RecorderMachineID
    {
      get
      {
        return m_RecorderMachineID;
      }
      set
      {
        if (m_RecorderMachineID != value)
        {
          m_RecorderMachineID = value;
          OnPropertyChanged("RecorderMachineID");
        }
      }
    }

    public byte RecorderNum
    {
      get
      {
        return m_RecorderNum;
      }
      set
      {
        if (m_RecorderNum != value)
        {
          m_RecorderNum = value;
          OnPropertyChanged("RecorderNum");
        }
      }
    }

    public int RecorderSerialNumber
    {
      get
      {
        return m_RecorderSerialNumber;
      }
      set
      {
        if (m_RecorderSerialNumber != value)
        {
          m_RecorderSerialNumber = value;
          OnPropertyChanged("RecorderSerialNumber");
        }
      }
    }

    public byte VtrNum
    {
      get
      {
        return m_VtrNum;
      }
      set
      {
        if (m_VtrNum != value)
        {
          m_VtrNum = value;
          OnPropertyChanged("VtrNum");
        }
      }
    }

    public UInt32 VtrRoutageMachineNum
    {
      get
      {
        return m_VtrRoutageMachineNum;
      }
      set
      {
        if (m_VtrRoutageMachineNum != value)
        {
          m_VtrRoutageMachineNum = value;
          OnPropertyChanged("VtrRoutageMachineNum");
        }
      }
    }
    #endregion ICtrlVTRControllerInfosInternal Membres
    #endregion Accesseurs

    #region ICtrlDataBaseInternal<ILogicVTRControllerInfos> Membres

    /// <summary>
    /// Only eight of the thirteen values are copied; IsRecConnected, RecorderIndex,
    /// RecorderMachineID, RecorderNum and RecorderSerialNumber keep their current values.
    /// </summary>
    public override void From(ILogicVTRControllerInfos _obj)
    {
      try
      {
        // A null argument throws here when Clone is called; the exception is logged and no
        // property is changed.
        SourceVTRController = (ILogicVTRControllerInfos)_obj.Clone();
        DefaultRecorderNum = SourceVTRController.DefaultRecorderNum;
        DefaultRecorderSerialNumber = SourceVTRController.DefaultRecorderSerialNumber;
        Description = SourceVTRController.Description;
        IsLinkedToREC = SourceVTRController.IsLinkedToREC;
        Name = SourceVTRController.Name;
        Online = SourceVTRController.Online;
        VtrNum = SourceVTRController.VtrNum;
        VtrRoutageMachineNum = SourceVTRController.VtrRoutageMachineNum;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_logType, ex);
      }
    }

    /// <summary>
    /// To writes back the same eight values From reads, so the other five never reach the logic
    /// object.
    /// </summary>
    public override ILogicVTRControllerInfos To()
    {
      // The null check sits outside the try, so an exception from the factory call is not caught
      // by this method's handler.
      if(SourceVTRController==null)
      {
        SourceVTRController = LogicFactory.Instance.CreateILogicVTRControllerInfos("CtrlVTRControllerInfos.To");
      }
      try
      {
        SourceVTRController.DefaultRecorderNum = DefaultRecorderNum;
        SourceVTRController.DefaultRecorderSerialNumber = DefaultRecorderSerialNumber;
        SourceVTRController.Description = Description;
        SourceVTRController.IsLinkedToREC = IsLinkedToREC;
        SourceVTRController.Name = Name;
        SourceVTRController.Online = Online;
        SourceVTRController.VtrNum = VtrNum;
        SourceVTRController.VtrRoutageMachineNum = VtrRoutageMachineNum;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_logType, ex);
      }

      // Repeated calls return the same instance, so every caller shares one object and sees later
      // updates to it.
      return SourceVTRController;
    }
    #endregion ICtrlDataBaseInternal<ILogicVTRControllerInfos> Membres

  }
  #endregion VTRControllerInfos
}
