using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represente d'une DataObject par table en parallèle 
    /// Chaque Attribut de la classe corresponds à une colonne de la table en parallèle
    /// Chaque attribut est associé à une propriété de la classe mettant un grande quantité d'information à disposition
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    [Serializable]
    internal class TableDBNameAttribute : System.Attribute
    {
        /// <summary>
        /// Set only by the constructor, so the name cannot change after the attribute is created.
        /// </summary>
        private string m_TableName;

        public string TableName
        {
            get { return m_TableName; }
        }
        /// <summary>
        /// The name is taken as given. A null or wrong name is not rejected here.
        /// </summary>
        public TableDBNameAttribute(string _tableName)
        {
            m_TableName = _tableName;
        }

    }
}
