namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    /// <summary>
    /// VtrMaterialJobItem
    /// </summary>
    internal class VtrJobItem : IDAVtrJobItem
    {        
        /// <summary>
        /// ClipName
        /// </summary>
        public string ClipName { get; set; }
        /// <summary>
        /// InterestLevel
        /// </summary>
        public byte InterestLevel { get; set; }
        /// <summary>
        /// FillAndKeyType
        /// </summary>
        public byte FillAndKeyType { get; set; }
        /// <summary>
        /// Job
        /// </summary>
        public CIPRemoteConstants.VtrJobType Job { get; set; }       
        /// <summary>
        /// JobItemId
        /// </summary>
        public Int32 JobItemId { get; set; }
        /// <summary>
        /// PrimaryTC
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        /// <summary>
        /// TapeID
        /// </summary>
        public string TapeID { get; set; }
        /// <summary>
        /// TcIn
        /// </summary>
        public TimeCode TcIn { get; set; }
        /// <summary>
        /// TcOut
        /// </summary>
        public TimeCode TcOut { get; set; }
        /// <summary>
        /// UmID
        /// </summary>
        public string UmID { get; set; }
        /// <summary>
        /// UserID
        /// </summary>
        public Int32 UserID { get; set; }
        /// <summary>
        /// VarID
        /// </summary>
        public string VarID { get; set; }
        /// <summary>
        /// VideoFormat
        /// </summary>
        public byte VideoFormat { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public VtrJobItem()
        {
            // Both timecodes start as non-null default instances, so readers can use them without
            // a null check.
            TcIn = new TimeCode();
            TcOut = new TimeCode();
            // Defaults to ON_TCIN when the caller never sets which timecode is primary.
            PrimaryTC = CIPRemoteConstants.TC_PRIMARY.ON_TCIN;
        }
    }
}
