/*
 * Collects the name/value pairs of a grid, each with a display color, plus the commands that can
 * be run against it. The two-argument AddValue goes through the colored overload with white.
 * AddCommand stores a Command of kind Grid whose ID is -1 and whose NumCommand is the number
 * given, so grid commands carry no owning id, while list commands carry their list's id. Every
 * method logs an exception and returns instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MonitoringManager
{
    [Serializable()]
    public class Grid : IGrid
    {
        
        public System.Collections.Generic.List<IGridItem> ListValue
        {
            get { return m_ListValue; }
        }
        
        public System.Collections.Generic.List<ICommand> ListCommand
        {
            get { return m_ListCommand; }
        }
        
        private System.Collections.Generic.List<IGridItem> m_ListValue;
        
        private System.Collections.Generic.List<ICommand> m_ListCommand;
        
        
        public Grid()
        {
            try
            {
                m_ListValue = new System.Collections.Generic.List<IGridItem>();
                m_ListCommand = new System.Collections.Generic.List<ICommand>();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddValue(string _Name, string _Value)
        {
            try
            {
                // A value added without a color is shown white, the same default GridItem uses.
                AddValue(_Name, _Value, Color.White);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddValue(string _Name, string _Value, Color _Color)
        {
            try
            {
                m_ListValue.Add(new GridItem(_Name, _Value, _Color));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddCommand(int _ID, string _Description)
        {
            try
            {
                // The _ID argument becomes NumCommand, not the command's ID; e.g. AddCommand(3,
                // "Reset") gives ID -1 and NumCommand 3.
                m_ListCommand.Add(new Command(ValueType.Grid, -1, _ID, _Description));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
    }
}
