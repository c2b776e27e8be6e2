/*
 * Holds clip attributes: a thumbnail path, Louth identifiers, a creation date, the fill-and-key
 * type, link and GUID, an interest level, a list ID, a protected status and a train flag. No
 * member has any logic.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ClipInfo : IDAClipInfo
    {
        public string ThumbnailTCRefPath
        {
            get;
            set;
        }
        public string LouthID
        {
            get;
            set;
        }
        /// <summary>
        /// DateTime is not nullable here, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime MaterialCreationDate
        {
            get;
            set;
        }
        /// <summary>
        /// This enum is not nullable, so an unset value reads as the enum's zero value.
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType FillAndKeyType
        {
            get;
            set;
        }
        public byte InterestLevel
        {
            get;
            set;
        }
        public Int32? MSListID
        {
            get;
            set;
        }
        public string FillAndKeyLouthID
        {
            get;
            set;
        }
        public string ClipLouthID
        {
            get;
            set;
        }
        public Int16? ProtectedStatus
        {
            get;
            set;
        }
        /// <summary>
        /// This is a nullable Boolean, so null stays separate from false.
        /// </summary>
        public Boolean? IsTrain
        {
            get;
            set;
        }
        public Guid? FillAndKeyGuid
        {
            get;
            set;
        }
    }
}
