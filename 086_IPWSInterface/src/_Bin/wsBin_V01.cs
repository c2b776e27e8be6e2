using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IPWSInterface.Bin
{
    /// <summary>
    /// Objet de base pour les information d'un bin ou d'un dossier de bin
    /// </summary>
    [Serializable]
    [DataContract]
    public class wsBin_V01 : wsObject
    {
        /// <summary>
        /// ID de l'objet dans la DB CWEVS
        /// </summary>
        private System.Guid m_ID = Guid.Empty;
        /// <summary>
        /// ID de l'objet dans la DB CWEVS
        /// </summary>
        [DataMember]
        public System.Guid ID
        {
            // Guid.Empty is the value until a caller assigns one, so it stands for "no ID set".
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Pour positionnner le parent
        /// </summary>
        private System.Guid m_ParentID = Guid.Empty;
        /// <summary>
        /// Pour positionnner le parent
        /// </summary>
        [DataMember]
        public System.Guid ParentID
        {
            // Guid.Empty until set. The parent link is held as an ID rather than a reference, so a
            // flat list of bins can be rebuilt into a tree.
            get { return m_ParentID; }
            set { m_ParentID = value; }
        }

        /// <summary>
        /// Nom du bin ou du dossier
        /// </summary>
        private string m_Name = string.Empty;
        /// <summary>
        /// Nom du bin ou du dossier
        /// </summary>
        [DataMember]
        public string Name
        {
            // Starts as an empty string rather than null, but the setter accepts null, so readers
            // cannot rely on a non-null name.
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Type de la bin
        /// </summary>
        private wsBinType_V01 m_Type;
        /// <summary>
        /// Type de la bin
        /// </summary>
        [DataMember]
        public wsBinType_V01 Type
        {
            // With no initializer this starts at the zero value of wsBinType_V01, which may or may
            // not be a named member.
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Date de la bin
        /// </summary>
        private DateTime m_Date = DateTime.MinValue;
        /// <summary>
        /// Date de la bin
        /// </summary>
        [DataMember]
        public DateTime Date
        {
            // DateTime.MinValue is the starting value and acts as "no date set".
            get { return m_Date; }
            set { m_Date = value; }
        }

        /// <summary>
        /// Liste des objets inclus dans cette bin
        /// </summary>
        private List<wsBin_V01> m_Child;
        /// <summary>
        /// Liste des objets inclus dans cette bin
        /// </summary>
        [DataMember]
        public List<wsBin_V01> Child
        {
            // Never initialized here, so Child is null until a caller assigns a list. Code walking
            // the tree must treat null and an empty list as "no children".
            get { return m_Child; }
            set { m_Child = value; }
        }
    }
}
