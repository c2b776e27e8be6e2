/*
 * Carries a snapshot of one log entry: its IDs, nested-set bounds, description, tape, GUIDs,
 * primary time code and third-party ID, in plain fields with get and set accessors. The overloaded
 * constructors fill growing subsets of those fields, and the rest keep their initializer defaults.
 * Identity depends only on LogID and LogSheetID, and Equals, CompareTo and Clone are built on
 * that.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class LogEventArgEntry : IDALogEventArgEntry
    {
        #region attribute and classes

        /// <summary>
        /// Fields without an initializer default to 0 or null unless a constructor sets them.
        /// </summary>
        private int         m_LogID;
        private int         m_LogSheetID;
        private int         m_Left;
        private int         m_Right;
        private string      m_Description;
        private string      m_TapeID;
        /// <summary>
        /// Defaults used by the constructors that do not take these values: empty GUIDs,
        /// TimeCode.Empty, 0xff as the time-code type and an empty third-party ID.
        /// </summary>
        private Guid        m_Guid              = Guid.Empty;
        private Guid        m_LogSheetGuid      = Guid.Empty;
        private TimeCode    m_PrimaryTimeCode   = TimeCode.Empty;
        private byte        m_PrimaryTCType     = 0xff;
        private string      m_ThirdPartyID      = "";

        #endregion

        #region accessors

        public int LogID
        {
            get { return m_LogID; }
            set { m_LogID = value; }
        }
        public int LogSheetID
        {
            get { return m_LogSheetID; }
            set { m_LogSheetID = value; }
        }
        public int Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }
        public int Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public string TapeID
        {
            get { return m_TapeID; }
            set { m_TapeID = value; }
        }

        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        public Guid LogSheetGuid
        {
            get { return m_LogSheetGuid; }
            set { m_LogSheetGuid = value; }
        }

        public TimeCode PrimaryTimeCode
        {
            get { return m_PrimaryTimeCode; }
            set { m_PrimaryTimeCode = value; }
        }

        public byte PrimaryTCType
        {
            get { return m_PrimaryTCType; }
            set { m_PrimaryTCType = value; }
        }

        public string ThirdPartyID
        {
            get { return m_ThirdPartyID; }
            set { m_ThirdPartyID = value; }
        }

        #endregion

        #region constructors

        public LogEventArgEntry()
        {
        }

        /// <summary>
        /// Marks missing bounds as -1 and leaves description and tape null.
        /// </summary>
        public LogEventArgEntry(int _LogSheetID, int _LogID)
            : this(_LogSheetID, _LogID, -1, -1, null, null)
        {
        }

        /// <summary>
        /// Same as the six-argument form, with null description and tape.
        /// </summary>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right)
            : this(_LogSheetID, _LogID, _Left, _Right, null, null)
        {
        }

        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, string _Description, string _TapeID)
        {
            m_LogSheetID    = _LogSheetID;
            m_LogID         = _LogID;
            m_Left          = _Left;
            m_Right         = _Right;
            m_Description   = _Description;
            m_TapeID        = _TapeID;
        }

        /// <summary>
        /// Sets only IDs, bounds and Guid. Description and TapeID stay null, and the remaining
        /// fields keep their defaults.
        /// </summary>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, Guid _Guid)
        {
            m_LogSheetID    = _LogSheetID;
            m_LogID         = _LogID;
            m_Left          = _Left;
            m_Right         = _Right;
            m_Guid          = _Guid;
        }

        /// <summary>
        /// The only constructor that sets every field, so passing null for _ThirdPartyID replaces
        /// the empty-string default with null.
        /// </summary>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, string _Description, string _TapeID, Guid _Guid, Guid _LogSheetGuid, TimeCode _PrimaryTC, byte _PrimaryTCType, string _ThirdPartyID)
        {
            m_LogSheetID    = _LogSheetID;
            m_LogID         = _LogID;
            m_Left          = _Left;
            m_Right         = _Right;
            m_Description   = _Description;
            m_TapeID        = _TapeID;
            m_Guid          = _Guid;
            m_LogSheetGuid  = _LogSheetGuid;
            m_PrimaryTimeCode = _PrimaryTC;
            m_PrimaryTCType = _PrimaryTCType;
            m_ThirdPartyID  = _ThirdPartyID;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only LogID and LogSheetID are compared, so two entries with different descriptions or
        /// GUIDs are still equal. _other must not be null.
        /// </summary>
        public bool Equals(IDALogEventArgEntry _other)
        {
            return (m_LogID == _other.LogID) && (m_LogSheetID == _other.LogSheetID);
        }

        /// <summary>
        /// Not an ordering: the result is 0 only for a LogEventArgEntry with the same LogID and
        /// LogSheetID, and -1 for anything else, including null or another type, in either
        /// direction.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is LogEventArgEntry)
            {
                if (this.Equals((LogEventArgEntry)obj))
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds a new entry through the full constructor, passing every field so none fall back
        /// to defaults.
        /// </summary>
        public object Clone()
        {
            return new LogEventArgEntry(m_LogSheetID, m_LogID, m_Left, m_Right, m_Description, m_TapeID, m_Guid, m_LogSheetGuid, m_PrimaryTimeCode, m_PrimaryTCType, m_ThirdPartyID);
        }

        #endregion
    }
}
