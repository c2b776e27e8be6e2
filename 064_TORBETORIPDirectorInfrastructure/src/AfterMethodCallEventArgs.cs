using System;

//Add "InfraLibrary" as a reference in project to use this


namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Event arguments to pass to an AfterMethodCallHandler
    /// </summary>
    public class AfterMethodCallEventArgs : MethodCallMonitorBaseEventArgs
    {
        /// <summary>
        /// Gets or sets whether the method is canceled.
        /// </summary>
        public Boolean Cancelled { get; set; }

        /// <summary>
        /// The message to use upon cancellation as the return value of the method call.
        /// </summary>
        public System.Runtime.Remoting.Messaging.IMessage ReturnMessage { get; set; }

        /// <summary>
        /// Constructor for AfterMethodCallEventArgs
        /// </summary>
        /// <param name="_message">Method to invoke after the event</param>
        /// <param name="_cancelled">Mark as cancelled</param>
        public AfterMethodCallEventArgs(System.Runtime.Remoting.Messaging.IMethodCallMessage _message, bool _cancelled)
            : base(_message)
        {
            // ReturnMessage stays null unless a handler sets it.
            Cancelled = _cancelled;
        }
    }
}
