/*
 * Central creation point for the monitoring data objects. Each method packs its arguments into an
 * object array and passes it, with the concrete type, to the base class CreateInstance, then
 * returns the result through its interface. The classes in these files create one another through
 * FactoryPrivate.Instance rather than with new. The base is given the name "IPMonitoring".
 */
using System.Drawing;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  internal class FactoryPrivate : FactoryPrivateBase
  {
    /// <summary>
    /// Shared instance that every caller in these files uses.
    /// </summary>
    private static FactoryPrivate s_Instance = new FactoryPrivate();

    public static FactoryPrivate Instance
    {
      get { return s_Instance; }
    }
    public FactoryPrivate()
      : base("IPMonitoring")
    {
    }

    #region Command
    public IInfraCommand CreateNewCommand(InfraValueType _type, int _id, int _numCommand, string _description)
    {
      // The array order follows the Command constructor's parameter order (type, ID, command
      // number, description), so the two must change together.
      return base.CreateInstance<IInfraCommand>(typeof(Command), new object[] { _type, _id, _numCommand, _description });
    }
    public IInfraCommand CreateNewCommand(InfraValueType _type, int _id, int _numCommand, int _numRow, string _description)
    {
      // Five-value form that includes the row number; Command.Clone goes through this overload.
      return base.CreateInstance<IInfraCommand>(typeof(Command), new object[] { _type, _id, _numCommand, _numRow, _description });
    }
    #endregion

    #region InfraGrid
    public IInfraGrid CreateNewGrid()
    {
      // An empty array goes with the parameterless Grid constructor.
      return base.CreateInstance<IInfraGrid>(typeof(Grid), new object[] { });
    }
    #endregion
    #region GridItem
    public IInfraGridItem CreateNewGridItem(string _name, string _value)
    {
      return base.CreateInstance<IInfraGridItem>(typeof(GridItem), new object[] { _name, _value });
    }
    public IInfraGridItem CreateNewGridItem(string _name, string _value, Color _color)
    {
      return base.CreateInstance<IInfraGridItem>(typeof(GridItem), new object[] { _name, _value, _color });
    }
    #endregion

    #region InfraLists
    public IInfraLists CreateNewLists()
    {
      // CreateNewLists and CreateLists both build the same Lists type with no arguments.
      return base.CreateInstance<IInfraLists>(typeof(Lists), new object[] { });
    }
    #endregion
    #region InfraList
    public IInfraList CreateNewList(int _id, string _name)
    {
      // Lists.CreateNewList reaches this method, and the list it returns is not added to any Lists
      // here.
      return base.CreateInstance<IInfraList>(typeof(List), new object[] { _id, _name });
    }
    #endregion
    #region InfraListItem
    public IInfraListItem CreateListItem()
    {
      return base.CreateInstance<IInfraListItem>(typeof(ListItem), new object[] { });
    }
    #endregion
    #region IInfraItemBase
    public IInfraItemBase CreateListItemValue(string _value)
    {
      // ListItem.AddValue uses this when no colour is given, and the ListItemValue constructor
      // chain then makes the cell white.
      return base.CreateInstance<IInfraItemBase>(typeof(ListItemValue), new object[] { _value });
    }
    public IInfraItemBase CreateListItemValue(string _value, Color _color)
    {
      return base.CreateInstance<IInfraItemBase>(typeof(ListItemValue), new object[] { _value, _color });
    }
    #endregion

    #region Lists
    public IInfraLists CreateLists()
    {
      return base.CreateInstance<IInfraLists>(typeof(Lists), new object[] { });
    }
    #endregion

    #region Message
    public IInfraMessage CreateMessage(int _id, string _message)
    {
      // The two values match Message(int, string), which sets the time to now, the colour to white
      // and the type to SubError.
      return base.CreateInstance<IInfraMessage>(typeof(Message), new object[] { _id, _message });
    }
    #endregion

    #region MonitorableComponent
    public IInfraMonitorableComponent CreateMonitorableComponent(int _id, string _name)
    {
      return base.CreateInstance<IInfraMonitorableComponent>(typeof(MonitorableComponent), new object[] { _id, _name });
    }
    #endregion

    #region MonitorableList
    public IInfraMonitorableList CreateMonitorableList()
    {
      return base.CreateInstance<IInfraMonitorableList>(typeof(MonitorableList), new object[] { });
    }
    #endregion
    #region MonitorableListElem
    public IInfraMonitorableListElem CreateMonitorableListElem(int _id, IInfraMonitorable _component)
    {
      // MonitorableList passes an ID from its shared counter, pairing that ID with the component
      // being registered.
      return base.CreateInstance<IInfraMonitorableListElem>(typeof(MonitorableListElem), new object[] { _id, _component });
    }
    #endregion
    #region MonitoringRemoteObject
    public IInfraMonitoringRemoteObject CreateMonitoringRemoteObject()
    {
      // Produces the MarshalByRefObject that remote clients call.
      return base.CreateInstance<IInfraMonitoringRemoteObject>(typeof(MonitoringRemoteObject), new object[] { });
    }
    #endregion
  }
}
