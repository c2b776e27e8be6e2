using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.General
{
	/// <summary>
	/// Summary description for general error list.
	/// </summary>
    [Serializable()]
	public class Default : TorvoLinCode
	{
		/// <summary>
		/// Message starts with "TorvoLinReturnCode.General.Default".
		/// </summary>
		private Default(string strMessage) : base(strMessage)
		{
			//
			// Level 1 is namespace and level 2 is classname
			// This is mandatory because each class must have only one 
			// and only one error code. 
			// With this technology, one different error code will be created by 
			// class.
			//
			Level_1 = this.GetType().Namespace;
			// Every code in this class shares the same Level_1 and Level_2. Only Number and
			// Description tell them apart.
			Level_2 = this.GetType().Name;
		}

		// OK, OK, OK... Error # 0
		public static Default OK = new Default("No Error");
		// Error and error number
		public static Default NOT_OK = new Default("General Error");
        // Overflow
        public static Default OVERFLOW = new Default("Overflow");
        // Error if licence is expired
        public static Default LICENCE_EXPIRED = new Default("Licence has expired");
        // Error if operation is not allowed
        public static Default NOT_ALLOWED = new Default("You can not do this operation");
        // Specific error for cancel
        public static Default CANCELLED = new Default("Operation cancelled by the user");
		// Specific error for timeout events.
		public static Default TIMEOUT = new Default("Operation TimeOut");
	}

	/// <summary>
	/// Parameter list. This class defines a basic parameter
	/// return code.
	/// </summary> 
    [Serializable()]
	public class Parameter : TorvoLinCode
	{
		/// <summary>
		/// Message starts with "TorvoLinReturnCode.General.Parameter".
		/// </summary>
		private Parameter(string strMessage) : base(strMessage)
		{
			// 
			// Redefines Namespace and Classname.
			//
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}

		// Bad parameters and error number
		public static Parameter BAD_PARAMETERS = new Parameter("Error in one parameter");
		// Bad parameter number 1 
		public static Parameter BAD_PARAMETER_1 = new Parameter("Error in parameter 1");
		// Bad parameter number 2
		public static Parameter BAD_PARAMETER_2 = new Parameter("Error in parameter 2");
		// Bad parameter number 3
		public static Parameter BAD_PARAMETER_3 = new Parameter("Error in parameter 3");
		// Bad parameter number 4
		public static Parameter BAD_PARAMETER_4 = new Parameter("Error in parameter 4");
		// Bad parameter number 5
		public static Parameter BAD_PARAMETER_5 = new Parameter("Error in parameter 5");
		// Bad parameter number 6
		public static Parameter BAD_PARAMETER_6 = new Parameter("Error in parameter 6");
		// Bad parameter number 7
		public static Parameter BAD_PARAMETER_7 = new Parameter("Error in parameter 7");
		// Bad parameter number 8
		public static Parameter BAD_PARAMETER_8 = new Parameter("Error in parameter 8");
		// Bad parameter number 9
		public static Parameter BAD_PARAMETER_9 = new Parameter("Error in parameter 9");
		// Bad parameter number 10
		public static Parameter BAD_PARAMETER_10 = new Parameter("Error in parameter 10");
	}

	/// <summary>
	/// COM Error control list
	/// </summary>
    [Serializable()]
	public class COM : TorvoLinCode
	{
		/// <summary>
		/// Message starts with "TorvoLinReturnCode.General.COM".
		/// </summary>
		private COM(string strMessage) : base(strMessage)
		{
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}
		// OK, OK, OK... Error # 0
		public static COM OK = new COM("No Error");
		// Unknown error
		public static COM UNKNOWN_ERROR = new COM("Unknown Error");
		// No reply from eo getReply()
		public static COM NO_REPLY_FROM_GETREPLY = new COM("No Reply from GetReply");
		// Static event without subscriber
		public static COM EVENT_NO_SUBSCRIBER = new COM("This static event is not handled by [IP]Director");
		// Exception caugth
		public static COM EXCEPTION_CAUGHT = new COM("Exception caught. See log for details");
		// Server disconnected		
		public static COM SERVER_DISCONNECTED = new COM("Server disconnected");
		// No communication channel between client and server
		public static COM NO_CHANNEL = new COM("No communication channel between client and server");
		// Com interface not open
		public static COM COM_INTERFACE_NOT_OPEN = new COM("Com interface not open. See config file.");
	}
}
