namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	//*************************************************************************
	/// <summary>
	/// Détail d'un token
	/// </summary>
	//*************************************************************************
	class SQLTokenDetail : IDASQLTokenDetail
	{
		#region Properties

		/// <summary>
        /// Table concernée par la recherche (pour le filtre en haut à gauche)
        /// </summary>
        public string Table { get; set; }

		/// <summary>
        /// colonne concernée 
        /// </summary>
        public string Colonne { get; set; }

		/// <summary>
        /// Valeur de la comparaison
        /// </summary>
        public string Value { get; set; }

		/// <summary>
		/// Requete sql pour les autres filtres, exemple les keywords
		/// </summary>
		public string SQL { get; set; }

		/// <summary>
		/// Opérateur lié aux token internes pour savoir si on ajoute un AND, un OR, CONTAINS etc..
		/// </summary>
		public DASQLTokenDetailOperator Operator { get; set; }
		#endregion

		#region Constructor

		/// <summary>
		/// constructeur
		/// </summary>	
		public SQLTokenDetail()
		{

		}
		#endregion

	}
}
