using System;

//Add "InfraLibrary" as a reference in project to use this

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Event arguments to pass to an BeforeMethodCallHandler
    /// </summary>
    public class BeforeMethodCallEventArgs : MethodCallMonitorBaseEventArgs
    {
        /// <summary>
        /// Gets or sets whether the method is Canceled.
        /// </summary>
        public Boolean Cancel { get; set; }

        /// <summary>
        /// The message to use upon Canceled.
        /// </summary>
        public System.Runtime.Remoting.Messaging.IMessage ReturnMessage { get; set; }

        /// <summary>
        /// Constructor for BeforeMethodCallEventArgs. Defined in case of any other needs for BeforeMethodCall
        /// </summary>
        /// <param name="_message">Message to use as the basis for the event</param>
        public BeforeMethodCallEventArgs(System.Runtime.Remoting.Messaging.IMethodCallMessage _message)
            : base (_message)
        {
        }
    }
}
