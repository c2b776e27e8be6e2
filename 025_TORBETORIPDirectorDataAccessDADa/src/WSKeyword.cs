using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This class implemente the interface <see cref="IDAWSKeyword"/>
    /// </summary>
    class WSKeyword : IDAWSKeyword
    {
        #region Member Variables

        /// <summary>
        /// Store the ID identifier.
        /// </summary>
        private int m_ID = Int32.MinValue;

        /// <summary>
        /// Stores the GUID identifier.
        /// </summary>
        private Guid m_Guid = Guid.Empty;

        /// <summary>
        /// Store the value.
        /// </summary>
        private string m_Value = String.Empty;

        /// <summary>
        /// The keyword type.
        /// </summary>
        private CIPRemoteConstants.KeywordType m_Type = (CIPRemoteConstants.KeywordType)CIPRemoteConstants.KeywordType.User;

        /// <summary>
        /// Third Party identifier of the keyword.
        /// </summary>
        private string m_ThirdPartyID = String.Empty;

        /// <summary>
        /// The keyword position.
        /// </summary>
        private int m_Position = Int32.MinValue;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Gets or sets the GUID identifier.
        /// </summary>
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Get or set the keyword type.
        /// </summary>
        public CIPRemoteConstants.KeywordType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Gets or sets the third party id.
        /// </summary>
        /// <value>The third party id.</value>
        public string ThirdPartyID
        {
            get { return m_ThirdPartyID; }
            set { m_ThirdPartyID = value; }
        }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        public int Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an object (called by the factory only)
        /// </summary>
        public WSKeyword()
            : base()
        {
        }
        #endregion
    }
}
