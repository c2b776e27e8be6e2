using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Event arguments to pass to a MethodCallMonitor handler
    /// </summary>
    public abstract class MethodCallMonitorBaseEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the name of the called method.
        /// </summary>
        public virtual String MethodName { get; private set; }

        /// <summary>
        /// Gets information relevant to the method.
        /// </summary>
        public virtual System.Runtime.Remoting.Messaging.IMethodCallMessage Msg { get; private set; }

        /// <summary>
        /// Constructor for MethodCallMonitorBaseEventArgs
        /// </summary>
        /// <param name="_message">Method to invoke</param>
        protected MethodCallMonitorBaseEventArgs(System.Runtime.Remoting.Messaging.IMethodCallMessage _message)
        {
            // A null _message throws NullReferenceException here.
            MethodName = _message.MethodName;
            Msg = _message;
        }
    }
}
