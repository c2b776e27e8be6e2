using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.ClientDB
{
    /// <summary>
    /// Class containing the list of possible returns by ClientDB interface
    /// </summary>
    public class General : TorvoLinCode
    {
        /// <summary>
        /// Message starts with "TorvoLinReturnCode.ClientDB.General".
        /// </summary>
        private General(string strMessage) : base(strMessage)
        {
            //
            // Level 1 is namespace and level 2 is classname
            // This is mandatory because each class must have only one 
            // and only one error code. 
            // With this technology, one different error code will be created by 
            // class.
            //
            Level_1 = this.GetType().Namespace;
            // The class name "General" here is in ClientDB, so its Message prefix differs from the
            // General namespace codes.
            Level_2 = this.GetType().Name;
        }

        // OK, OK, OK... Error # 0
        public static General OK = new General("OK");
        // Error and error number
        public static General NOT_OK = new General("Not OK");
        // Error if object is not empty
        public static General NOT_EMPTY = new General("Element is not empty");
        // Error if object or node is not valid, compared to expected
        public static General BAD_NODE = new General("Node not valid or not the one expected");
        // Error if element has no parent
        public static General NO_PARENT = new General("Element has no parent");
        // Error if element type is not valid or the one expected
        public static General BAD_TYPE = new General("Element type not valid or not the one expected");
        // Object or variable is empty
        public static General EMPTY = new General("Element is empty");
    }
}
