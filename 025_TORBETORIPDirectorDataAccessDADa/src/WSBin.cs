/*
 * Holds one bin record as plain values behind the IDAWSBin interface: numeric and Guid identities
 * for the bin and its parent, a name, a bin type and a date. Each property gets and sets its
 * private field directly, with no checks, so any value is stored as given, null for Name included.
 * When an object of this class is filled through WSBinStatic.LoadFromDAObject, a source field that
 * is null is not assigned, so the object keeps the constructor's starting value for it.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSBin : IDAWSBin
    {
        #region Constructor
        /// <summary>
        /// Starts both integer IDs at Int32.MinValue and both Guids at Guid.Empty rather than 0, so
        /// a real zero ID read from the database stays distinguishable from one never assigned.
        /// Name starts as an empty string, not null, and Date starts at DateTime.MinValue.
        /// </summary>
        public WSBin()
        {
            m_ID         = System.Int32.MinValue;
            m_Guid       = Guid.Empty;
            m_ParentGuid = Guid.Empty;
            m_ParentID   = System.Int32.MinValue;
            m_Name       = System.String.Empty;
            // Casting 0 gives the BinType value whose underlying number is zero, whether or not
            // the enum names a member for it.
            m_Type       = ( TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinType ) 0;
            m_Date       = System.DateTime.MinValue;
        }
        #endregion

        #region IDAWSBin interface
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        public Guid Guid
        {
            get
            {
                return m_Guid;
            }
            set
            {
                m_Guid = value;
            }
        }
        public Guid ParentGuid
        {
            get
            {
                return m_ParentGuid;
            }
            set
            {
                m_ParentGuid = value;
            }
        }
        public int ParentID
        {
            get
            {
                return m_ParentID;
            }
            set
            {
                m_ParentID = value;
            }
        }
        public string Name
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
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        public DateTime Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }
        #endregion


        #region Private members
        private int                                                                     m_ID;
        private Guid                                                                    m_Guid;
        private Guid                                                                    m_ParentGuid;
        private int                                                                     m_ParentID;
        private string                                                                  m_Name;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinType   m_Type;
        private DateTime                                                                m_Date;
        #endregion
    }
}
