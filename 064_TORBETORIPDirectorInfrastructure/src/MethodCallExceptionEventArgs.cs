using System;

//Add "InfraLibrary" as a reference in project to use this

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Event arguments to pass to a MethodCallExceptionHandler
    /// </summary>
    public class MethodCallExceptionEventArgs : MethodCallMonitorBaseEventArgs
    {
        /// <summary>
        /// Gets the exception that this wrapper invocation will throw (default might be converted to NVPI).
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// The message to use upon default exception conversion (e.g. NotValidPortImplementationException).
        /// </summary>
        public Boolean Rethrow { get; set; }

        /// <summary>
        /// The return message for the exception handler; to override exception handling.
        /// </summary>
        public System.Runtime.Remoting.Messaging.IMessage ReturnMessage { get; set; }

        /// <summary>
        /// Constructor for MethodCallExceptionEventArgs
        /// </summary>
        /// <param name="_message">Message to use as base</param>
        /// <param name="_exception">Exception that is going to be thrown</param>
        public MethodCallExceptionEventArgs(System.Runtime.Remoting.Messaging.IMethodCallMessage _message, Exception _exception)
            : base(_message)
        {
            // Rethrow defaults to false and ReturnMessage to null until a handler sets them.
            Exception = _exception;
        }
    }
}
