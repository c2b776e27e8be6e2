/*
 * A single process-wide instance turns each Add call into a LogManagerItem and raises it through
 * one IPEvent, so every handler attached to eHandle sees every entry; LogManager keeps no entries
 * itself.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The log of InfraLibrary, which sits below the application log: each entry is raised through
    /// eHandle, and InfraStaticPublic hands it on to InfraStaticPublic.Instance.Log.
    /// </summary>
    public sealed class LogManager
    {
        /// <summary>
        /// Critical, Error, Exception and Log each have their own Add method; Write is raised only
        /// by DoWriteLog.
        /// </summary>
        public enum LogManagerEnum
        {
            Critical,
            Error,
            Exception,
            Log,
            Write
        }

        /// <summary>
        /// The setters are private, so an item cannot change after construction.
        /// </summary>
        public class LogManagerItem
        {
            public LogManagerEnum Type { get; private set; }
            public string SourceString { get; private set; }
            public string ValueString { get; private set; }
            public Exception Exception { get; private set; }

            public LogManagerItem(LogManagerEnum _type, string _source, string _value, Exception _exception)
            {
                Type = _type;
                SourceString = _source;
                ValueString = _value;
                Exception = _exception;
            }
        }

        /// <summary>
        /// Created during type initialization, before Instance is first read.
        /// </summary>
        private static readonly LogManager s_Instance = new LogManager();

        private readonly IPEvent<LogManager, LogManagerItem> m_Handle = new IPEvent<LogManager, LogManagerItem>(false);

        public static LogManager Instance
        {
            get { return s_Instance; }
        }

        public event IPEvent<LogManager, LogManagerItem>.IPEventEventHandler eHandle
        {
            add { m_Handle.eEvent += value; }
            remove { m_Handle.eEvent -= value; }
        }

        /// <summary>
        /// Private, so Instance is the only LogManager.
        /// </summary>
        private LogManager()
        {
        }

        public void AddCritical(string _source, string _value)
        {
            m_Handle.RaiseEvent(this, new LogManagerItem(LogManagerEnum.Critical, _source, _value, null));
        }

        public void AddError(string _source, string _value)
        {
            m_Handle.RaiseEvent(this, new LogManagerItem(LogManagerEnum.Error, _source, _value, null));
        }

        public void AddLog(string _source, string _value)
        {
            m_Handle.RaiseEvent(this, new LogManagerItem(LogManagerEnum.Log, _source, _value, null));
        }

        /// <summary>
        /// Exception entries carry no value text and the fixed source InfraLibrary; all the detail
        /// sits in the Exception.
        /// </summary>
        public void AddException(Exception _exception)
        {
            m_Handle.RaiseEvent(this, new LogManagerItem(LogManagerEnum.Exception, "InfraLibrary", null, _exception));
        }

        public void DoWriteLog()
        {
            // A Write item has null source, value and exception; it is only a signal, and what it
            // triggers is up to the handlers.
            m_Handle.RaiseEvent(this, new LogManagerItem(LogManagerEnum.Write, null, null, null));
        }
    }
}
