namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region usings

    using System;

    #endregion usings

    /// <summary>
    /// La classe <c>LogEventArgEntry</c> réprésente un évênement de type LogEvent
    /// </summary>
    [Serializable]
    public class LogEventArgEntry : IComparable, IEquatable<LogEventArgEntry>, ICloneable
    {
        /// <summary>
        /// Utilisées par la propriété LogID
        /// </summary>
        private int m_LogID;

        /// <summary>
        /// Utilisées par la propriété LogSheetID
        /// </summary>
        private int m_LogSheetID;

        /// <summary>
        /// Utilisées par les propriétés Left et Right
        /// </summary>
        private int m_Left, m_Right;

        /// <summary>
        /// Utilisée par la propriété Description
        /// </summary>
        private string m_Description = null;

        /// <summary>
        /// Utilisées par la propriété TapeID
        /// </summary>
        private string m_TapeID = null;

        /// <summary>
        /// Utilisée par la propriété Guid
        /// </summary>
        private Guid m_Guid = Guid.Empty;

        /// <summary>
        /// Utilisée par la propriété LogSheetGuid
        /// </summary>
        private Guid m_LogSheetGuid = Guid.Empty;

        /// <summary>
        /// Utilisée par la propriété PrimaryTimeCode
        /// </summary>
        private TimeCode m_PrimaryTimeCode = TimeCode.Empty;

        /// <summary>
        /// 0xFF is the default here and in FromByte, where the value is kept if decoding fails
        /// before the type byte is read.
        /// </summary>
        private Byte m_PrimaryTCType = 0xFF;

        /// <summary>
        /// Utilisées par la propriété ThirdPartyID
        /// </summary>
        private string m_ThirdPartyID = "";

        /// <summary>
        /// Le constructeur par defaut
        /// </summary>
        public LogEventArgEntry() { }

        /// <summary>
        /// Le constructeur qui permet d'initialiser l'instance lors de sa création
        /// </summary>
        /// <param name="_LogSheetID">ID de la feuille de log</param>
        /// <param name="_LogID">ID de la log</param>
        public LogEventArgEntry(int _LogSheetID, int _LogID)
            : this(_LogSheetID, _LogID, -1, -1) { }

        /// <summary>
        /// Le constructeur qui permet d'initialiser l'instance lors de sa création
        /// </summary>
        /// <param name="_LogSheetID">ID de la feuille de log</param>
        /// <param name="_LogID">ID de de la log</param>
        /// <param name="_Left">"In point"</param>
        /// <param name="_Right">"Out point"</param>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right)
        {
            m_LogSheetID = _LogSheetID;
            m_LogID = _LogID;
            m_Left = _Left;
            m_Right = _Right;
        }

        /// <summary>
        /// Le constructeur qui permet d'initialiser l'instance lors de sa création
        /// </summary>
        /// <param name="_LogSheetID">ID de la feuille de log</param>
        /// <param name="_LogID">ID de de la log</param>
        /// <param name="_Left">"In point"</param>
        /// <param name="_Right">"Out point"</param>
        /// <param name="_Guid">Numéro d'identificateur unique du segment</param>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, Guid _Guid)
        {
            m_LogSheetID = _LogSheetID;
            m_LogID = _LogID;
            m_Left = _Left;
            // This constructor sets Description and TapeID to nothing, so they stay null.
            m_Right = _Right;
            m_Guid = _Guid;
        }

        /// <summary>
        /// Le constructeur qui permet d'initialiser l'instance lors de sa création
        /// </summary>
        /// <param name="_LogSheetID">ID de la feuille de log</param>
        /// <param name="_LogID">ID de de la log</param>
        /// <param name="_Left">"In point"</param>
        /// <param name="_Right">"Out point"</param>
        /// <param name="_Guid">Numéro d'identificateur unique du segment</param>
        /// <param name="_LogSheetGuid">Numéro d'identificateur unique de la logsheet</param>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, Guid _Guid, Guid _LogSheetGuid, TimeCode _PrimaryTC, Byte _PrimaryTCType, string _ThirdPartyID)
        {
            this.m_LogSheetID = _LogSheetID;
            this.m_LogID = _LogID;
            this.m_Left = _Left;
            this.m_Right = _Right;
            this.m_Guid = _Guid;
            this.m_LogSheetGuid = _LogSheetGuid;
            this.m_PrimaryTimeCode = _PrimaryTC;
            this.m_PrimaryTCType = _PrimaryTCType;
            this.m_ThirdPartyID = _ThirdPartyID;
        }

        /// <summary>
        /// Le constructeur qui permet d'initialiser l'instance lors de sa création
        /// </summary>
        /// <param name="_LogSheetID">ID de la feuille de log</param>
        /// <param name="_LogID">ID de la log</param>
        /// <param name="_Left">"In point"</param>
        /// <param name="_Right">"Out point"</param>
        /// <param name="_Description">Description libre </param>
        /// <param name="_TapeID">ID de la cassette utilisée</param>
        /// <param name="_Guid">Numéro d'identificateur unique du segment</param>
        /// <param name="_LogSheetGuid">Numéro d'identificateur unique de la logsheet</param>
        public LogEventArgEntry(int _LogSheetID, int _LogID, int _Left, int _Right, string _Description, string _TapeID, Guid _Guid, Guid _LogSheetGuid, TimeCode _PrimaryTC, Byte _PrimaryTCType, string _ThirdPartyID)
        {
            this.m_LogSheetID = _LogSheetID;
            this.m_LogID = _LogID;
            this.m_Left = _Left;
            this.m_Right = _Right;
            this.m_Description = _Description;
            this.m_TapeID = _TapeID;
            this.m_Guid = _Guid;
            this.m_LogSheetGuid = _LogSheetGuid;
            this.m_PrimaryTimeCode = _PrimaryTC;
            this.m_PrimaryTCType = _PrimaryTCType;
            this.m_ThirdPartyID = _ThirdPartyID;
        }

        /// <summary>
        /// Permet de connaître l'ID de la log
        /// </summary>
        public int LogID
        {
            set { m_LogID = value; }
            get { return m_LogID; }
        }

        /// <summary>
        /// Permet de connaître l'ID de la feuille de log
        /// </summary>
        public int LogSheetID
        {
            set { m_LogSheetID = value; }
            get { return m_LogSheetID; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier le "In point"
        /// </summary>
        public int Left
        {
            set { m_Left = value; }
            get { return m_Left; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier le "Out point"
        /// </summary>
        public int Right
        {
            set { m_Right = value; }
            get { return m_Right; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier la description du segment
        /// </summary>
        public string Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier l'ID de la cassette sur laquelle se trouve l'élément
        /// </summary>
        public string TapeID
        {
            set { m_TapeID = value; }
            get { return m_TapeID; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier le numéro d'identificateur unique du segment
        /// </summary>
        public Guid Guid
        {
            set { m_Guid = value; }
            get { return m_Guid; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier le numéro d'identificateur unique de la logsheet
        /// </summary>
        public Guid LogSheetGuid
        {
            set { m_LogSheetGuid = value; }
            get { return m_LogSheetGuid; }
        }

        /// <summary>
        /// Permet de connaître ou de modifier le timecode du segment
        /// </summary>
        public TimeCode PrimaryTimeCode
        {
            get { return m_PrimaryTimeCode; }
            set { m_PrimaryTimeCode = value; }
        }

        public Byte PrimaryTCType
        {
            get { return m_PrimaryTCType; }
            set { m_PrimaryTCType = value; }
        }

        public string ThirdPartyID
        {
            get { return m_ThirdPartyID; }
            set { m_ThirdPartyID = value; }
        }

        /// <summary>
        /// Permet de savoir si l'élément courant est égale à l'élément pointé
        /// </summary>
        /// <param name="other">Élément pointé</param>
        /// <returns>Vrai s'ils sont égaux, faux s'ils sont différents</returns>
        public bool Equals(LogEventArgEntry other)
        {
            return ((m_LogID == other.m_LogID) && (m_LogSheetID == other.m_LogSheetID));
        }

        /// <summary>
        /// Permet la comparaison entre deux éléments
        /// </summary>
        /// <param name="obj">Élément à comparer au courant</param>
        /// <returns>0 s'ils sont identiques, -1 s'ils sont différents ou que l'élément est nul</returns>
        public Int32 CompareTo(Object obj)
        {
            if ((obj is LogEventArgEntry) && Equals((LogEventArgEntry)obj))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Permet la copie de l'élément courant
        /// </summary>
        /// <returns>Una copie de l'élément courant</returns>
        public Object Clone()
        {
            return new LogEventArgEntry(this.m_LogSheetID, this.m_LogID, this.m_Left, this.m_Right, this.m_Description, this.m_TapeID, this.m_Guid, this.m_LogSheetGuid, this.m_PrimaryTimeCode, this.m_PrimaryTCType, this.m_ThirdPartyID);
        }
    }
}
