/*
 * Declares the contracts and enums of a monitoring service. A component implements
 * IInfraMonitorable: it reports its name, fills a grid of named values and a set of column lists
 * at a requested level of detail, and runs commands sent by a client session. IInfraMonitorManager
 * registers such components under int IDs and offers every call of IInfraMonitoringRemoteObject,
 * the side a client reaches: take a session ID, list components, read their data, send commands,
 * poll waiting messages and free the session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  /// <summary>
  /// Kind of the object a command belongs to; GridValue and ListValue are the names the grid and
  /// the list give their own commands.
  /// </summary>
  public enum InfraValueType
  {
    Grid,
    List,
    /// <summary>
    /// The aliases share values, Grid and GridValue are both 0, List and ListValue both 1, so the
    /// names compare equal and a switch can use only one of each pair.
    /// </summary>
    GridValue = Grid,
    ListValue = List,
    /// <summary>
    /// Follows ListValue, so its value is 2.
    /// </summary>
    InfraValueType_EVENT,
  }

  /// <summary>
  /// Level of detail asked by a monitoring client, and the type of a message.
  /// </summary>
  public enum InfraMonitoringType
  {
    Client,
    Debug,
    SubError,
    /// <summary>
    /// Equal to Debug, value 1; Client is 0 and SubError is 2.
    /// </summary>
    INFRA_MONITORING_DETAIL = Debug,
  }

  /// <summary>
  /// Application that publishes its monitoring.
  /// </summary>
  public enum InfraApplicationList
  {
    /// <summary>
    /// Values follow declaration order, from 0 for IPDIRECTOR to 12 for DBACTIVEXSERVER; inserting
    /// or moving a member renumbers the ones after it.
    /// </summary>
    IPDIRECTOR,
    SYNCHRODBSERVER,
    IPROUTER,
    IPSCHEDULER,
    VTRSERVER,
    IPDRIVE,
    IPRCROUTER,
    IPWSSERVICE,
    APPCLIENT,
    IPBROWSESERVER,
    IPBROWSECONFIGURATOR,
    CLIPLOGGING,
    DBACTIVEXSERVER,
  }

  /// <summary>
  /// A component that shows its state to the monitoring and takes its commands.
  /// </summary>
  public interface IInfraMonitorable
  {
    string GetName();
    /// <summary>
    /// Grid and lists are passed by ref, so an implementation may fill the objects given or replace
    /// them, and the caller reads the variables back afterwards.
    /// </summary>
    void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List);
    void ExecuteCommand(int _IDSession, IInfraCommand _Command);
  }

  public interface IInfraCommand
  {
    InfraValueType Type { get; }
    int ID { get; }
    int NumCommand { get; }
    int NumRow { get; set; }
    string[] RowData { get; set; }
    string Description { get; }
  }

  public interface IInfraListCommand
  {
    List<IInfraCommand> ListCommand { get; }
    void AddCommand(int _id, string _description);
  }

  public interface IInfraItemBase
  {
    string Value { get; set; }
    Color Color { get; set; }
  }

  public interface IInfraGridItem : IInfraItemBase
  {
    string Name { get; set; }
  }

  public interface IInfraGrid : IInfraListCommand
  {
    List<IInfraGridItem> ListValue { get; }
    void AddValue(string _name, string _value);
    void AddValue(string _name, string _value, Color _color);
  }

  public interface IInfraListItem
  {
    List<IInfraItemBase> ListValue { get; }
    void AddValue(string _value);
    void AddValue(string _value, Color _color);
  }

  public interface IInfraList : IInfraListCommand
  {
    int ID { get; }
    string Name { get; }
    List<string> ColumnName { get; }
    List<IInfraListItem> ListValue { get; }
    void AddColumn(string _name);
    void AddRow(string[] _params);
    /// <summary>
    /// The color comes first because the cell values are a params array, which must be the last
    /// parameter.
    /// </summary>
    void AddRow(Color _color, params string[] _params);
    void AddRow(IInfraListItem _listItem);
  }

  public interface IInfraLists
  {
    List<IInfraList> List { get; }
    void AddList(IInfraList _list);
    IInfraList CreateNewList(int _id, string _name);
  }

  public interface IInfraMessage : IInfraItemBase
  {
    int ID { get; set; }
    DateTime Time { get; set; }
    int IDComponent { get; set; }
    InfraMonitoringType Type { get; set; }
  }

  public interface IInfraMonitorableComponent
  {
    int ID { get; }
    string Name { get; }
  }

  public interface IInfraMonitorableListElem
  {
    int ID { get; }
    IInfraMonitorable Component { get; }
  }

  public interface IInfraMonitorableList
  {
    bool AddComponent(IInfraMonitorable _component);
    bool RemoveComponent(IInfraMonitorable _component);
    int IsRegister(IInfraMonitorable _component);
    int GetID(IInfraMonitorable _component);
    IInfraMonitorableComponent[] GetMonitorableComponent();
    IInfraMonitorable Find(int _id);
    void Clear();
  }

  /// <summary>
  /// What a monitoring client reaches over remoting ("MonitorManager").
  /// </summary>
  public interface IInfraMonitoringRemoteObject
  {
    int GetIDSession();
    void FreeIDSession(int _idSession);
    IInfraMonitorableComponent[] GetComponentList();
    /// <summary>
    /// Here the component is named by its ID, whereas IInfraMonitorable.GetData is called on the
    /// component itself.
    /// </summary>
    void GetData(int _idComponent, InfraMonitoringType _type, ref IInfraGrid _grid, ref IInfraLists _list);
    void ExecuteCommand(int _idSession, int _idComponent, IInfraCommand _command);
    bool IsMessageWaiting(int _idSession);
    IInfraMessage[] GetMessageWaiting(int _idSession);
    string GetName(int _idComponent);
  }

  public interface IInfraMonitorManager
  {
    void Init(int _port, InfraApplicationList _application, string _login, string _password, bool _enableRemotingSecurity);
    /// <summary>
    /// The overloads pair up: with or without a session ID, and with a full IInfraMessage or only
    /// its text.
    /// </summary>
    void SendMessage(IInfraMonitorable _component, int _idSession, IInfraMessage _message);
    void SendMessage(IInfraMonitorable _component, int _idSession, string _message);
    void SendMessage(IInfraMonitorable _component, IInfraMessage _message);
    void SendMessage(IInfraMonitorable _component, string _message);
    bool RegisterMe(IInfraMonitorable _component);
    bool UnRegisterMe(IInfraMonitorable _component);
    int GetID(IInfraMonitorable _component);
    IInfraMonitoringRemoteObject GetLocalObject(IInfraMonitorable _component);
    /// <summary>
    /// These hand out instances of the list contracts, so a GetData implementation can fill
    /// containers built by the manager.
    /// </summary>
    IInfraLists GetNewILists();
    IInfraList GetNewIList(int _id, string _name);
    int GetNewIDSession();
    void FreeIDSession(int _IDSession);
    string GetName(int _IDComponent);
    bool IsMessageWaiting(int _IDSession);
    IInfraMonitorableComponent[] GetComponentList();
    void GetData(int _IDComponent, InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List);
    void ExecuteCommand(int _IDSession, int _IDComponent, IInfraCommand _Command);
    IInfraMessage[] GetMessageWaiting(int _IDSession);
  }
}
