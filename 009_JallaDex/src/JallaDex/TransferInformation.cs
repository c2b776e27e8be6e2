/*
 * Defines the localizable texts of a transfer information view as a closed set of
 * TransferInformation instances. Each instance is built from a resource key and an English
 * fallback that are passed to JallaDexDefinition. The private constructor limits the set to the
 * static fields below.
 */
using System;

namespace JallaDex
{
    [Serializable]
    public class TransferInformation : JallaDexDefinition
    {
        private TransferInformation(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }

        #region constantes
        /// <summary>
        /// The TRANSFERINFORMATION_ key prefix keeps these entries apart from same-named fields in
        /// TransferMonitoring, such as TITLE, TOTALDURATION and CLIPSCREATED.
        /// </summary>
        public static TransferInformation TITLE = new TransferInformation("TRANSFERINFORMATION_TITLE", "Transfer Information");

        // Header liste
        public static TransferInformation LISTCLIPNAME = new TransferInformation("TRANSFERINFORMATION_LISTCLIPNAME", "Clip Name");
        public static TransferInformation LISTDURATION = new TransferInformation("TRANSFERINFORMATION_LISTDURATION", "Duration");
        public static TransferInformation LISTTYPE = new TransferInformation("TRANSFERINFORMATION_LISTTYPE", "Type");

        /// <summary>
        /// The three summary labels each carry their own key, so a translation can word each one
        /// separately.
        /// </summary>
        public static TransferInformation PENDINGTRANSFERS = new TransferInformation("TRANSFERINFORMATION_PENDINGTRANSFERS", "Pending Transfers");
        public static TransferInformation REMAININGDURATION = new TransferInformation("TRANSFERINFORMATION_REMAININGDURATION", "Remaining Duration");
        public static TransferInformation TOTALDURATION = new TransferInformation("TRANSFERINFORMATION_TOTALDURATION", "Total Duration");
        public static TransferInformation CLIPSCREATED = new TransferInformation("TRANSFERINFORMATION_CLIPSCREATED", "Clips you have created on the server");

        /// <summary>
        /// NOLIMIT, INFINITE and REFRESH default to upper-case text, unlike
        /// TransferMonitoring.REFRESH, which reads "Refresh".
        /// </summary>
        public static TransferInformation NOLIMIT = new TransferInformation("TRANSFERINFORMATION_NOLIMIT", "NO LIMIT");       
        public static TransferInformation INFINITE = new TransferInformation("TRANSFERINFORMATION_INFINITE", "INFINITE");             
        public static TransferInformation REFRESH = new TransferInformation("TRANSFERINFORMATION_REFRESH", "REFRESH");       
         
        #endregion
    } 
}
