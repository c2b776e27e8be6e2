/*
 * Binds each ILogic...Static interface to a concrete internal class derived from CommandEvent<T>,
 * where T is the matching per-message logic interface. Every class but one has an empty body, so
 * its behaviour comes entirely from CommandEvent<T>. IpClientVtrNotifyStatic adds one event.
 * Handlers subscribe to it, and the owner raises it with a sender and an ILogicMachineIdMaskVtr
 * payload, getting back one bool that merges every handler's answer. A caller can ask whether any
 * handler is attached before raising.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  #region IpClientVtrNotifyStatic
  /// <summary>
  /// Holds the single accept hook for the VTR notify-info message, on top of what
  /// CommandEvent&lt;ILogicIpClientVtrNotify&gt; supplies.
  /// </summary>
  internal class IpClientVtrNotifyStatic : CommandEvent<ILogicIpClientVtrNotify>, ILogicIpClientVtrNotifyStatic
  {

    /// <summary>
    /// Created once per instance and never reassigned, so subscriptions made through the event
    /// below last as long as the object; the false given to the constructor is passed on unchanged.
    /// </summary>
    private IPEventReturn<ILogicIpClientVtrNotify, ILogicMachineIdMaskVtr, bool> m_AcceptMsg_CMD_NOTIFY_INFO_V1 = new IPEventReturn<ILogicIpClientVtrNotify, ILogicMachineIdMaskVtr, bool>(false);
    /// <summary>
    /// Forwards add and remove straight to the wrapped IPEventReturn, so subscribers never touch
    /// the field and cannot raise the event themselves.
    /// </summary>
    public event IPEventReturn<ILogicIpClientVtrNotify, ILogicMachineIdMaskVtr, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_V1 { add { m_AcceptMsg_CMD_NOTIFY_INFO_V1.eEvent += value; } remove { m_AcceptMsg_CMD_NOTIFY_INFO_V1.eEvent -= value; } }
    /// <summary>
    /// Raises the event and collapses the returned values with Exists(IsTrue): the result is true
    /// once any handler's value passes IsTrue. For example, answers false, true, false give true,
    /// and answers all false give false. An empty set of returned values gives false as well.
    /// </summary>
    public bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_V1 (ILogicIpClientVtrNotify sender, ILogicMachineIdMaskVtr _data) { return m_AcceptMsg_CMD_NOTIFY_INFO_V1.RaiseEvent(sender, _data).ReturnValue.Exists(IsTrue); }
    /// <summary>
    /// Lets a caller tell "no handler attached" apart from "every handler declined", which the bool
    /// from the raise method cannot show.
    /// </summary>
    public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_V1 () { return m_AcceptMsg_CMD_NOTIFY_INFO_V1.IsSomeoneListening(); }

  }
  #endregion
  #region IpClientXMLUnitNotifyStatic
  /// <summary>
  /// Adds nothing to CommandEvent&lt;ILogicIpClientXMLUnitNotify&gt;; it gives
  /// ILogicIpClientXMLUnitNotifyStatic a concrete implementing type.
  /// </summary>
  internal class IpClientXMLUnitNotifyStatic : CommandEvent<ILogicIpClientXMLUnitNotify>, ILogicIpClientXMLUnitNotifyStatic
  {

  }
  #endregion
  #region LsmManagementCommandStatic
  internal class LsmManagementCommandStatic : CommandEvent<ILogicLsmManagementCommand>, ILogicLsmManagementCommandStatic
  {

  }
  #endregion
  #region MulticamConfigCommandStatic
  /// <summary>
  /// The Multicam classes from here down follow the same empty pattern, one per message area and
  /// direction (Command, Notify, Respond), each relying on its base for every member.
  /// </summary>
  internal class MulticamConfigCommandStatic : CommandEvent<ILogicMulticamConfigCommand>, ILogicMulticamConfigCommandStatic
  {

  }
  #endregion
  #region MulticamConfigRespondStatic
  internal class MulticamConfigRespondStatic : CommandEvent<ILogicMulticamConfigRespond>, ILogicMulticamConfigRespondStatic
  {

  }
  #endregion
  #region MulticamDBClipCommandStatic
  internal class MulticamDBClipCommandStatic : CommandEvent<ILogicMulticamDBClipCommand>, ILogicMulticamDBClipCommandStatic
  {

  }
  #endregion
  #region MulticamDBClipNotifyStatic
  internal class MulticamDBClipNotifyStatic : CommandEvent<ILogicMulticamDBClipNotify>, ILogicMulticamDBClipNotifyStatic
  {

  }
  #endregion
  #region MulticamDBClipRespondStatic
  internal class MulticamDBClipRespondStatic : CommandEvent<ILogicMulticamDBClipRespond>, ILogicMulticamDBClipRespondStatic
  {

  }
  #endregion
  #region MulticamGPICommandStatic
  internal class MulticamGPICommandStatic : CommandEvent<ILogicMulticamGPICommand>, ILogicMulticamGPICommandStatic
  {

  }
  #endregion
  #region MulticamGPIRespondStatic
  internal class MulticamGPIRespondStatic : CommandEvent<ILogicMulticamGPIRespond>, ILogicMulticamGPIRespondStatic
  {

  }
  #endregion
  #region MulticamNetCommandStatic
  internal class MulticamNetCommandStatic : CommandEvent<ILogicMulticamNetCommand>, ILogicMulticamNetCommandStatic
  {

  }
  #endregion
  #region MulticamNetNotifyStatic
  internal class MulticamNetNotifyStatic : CommandEvent<ILogicMulticamNetNotify>, ILogicMulticamNetNotifyStatic
  {

  }
  #endregion
  #region MulticamNetRespondStatic
  internal class MulticamNetRespondStatic : CommandEvent<ILogicMulticamNetRespond>, ILogicMulticamNetRespondStatic
  {

  }
  #endregion
  #region MulticamPlayCommandStatic
  internal class MulticamPlayCommandStatic : CommandEvent<ILogicMulticamPlayCommand>, ILogicMulticamPlayCommandStatic
  {

  }
  #endregion
  #region MulticamPlaylistCommandStatic
  internal class MulticamPlaylistCommandStatic : CommandEvent<ILogicMulticamPlaylistCommand>, ILogicMulticamPlaylistCommandStatic
  {

  }
  #endregion
  #region MulticamPlaylistNotifyStatic
  internal class MulticamPlaylistNotifyStatic : CommandEvent<ILogicMulticamPlaylistNotify>, ILogicMulticamPlaylistNotifyStatic
  {

  }
  #endregion
  #region MulticamPlaylistRespondStatic
  internal class MulticamPlaylistRespondStatic : CommandEvent<ILogicMulticamPlaylistRespond>, ILogicMulticamPlaylistRespondStatic
  {

  }
  #endregion
  #region MulticamPlayRespondStatic
  internal class MulticamPlayRespondStatic : CommandEvent<ILogicMulticamPlayRespond>, ILogicMulticamPlayRespondStatic
  {

  }
  #endregion
  #region MulticamRecCommandStatic
  internal class MulticamRecCommandStatic : CommandEvent<ILogicMulticamRecCommand>, ILogicMulticamRecCommandStatic
  {

  }
  #endregion
  #region MulticamRecRespondStatic
  internal class MulticamRecRespondStatic : CommandEvent<ILogicMulticamRecRespond>, ILogicMulticamRecRespondStatic
  {

  }
  #endregion
  #region MulticamSystemCommandStatic
  internal class MulticamSystemCommandStatic : CommandEvent<ILogicMulticamSystemCommand>, ILogicMulticamSystemCommandStatic
  {

  }
  #endregion
  #region MulticamSystemRespondStatic
  internal class MulticamSystemRespondStatic : CommandEvent<ILogicMulticamSystemRespond>, ILogicMulticamSystemRespondStatic
  {

  }
  #endregion
  #region MulticamTimeLineCommandStatic
  internal class MulticamTimeLineCommandStatic : CommandEvent<ILogicMulticamTimeLineCommand>, ILogicMulticamTimeLineCommandStatic
  {

  }
  #endregion
  #region MulticamTimelineNotifyStatic
  internal class MulticamTimelineNotifyStatic : CommandEvent<ILogicMulticamTimelineNotify>, ILogicMulticamTimelineNotifyStatic
  {

  }
  #endregion
  #region MulticamTimelineRespondStatic
  internal class MulticamTimelineRespondStatic : CommandEvent<ILogicMulticamTimelineRespond>, ILogicMulticamTimelineRespondStatic
  {

  }
  #endregion
  #region NACKRespondStatic
  /// <summary>
  /// NACK and Processing responses get their own empty classes too, so each response kind stays
  /// behind a distinct interface.
  /// </summary>
  internal class NACKRespondStatic : CommandEvent<ILogicNACKRespond>, ILogicNACKRespondStatic
  {

  }
  #endregion
  #region ProcessingRespondStatic
  internal class ProcessingRespondStatic : CommandEvent<ILogicProcessingRespond>, ILogicProcessingRespondStatic
  {

  }
  #endregion
  #region SystemCommandStatic
  /// <summary>
  /// As with the others, every member that ILogicSystemCommandStatic requires must already be
  /// supplied by CommandEvent&lt;ILogicSystemCommand&gt;, since none is declared here and the class
  /// is not abstract.
  /// </summary>
  internal class SystemCommandStatic : CommandEvent<ILogicSystemCommand>, ILogicSystemCommandStatic
  {

  }
  #endregion
}
