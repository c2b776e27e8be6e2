/*
 * Holds the identifiers and state used for a clip status lookup on an asset item: the asset, asset
 * item, MS list and fill-and-key IDs, a name, one or many item types, mode, online status,
 * protection and element type. Every property reads and writes its backing field or auto-property
 * directly, with no checks. Values are stored exactly as given, and nothing keeps related fields
 * in step with each other.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ClipStatusProviderCache : IDAClipStatusProviderCache
    {

        #region Private member...
        /// <summary>
        /// Int32.MinValue marks an ID that has not been set. The other data objects use -1 or 0 for
        /// this, so a caller testing for an unset ID here must compare against Int32.MinValue.
        /// </summary>
        private int m_AssetItemID = Int32.MinValue;
        private int m_AssetID = Int32.MinValue;
        private int m_MSListID = Int32.MinValue;
        private int m_FillAndKeyID = Int32.MinValue;
        private String m_Name = String.Empty;
        /// <summary>
        /// This field has no initializer, so the list is null until a caller assigns it, and
        /// readers must check for null before iterating.
        /// </summary>
        private List<CIPRemoteConstants.AssetItemType> m_AssetItemTypes;
        /// <summary>
        /// These enum fields start at their type's zero value, whichever member that is, because
        /// nothing here assigns them.
        /// </summary>
        private CIPRemoteConstants.AssetItemType m_AssetItemType;
        private CIPRemoteConstants.Mode m_AssetItemMode;
        private CIPRemoteConstants.OnlineStatus m_AssetItemOnlineStatus;
        private CIPRemoteConstants.LsmClipProtectedStatus m_Protected;
        private DAElementType m_ElementType;
        #endregion

        public int AssetID
        {
            get
            {
                return m_AssetID;
            }
            set
            {
                m_AssetID = value;
            }
        }

        public int AssetItemID
        {
            get
            {
                return m_AssetItemID;
            }
            set
            {
                m_AssetItemID = value;
            }
        }


        /// <summary>
        /// Kept separately from AssetItemID and null until assigned. Setting one does not change
        /// the other.
        /// </summary>
        public List<int> AssetItemIDs { get; set; }

        public int MSListID
        {
            get
            {
                return m_MSListID;
            }
            set
            {
                m_MSListID = value;
            }
        }

        public int FillAndKeyID
        {
            get
            {
                return m_FillAndKeyID;
            }
            set
            {
                m_FillAndKeyID = value;
            }
        }

        /// <summary>
        /// Stored separately from AssetItemTypes, so the single type and the list can disagree
        /// unless callers keep them matched.
        /// </summary>
        public CIPRemoteConstants.AssetItemType AssetItemType
        {
            get
            {
                return m_AssetItemType;
            }
            set
            {
                m_AssetItemType = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference, so later changes the caller makes to that
        /// list show through this property.
        /// </summary>
        public List<CIPRemoteConstants.AssetItemType> AssetItemTypes
        {
            get
            {
                return m_AssetItemTypes;
            }
            set
            {
                m_AssetItemTypes = value;
            }
        }

        public CIPRemoteConstants.Mode AssetItemMode
        {
            get
            {
                return m_AssetItemMode;
            }
            set
            {
                m_AssetItemMode = value;
            }
        }

        public CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus
        {
            get
            {
                return m_AssetItemOnlineStatus;
            }
            set
            {
                m_AssetItemOnlineStatus = value;
            }
        }

        public CIPRemoteConstants.LsmClipProtectedStatus Protected
        {
            get
            {
                return m_Protected;
            }
            set
            {
                m_Protected = value;
            }
        }

        public DAElementType ElementType
        {
            get
            {
                return m_ElementType;
            }
            set
            {
                m_ElementType = value;
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
    }
}
