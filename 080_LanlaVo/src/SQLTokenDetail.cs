/*
 * Holds one detail of an SQL token as a mutable set of strings (table, column, value, SQL text)
 * plus an operator, each property reading and writing its own backing field directly.
 */
namespace LanlaVo
{
    /// <summary>
    /// Détail d'un token SQL
    /// </summary>
    public class SQLTokenDetail
    {
        #region Attributs
        /// <summary>
        /// Starts as an empty string rather than null, so Table reads back empty text until it is
        /// set; the other string fields follow the same rule.
        /// </summary>
        private string m_Table = string.Empty;
        /// <summary>
        /// Table
        /// </summary>
        public string Table
        {
            get { return m_Table; }
            // Stores whatever is given, null included, with no check.
            set { m_Table = value; }
        }

        private string m_Colonne = string.Empty;
        /// <summary>
        /// Colonne
        /// </summary>
        public string Colonne
        {
            get { return m_Colonne; }
            set { m_Colonne = value; }
        }

        private string m_Value = string.Empty;
        /// <summary>
        /// Value
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        private string m_SQL = string.Empty;
        /// <summary>
        /// SQL
        /// </summary>
        public string SQL
        {
            get { return m_SQL; }
            set { m_SQL = value; }
        }

        /// <summary>
        /// Starts at None, so an instance from the default constructor carries no operator until
        /// one is assigned.
        /// </summary>
        private eSQLTokenDetailOperator m_Operator = eSQLTokenDetailOperator.None;
        /// <summary>
        /// Operator
        /// </summary>
        public eSQLTokenDetailOperator Operator
        {
           get { return m_Operator; }
           set { m_Operator = value; }
        }
        
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public SQLTokenDetail() { }
    }
}
