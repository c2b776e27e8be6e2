using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des desc. de structure <see cref="BinRulesValidityInfo"/>
    /// </summary>
    internal class BinRulesValidityInfo : IDABinRulesValidityInfo
    {
        #region Properties

        /// <summary>
        /// Get/Set BinID
        /// </summary>
        public int BinID { get; set; }

        /// <summary>
        /// Get/Set ValidityFrom
        /// </summary>
        public DateTime ValidityFrom { get; set; }

        /// <summary>
        /// Get/Set ValidityTo
        /// </summary>
        public DateTime ValidityTo { get; set; }

        /// <summary>
        /// Get/Set IsPostProcess
        /// </summary>
        public DAeBinRulesFilter IsPostProcess { get; set; }

        /// <summary>
        /// Get/Set IsFilter
        /// </summary>
        public DAeBinRulesFilter IsFilter { get; set; }

        #endregion
    }   
}
