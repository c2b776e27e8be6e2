/*
 * Holds one user-field definition as plain get/set properties over private fields, filled by
 * WSMetadataUserFieldStatic.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class WSMetadataUserField : IDAWSMetadataUserField
    {
        #region Properties
        public string Header
        { get { return m_Header; } set { m_Header = value; } }

        public string Description
        { get { return m_Description; } set { m_Description = value; } }

        public CIPRemoteConstants.UFType Type
        { get { return m_Type; } set { m_Type = value; } }



        public DateTime CreationDate
        { get { return m_CreationDate; } set { m_CreationDate = value; } }

        public List<string> ComboValues
        { get { return m_ComboValues; } set { m_ComboValues = value; } }
        #endregion
        #region Members
  
        private string m_Header = string.Empty;
        private string m_Description = string.Empty;
        private CIPRemoteConstants.UFType m_Type = CIPRemoteConstants.UFType.Other;      
        /// <summary>
        /// DateTime.MinValue remains when the CreationDate column is NULL.
        /// </summary>
        private DateTime m_CreationDate = DateTime.MinValue;
        /// <summary>
        /// Stays null until a combo value row for this field is read, so readers must handle null
        /// rather than expect an empty list.
        /// </summary>
        private List<string> m_ComboValues;
        #endregion
    }
}
