/*
 * Defines the localizable texts of a transfer monitoring view as TransferMonitoring instances,
 * each pairing a TRANSFERMONITORING_ resource key with English fallback text for the
 * JallaDexDefinition base. Because the constructor is private, the static fields below are the
 * only instances. They are created in declaration order when the class is first used.
 */
using System;

namespace JallaDex
{
    [Serializable]
    public class TransferMonitoring : JallaDexDefinition
    {
        private TransferMonitoring(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }

        #region constantes
        public static TransferMonitoring TITLE = new TransferMonitoring("TRANSFERMONITORING_TITLE", "Transfer monitoring");

        /// <summary>
        /// The three filter captions are separate entries, so each option can be translated on its
        /// own.
        /// </summary>
        public static TransferMonitoring CURRENT = new TransferMonitoring("TRANSFERMONITORING_CURRENT", "Current Transfers Only");
        public static TransferMonitoring MYTRANSFERS = new TransferMonitoring("TRANSFERMONITORING_MYTRANSFERS", "My transfers");
        public static TransferMonitoring ALLTRANSFERS = new TransferMonitoring("TRANSFERMONITORING_ALLTRANSFERS", "All transfers");
     
        /// <summary>
        /// Its default wording differs from TransferInformation.CLIPSCREATED ("Number of
        /// Clips..."), because the two keys are separate resources.
        /// </summary>
        public static TransferMonitoring CLIPSCREATED = new TransferMonitoring("TRANSFERMONITORING_CLIPSCREATED", "Number of Clips you have created on the server");

        /// <summary>
        /// Short labels with no placeholder markers.
        /// </summary>
        public static TransferMonitoring INFINITE = new TransferMonitoring("TRANSFERMONITORING_INFINITE", "INFINITE");       
        public static TransferMonitoring MAX = new TransferMonitoring("TRANSFERMONITORING_MAX", "Max");               
        
        public static TransferMonitoring REMAININGDURATION = new TransferMonitoring("TRANSFERMONITORING_REMAININGDURATION", "Remaining Clip Duration");
        public static TransferMonitoring TOTALDURATION = new TransferMonitoring("TRANSFERMONITORING_TOTALDURATION", "Total Clip Duration"); 
        
        /// <summary>
        /// Action captions; their keys share no text with the same-named TransferInformation
        /// entries, so each screen's translation is looked up independently.
        /// </summary>
        public static TransferMonitoring CLEARHISTORY = new TransferMonitoring("TRANSFERMONITORING_CLEARHISTORY", "Clear History");
        public static TransferMonitoring CANCELJOB = new TransferMonitoring("TRANSFERMONITORING_CANCELJOB", "Cancel Job");
        public static TransferMonitoring REFRESH = new TransferMonitoring("TRANSFERMONITORING_REFRESH", "Refresh");      
        #endregion
    } 
}
