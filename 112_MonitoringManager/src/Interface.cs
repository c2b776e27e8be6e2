/*
 * Contracts for the monitoring data and the remote entry point. IGrid and IList both extend
 * IListCommand, so either one carries its own commands, and IGridItem and IMessage build on
 * IItemBase's value and color. IMonitoringRemoteObject lets a client take a session id, list the
 * components, fill a grid and lists for one component, run a command and poll its waiting
 * messages. The session id keys both the message queue and commands, so GetIDSession comes first
 * and FreeIDSession last.
 */
using System;

namespace MonitoringManager
{
    /// <summary>
    /// Through ICloneable, Clone returns object, so callers cast the result back to ICommand.
    /// </summary>
    public interface ICommand : System.ICloneable
    {
        ValueType Type { get; }
        int ID { get; }
        int NumCommand { get; }
        int NumRow { get; set; }
        string[] RowData { get; set; }
        string Description { get; }
        /// <summary>
        /// Command and MonitorableComponent override this to return their description and name.
        /// </summary>
        string ToString();
    }
    public interface IGrid : IListCommand
    {
        System.Collections.Generic.List<IGridItem> ListValue { get; }
        void AddValue(string _Name, string _Value);
        void AddValue(string _Name, string _Value, System.Drawing.Color _Color);
    }
    public interface IGridItem : IItemBase
    {
        string Name { get; set; }
    }
    public interface IItemBase
    {
        string Value { get; set; }
        System.Drawing.Color Color { get; set; }
    }
    public interface IList : IListCommand
    {
        int ID { get; }
        string Name { get; }
        System.Collections.Generic.List<string> ColumnName { get; }
        System.Collections.Generic.List<IListItem> ListValue { get; }
        void AddColumn(string _Name);
        void AddRow(string[] _Params);
        void AddRow(System.Drawing.Color _Color, string[] _Params);
        void AddRow(IListItem _ListItem);
    }
    public interface IListCommand
    {
        System.Collections.Generic.List<ICommand> ListCommand { get; }
        void AddCommand(int _ID, string _Description);
    }
    public interface IListItem
    {
        System.Collections.Generic.List<IItemBase> ListValue { get; }
        void AddValue(string _Value);
        void AddValue(string _Value, System.Drawing.Color _Color);
    }
    public interface ILists
    {
        System.Collections.Generic.List<IList> List { get; }
        void AddList(IList _List);
        IList CreateNewList(int _ID, string _Name);
    }
    public interface IMessage : IItemBase
    {
        int ID { get; set; }
        System.DateTime Time { get; set; }
        int IDComponent { get; set; }
        MonitoringType Type { get; set; }
    }
    public interface IMonitorableComponent
    {
        int ID { get; }
        string Name { get; }
        string ToString();
    }
    public interface IMonitoringRemoteObject
    {
        int GetIDSession();
        void FreeIDSession(int _IDSession);
        IMonitorableComponent[] GetComponentList();
        /// <summary>
        /// Both containers are passed by ref, so the component may fill them or replace them with
        /// new instances.
        /// </summary>
        void GetData(int _IDComponent, MonitoringManager.MonitoringType _Type, ref IGrid _Grid, ref ILists _List);
        void ExecuteCommand(int _IDSession, int _IDComponent, MonitoringManager.ICommand _Command);
        bool IsMessageWaiting(int _IDSession);
        IMessage[] GetMessageWaiting(int _IDSession);
        string GetName(int _IDComponent);
    }
    public enum MonitoringType
    {
        Client,
        Debug,
    }
    public enum ValueType
    {
        Grid,
        List,
        /// <summary>Commands that are a button, a yes/no value, or a request for data.</summary>
        Button,
        Boolean,
        GET_DATA,
        /// <summary>
        /// These aliases share the values of Grid (0) and List (1), so General == Grid and Command
        /// == List compare equal and cannot both be switch cases.
        /// </summary>
        General = Grid, Command = List, // the names 135 and 008/012 give a grid and a list command
    }
}
