using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Elementary service Clip Information
    /// </summary>
    internal interface IDAClipInfo
    { 
        /// <summary>
        /// LouthID Information (StorageServices)
        /// </summary>
        string ThumbnailTCRefPath { get; set; }
        /// <summary>
        /// ClipLouthID (StorageServices)
        /// </summary>
        string LouthID { get; set; }


        /// <summary>
        /// MaterialCreationDate Information (StorageServices)
        /// </summary>
        DateTime MaterialCreationDate { get; set; }


        /// <summary>
        /// FillAndKeyType Information (StorageServices)
        /// </summary>
        CIPRemoteConstants.FillAndKeyType FillAndKeyType { get; set; }


        /// <summary>
        /// InterestLevel Information (StorageServices)
        /// </summary>
        byte InterestLevel { get; set; }


        /// <summary>
        /// MSListID Information (StorageServices)
        /// </summary>
        Nullable<int> MSListID { get; set; }


        /// <summary>
        /// FillAndKeyLouthID
        /// </summary>
        string FillAndKeyLouthID { get; set; }


        /// <summary>
        /// ClipLouthID (StorageServices)
        /// </summary>
        string ClipLouthID { get; set; }


        /// <summary>
        /// ProtectedStatus (StorageServices)
        /// </summary>
        Nullable<short> ProtectedStatus { get; set; }


        /// <summary>
        /// IsTrain (StorageServices)
        /// </summary>
        Nullable<Boolean> IsTrain { get; set; }


        /// <summary>
        /// FillAndKeyGuid (StorageServices)
        /// </summary>
        Nullable<Guid> FillAndKeyGuid { get; set; }
    }
}
