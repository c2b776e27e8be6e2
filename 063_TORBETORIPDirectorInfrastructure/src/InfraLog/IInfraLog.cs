using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLog
{
    /// <summary>
    /// The application log, reached through InfraStaticPublic.Instance.Log. The source is a log type
    /// name or the object that logs.
    /// </summary>
    public interface IInfraLog
    {
        /// <summary>Milliseconds between the database server clock and this machine (set by RemoteDb).</summary>
        double DateBaseTimeOffsetInMs { get; set; }

        void Initialize(string _logDirectory);

        void SetMaxFileSize(object _source, long _maxFileSize);

        void AddException(Exception _exception);

        void AddException(object _source, Exception _exception);

        void AddException(object _source, Exception _exception, string _message);

        void AddException(object _source, string _message);

        void AddError(object _source, string _message);

        void AddCritical(object _source, string _message);

        void AddLog(object _source, string _message);

        void AddValue(object _source, string _message);

        void DoWriteLog();
    }
}
