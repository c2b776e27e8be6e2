/*
 * Holds the fixed set of localizable texts for a clip status and history screen. Each public
 * static field pairs a resource key with English fallback text and hands both to the
 * JallaDexDefinition base. Because the constructor is private, these fields are the only
 * ClipStatusHistory instances that can exist. The nested InfoMsg type uses the same pattern for
 * the screen's prompts and notices. Each class fills its fields in declaration order the first
 * time it is used, and InfoMsg does so independently of its outer class.
 */
using System;

namespace JallaDex
{
	[Serializable]
	public class ClipStatusHistory : JallaDexDefinition
	{
        /// <summary>
        /// Private, so no code outside this class can add entries; both strings go to the base
        /// constructor unchanged.
        /// </summary>
        private ClipStatusHistory(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }

        #region constantes
        public static ClipStatusHistory TITLE = new ClipStatusHistory("CLIPSTATUSHISTORY_TITLE", "Status & History");

        // Boutons
        public static ClipStatusHistory ALLCLIPS = new ClipStatusHistory("CLIPSTATUSHISTORY_ALLCLIPS", "All Clips");      
        /// <summary>
        /// EXIT, CLEAR, CLEARALL and REFRESH each have their own key, so a translation can word
        /// each button separately even where the English is close.
        /// </summary>
        public static ClipStatusHistory EXIT = new ClipStatusHistory("CLIPSTATUSHISTORY_EXIT", "Exit");
        public static ClipStatusHistory CLEAR = new ClipStatusHistory("CLIPSTATUSHISTORY_CLEAR", "Clear");
        public static ClipStatusHistory CLEARALL = new ClipStatusHistory("CLIPSTATUSHISTORY_CLEARALL", "Clear All");
        public static ClipStatusHistory REFRESH = new ClipStatusHistory("CLIPSTATUSHISTORY_REFRESH", "Refresh");              
        
        // Header liste
        public static ClipStatusHistory LISTCLIPNAME = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTCLIPNAME", "Clip Name");
        /// <summary>
        /// The resource key, not the field name, is what reaches the base, so renaming a field
        /// leaves existing translations intact while editing a key string does not.
        /// </summary>
        public static ClipStatusHistory LISTLSMID = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTLSMID", "LSM ID");
        public static ClipStatusHistory LISTTYPE = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTTYPE", "Process Type");
        public static ClipStatusHistory LISTSTATUS = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTSTATUS", "Status");
        public static ClipStatusHistory LISTERRORMESSAGE = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTERRORMESSAGE", "Error Message");
        public static ClipStatusHistory LISTSTARTINGTIME = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTSTARTINGTIME", "Starting Time");
        public static ClipStatusHistory LISTENDINGTIME = new ClipStatusHistory("CLIPSTATUSHISTORY_LISTENDINGTIME", "Ending Time"); 
        #endregion

        #region InfoMsg = class
        [Serializable]
        public class InfoMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private like the outer constructor. InfoMsg derives from JallaDexDefinition directly
            /// rather than from ClipStatusHistory, so its values cannot be passed where a
            /// ClipStatusHistory is expected.
            /// </summary>
            private InfoMsg(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }



            #region constantes
            /// <summary>
            /// Keys here carry the extra INFOMSG_ segment, which keeps them apart from outer keys
            /// such as CLIPSTATUSHISTORY_CLEAR.
            /// </summary>
            public static InfoMsg QUESTION = new InfoMsg("CLIPSTATUSHISTORY_INFOMSG_QUESTION", "Question");
            public static InfoMsg DELETESELECTED = new InfoMsg("CLIPSTATUSHISTORY_INFOMSG_DELETESELECTED", "Remove selected rows ?");
            public static InfoMsg DELETEALL = new InfoMsg("CLIPSTATUSHISTORY_INFOMSG_DELETEALL", "Do you really want to delete all rows ?");
            /// <summary>
            /// Unlike the two DELETE prompts, this default text is a statement rather than a
            /// question, so it reads as a notice.
            /// </summary>
            public static InfoMsg DELETENONADMIN = new InfoMsg("CLIPSTATUSHISTORY_INFOMSG_DELETENONADMIN", "Only finished transfers will be deleted.");
            public static InfoMsg NOROWSELECTED = new InfoMsg("CLIPSTATUSHISTORY_INFOMSG_NOROWSELECTED", "No selection made."); 
            #endregion
        } 
        #endregion

     }
}
