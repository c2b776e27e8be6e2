using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Lightweight entry for a timeline placed in a bin; it uses auto-properties with no unset
    /// markers, so strings start as null and numbers as zero.
    /// </summary>
    internal class WSTimeLineInBin : IDAWSTimelineInBin
    {
        /// <summary>
        /// Timeline ID in WorkingStorage.
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// LSM's db serial number.
        /// </summary>
        public int LsmSerialNum { get; set; }
        /// <summary>
        /// Timeline num.
        /// </summary>
        public string LsmTimelineNum { get; set; }
        /// <summary>
        /// Timeline name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// User's order in Bin.
        /// </summary>
        public int UserOrder { get; set; }
        /// <summary>
        /// VAR ID.
        /// </summary>
        public string VarID { get; set; }
    }
}
