using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des desc. <see cref="BorneInOutLsmSerialNumOnline"/>
    /// </summary>
    internal class BorneInOutLsmSerialNumOnline : IDABorneInOutLsmSerialNumOnline
    {
        #region Attributs

        /// <summary>
        /// Get/Set ProtectIN
        /// </summary>
        public int ProtectIN { get; set; }

        /// <summary>
        /// Get/Set TodLimitIN
        /// </summary>
        public TimeCode TodLimitIN { get; set; }

        /// <summary>
        /// Get/Set BorneIn
        /// </summary>
        public int BorneIn { get; set; }

        /// <summary>
        /// Get/Set BorneOut
        /// </summary>
        public int? BorneOut { get; set; }

        /// <summary>
        /// Get/Set LsmSerialNum
        /// </summary>
        public uint LsmSerialNum { get; set; }

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public BorneInOutLsmSerialNumOnline()
        {
            // Only TodLimitIN is created here; the other fields keep their defaults, with BorneOut
            // null meaning no out bound.
            TodLimitIN = new TimeCode();
        }
    }
}
