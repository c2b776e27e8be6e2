using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Debug help: whether a debugger or a designer runs the code, and the current stack trace
    /// (GetStackTrace only when the LookForStackTrace setting is on).
    /// </summary>
    public static class IPDebug
    {
        public static bool LookForStackTrace { get; set; }

        public static bool IsInDebug
        {
            get { return Debugger.IsAttached; }
        }

        public static bool IsDesignMode()
        {
            return DesignerProperties.GetIsInDesignMode(new DependencyObject());
        }

        public static string GetStackTrace()
        {
            return LookForStackTrace ? Environment.StackTrace : string.Empty;
        }

        public static string[] GetStackTraceList()
        {
            return Environment.StackTrace.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// "   at Ns.Class.Method(args) in file:line" gives "Ns.Class".
        /// </summary>
        public static string GetCallingClassFromStackTraceEntry(string _entry)
        {
            string method = _entry.Trim();
            if (method.StartsWith("at "))
            {
                method = method.Substring(3);
            }
            int parenthesis = method.IndexOf('(');
            if (parenthesis >= 0)
            {
                method = method.Substring(0, parenthesis);
            }
            int lastDot = method.LastIndexOf('.');
            return lastDot > 0 ? method.Substring(0, lastDot) : method;
        }
    }
}
