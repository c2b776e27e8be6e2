/*
 * Converts monitoring data between the infrastructure interface shapes and the MonitoringManager
 * types. ConvertMethod maps the two enum pairs in both directions. ExtendMethod's ToV59 extensions
 * build MonitoringManager objects and call one another to convert nested parts: a lists object
 * converts each list, a list converts its commands and rows, and a command converts its type
 * through ConvertMethod. ToV60 does the reverse for commands only. Every method catches
 * exceptions, logs them under the "InfraMonitoring" category, and returns its fallback or whatever
 * it has built so far.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
    /// <summary>
    /// Maps the enums one-to-one between the two shapes. A value outside the known cases falls back
    /// to Grid or Client.
    /// </summary>
    internal class ConvertMethod
    {
        
        /// <summary>
        /// Category string passed to the infrastructure log with each exception caught in this
        /// class.
        /// </summary>
        private static string m_LogType = "InfraMonitoring";

        /// <summary>
        /// Every other member is static, so callers use ConvertMethod.Convert without creating an
        /// instance.
        /// </summary>
        public ConvertMethod()
        {
        }
        
        public static MonitoringManager.ValueType Convert(InfraValueType _type)
        {
            // Grid is preset as the fallback. A value matching neither case, such as a cast
            // out-of-range integer, returns Grid unchanged.
            MonitoringManager.ValueType ret = MonitoringManager.ValueType.Grid;
            try
            {
                switch (_type)
                {
                    case InfraValueType.Grid:
                        ret = MonitoringManager.ValueType.Grid;
                        break;
                    case InfraValueType.List:
                        ret = MonitoringManager.ValueType.List;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public static InfraValueType Convert(MonitoringManager.ValueType _type)
        {
            // Preset fallback: an InfraValueType is returned as Grid unless the source is exactly
            // List.
            InfraValueType ret = InfraValueType.Grid;
            try
            {
                switch (_type)
                {
                    case MonitoringManager.ValueType.Grid:
                        ret = InfraValueType.Grid;
                        break;
                    case MonitoringManager.ValueType.List:
                        ret = InfraValueType.List;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public static MonitoringManager.MonitoringType Convert(InfraMonitoringType _type)
        {
            // Client is the fallback, so any monitoring type other than Debug comes back as
            // Client.
            MonitoringManager.MonitoringType ret = MonitoringManager.MonitoringType.Client;
            try
            {
                switch (_type)
                {
                    case InfraMonitoringType.Client:
                        ret = MonitoringManager.MonitoringType.Client;
                        break;
                    case InfraMonitoringType.Debug:
                        ret = MonitoringManager.MonitoringType.Debug;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        public static InfraMonitoringType Convert(MonitoringManager.MonitoringType _type)
        {
            // Same fallback in reverse: only Debug maps to Debug, and everything else yields
            // InfraMonitoringType.Client.
            InfraMonitoringType ret = InfraMonitoringType.Client;
            try
            {
                switch (_type)
                {
                    case MonitoringManager.MonitoringType.Client:
                        ret = InfraMonitoringType.Client;
                        break;
                    case MonitoringManager.MonitoringType.Debug:
                        ret = InfraMonitoringType.Debug;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
    }
    
    internal static class ExtendMethod
    {
        
        /// <summary>
        /// Log category for this class, with the same text as the one in ConvertMethod.
        /// </summary>
        private static string m_LogType = "InfraMonitoring";
        
        /// <summary>
        /// Per-item converters return null if reading the source throws, so array and list
        /// converters may hold null entries.
        /// </summary>
        public static MonitoringManager.IMessage ToV59(this IInfraMessage _infra)
        {
            // Starting from null means a throw in the constructor call, including reading from a
            // null source, returns null.
            MonitoringManager.IMessage ret = null;
            try
            {
                // The constructor takes only ID and Value, so the remaining properties are copied
                // afterwards. If one of those copies throws, ret is already assigned and is
                // returned with the later properties left as the constructor set them.
                ret = new MonitoringManager.Message(_infra.ID, _infra.Value);
                ret.Color = _infra.Color;
                ret.IDComponent = _infra.IDComponent;
                ret.Time = _infra.Time;
                // The message type goes through ConvertMethod, so an unmatched infrastructure type
                // becomes Client.
                ret.Type = ConvertMethod.Convert(_infra.Type);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// On a failure part-way through, the items already converted are still returned; a null
        /// input gives an empty array.
        /// </summary>
        public static MonitoringManager.IMessage[] ToV59(this IInfraMessage[] _infra)
        {
            // Results are collected in source order, so index i of the returned array corresponds
            // to index i of the input.
            System.Collections.Generic.List<MonitoringManager.IMessage> ret = 
                    new System.Collections.Generic.List<MonitoringManager.IMessage>();
            try
            {
                // Each element's ToV59 catches its own errors. For example, with three messages
                // where reading the second throws, the result is [message, null, message] and the
                // loop keeps going. Only reading Length on a null array ends up in the outer
                // catch.
                for (int i = 0; (i < _infra.Length); i++)
                    ret.Add(_infra[i].ToV59());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret.ToArray();
        }
        
        public static MonitoringManager.IMonitorableComponent ToV59(this IInfraMonitorableComponent _infra)
        {
            MonitoringManager.IMonitorableComponent ret = null;
            try
            {
                // Only ID and Name are carried over to the new component.
                ret = new MonitoringManager.MonitorableComponent(_infra.ID, _infra.Name);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public static MonitoringManager.IMonitorableComponent[] ToV59(this IInfraMonitorableComponent[] _infra)
        {
            System.Collections.Generic.List<MonitoringManager.IMonitorableComponent> ret = 
                    new System.Collections.Generic.List<MonitoringManager.IMonitorableComponent>();
            try
            {
                // As with messages, a failing element becomes a null entry and the remaining
                // elements are still converted.
                for (int i = 0; (i < _infra.Length); i++)
                    ret.Add(_infra[i].ToV59());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret.ToArray();
        }
        
        /// <summary>
        /// RowData is cloned so the two objects do not share one array; NumRow is copied after
        /// construction because the four-argument constructor leaves it at -1.
        /// </summary>
        public static MonitoringManager.ICommand ToV59(this IInfraCommand _infra)
        {
            MonitoringManager.ICommand ret = null;
            try
            {
                // The command's type is mapped through ConvertMethod before construction. ID,
                // NumCommand and Description are passed straight through.
                ret = new MonitoringManager.Command(ConvertMethod.Convert(_infra.Type), 
                        _infra.ID, _infra.NumCommand, _infra.Description);
                // A null source RowData leaves the new command's RowData as the constructor set
                // it. Clone copies the array, and strings are immutable, so later edits to one
                // array do not affect the other.
                if ((_infra.RowData != null))
                    ret.RowData = ((string[])(_infra.RowData.Clone()));
                ret.NumRow = _infra.NumRow;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Same mapping the other way, built through the infrastructure factory; if the factory
        /// returns null, the setters throw and null is returned.
        /// </summary>
        public static TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraCommand ToV60(this MonitoringManager.ICommand _infra)
        {
            TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraCommand ret = null;
            try
            {
                // The factory receives the literal "InfraMonitoring" as its first argument, along
                // with the type mapped back to InfraMonitoringType.
                ret = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic.Instance.CreateIInfraCommand("InfraMonitoring", 
                        ConvertMethod.Convert(_infra.Type), _infra.ID, _infra.NumCommand, _infra.Description);
                // Same clone-then-copy order as ToV59 for commands, so RowData is independent of
                // the source array.
                if ((_infra.RowData != null))
                    ret.RowData = ((string[])(_infra.RowData.Clone()));
                ret.NumRow = _infra.NumRow;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Null source collections are skipped, giving an empty list instead of a failure.
        /// </summary>
        public static MonitoringManager.IGrid ToV59(this IInfraGrid _infra)
        {
            MonitoringManager.IGrid ret = null;
            try
            {
                // A fresh Grid is filled in source order. Commands and values convert through
                // their own ToV59, so a failing item adds a null entry rather than stopping the
                // loop.
                ret = new MonitoringManager.Grid();
                if ((_infra.ListCommand != null))
                    for (int i = 0; (i < _infra.ListCommand.Count); i++)
                        ret.ListCommand.Add(_infra.ListCommand[i].ToV59());
                if ((_infra.ListValue != null))
                    for (int i = 0; (i < _infra.ListValue.Count); i++)
                        ret.ListValue.Add(_infra.ListValue[i].ToV59());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public static MonitoringManager.IGridItem ToV59(this IInfraGridItem _infra)
        {
            MonitoringManager.IGridItem ret = null;
            try
            {
                // The name and value go to the constructor, and the colour is copied afterwards. A
                // throw while reading Color returns the item without its colour.
                ret = new MonitoringManager.GridItem(_infra.Name, _infra.Value);
                ret.Color = _infra.Color;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Cells are copied value by value with their colours, not by reference.
        /// </summary>
        public static MonitoringManager.IListItem ToV59(this IInfraListItem _infra)
        {
            MonitoringManager.IListItem ret = null;
            try
            {
                // Each source cell is read twice per pass, once for Value and once for Color, and
                // the pair is added as a single cell.
                ret = new MonitoringManager.ListItem();
                if ((_infra.ListValue != null))
                    for (int i = 0; (i < _infra.ListValue.Count); i++)
                        ret.AddValue(_infra.ListValue[i].Value, _infra.ListValue[i].Color);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Columns, then commands, then rows; a throw part-way returns a partly filled list.
        /// </summary>
        public static MonitoringManager.IList ToV59(this IInfraList _infra)
        {
            MonitoringManager.IList ret = null;
            try
            {
                // The list is created from its ID and Name first, so even a throw later on returns
                // an object carrying that identity.
                ret = new MonitoringManager.List(_infra.ID, _infra.Name);
                // Column names are added before the rows, in source order, so row cells line up by
                // position with the columns.
                if ((_infra.ColumnName != null))
                    for (int i = 0; (i < _infra.ColumnName.Count); i++)
                        ret.AddColumn(_infra.ColumnName[i]);
                if ((_infra.ListCommand != null))
                    for (int i = 0; (i < _infra.ListCommand.Count); i++)
                        ret.ListCommand.Add(_infra.ListCommand[i].ToV59());
                if ((_infra.ListValue != null))
                    for (int i = 0; (i < _infra.ListValue.Count); i++)
                        ret.ListValue.Add(_infra.ListValue[i].ToV59());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public static MonitoringManager.ILists ToV59(this IInfraLists _infra)
        {
            MonitoringManager.ILists ret = null;
            try
            {
                // Each source list converts independently. A list whose ToV59 failed reaches
                // AddList as null, and the lists after it are still added.
                ret = new MonitoringManager.Lists();
                if ((_infra.List != null))
                    for (int i = 0; (i < _infra.List.Count); i++)
                        ret.AddList(_infra.List[i].ToV59());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
    }
}
