using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	//*************************************************************************
	/// <summary>
	/// Représente une requête SQL executée
	/// </summary>
	//*************************************************************************
	class SQLHistoryElem : IDASQLHistoryElem
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Temps d'execution
		/// </summary>
		// --------------------------------------------------------------------
		public double ExecutionTime { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// Origine de la requête
		/// </summary>
		// --------------------------------------------------------------------
		public string Origine { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// SQLRequest de la requete
		/// </summary>
		// --------------------------------------------------------------------
		public string SQLRequest { get; set; }

		private string m_LogType = "DAFilter";

		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_origine">Origine de la requête</param>
		/// <param name="_sqlRequest">SQLRequest </param>
		/// <param name="_executionTime">Temps d'execution</param>
		// --------------------------------------------------------------------
		public SQLHistoryElem(string _origine, string _sqlRequest, double _executionTime)
		{
			try
			{
				Origine = _origine;
				SQLRequest = _sqlRequest;
				ExecutionTime = _executionTime;
			}
			catch (Exception e)
			{
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
	}
}
