using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	//*************************************************************************
	/// <summary>
	/// Classe historisant les requête SQL envoyées à la base
	/// </summary>
	//*************************************************************************
	class SQLHistory : IDASQLHistory
	{
		/// <summary>
		/// Liste des résultats de requêtes stoqés
		/// </summary>
		public List<IDASQLHistoryElem> List { get; protected set; }

		private string m_LogType = "DAFilter";


		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		// --------------------------------------------------------------------
		public SQLHistory()
		{
			try
			{
				List = new List<IDASQLHistoryElem>();
			}
			catch (Exception e)
			{
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Ajoute un résultat de requête dans la liste
		/// </summary>
		/// <param name="_Origine">Origine de la requête</param>
		/// <param name="_SQLRequest">Requête en elle-même</param>
		/// <param name="_ExecutionTime">Temps d'execution</param>
		// --------------------------------------------------------------------
		public void Push(string _Origine, string _SQLRequest, double _ExecutionTime)
		{
			try
			{
				//on kill les elements en trop dans la liste
				if (List.Count > 50)
				{
					List.RemoveRange(50, List.Count - 50);
				}

				List.Insert(0, FactoryPrivate.Instance.CreateIDASQLHistoryElem(_Origine, _SQLRequest, _ExecutionTime));
			}
			catch (Exception e)
			{
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Efface l'historique SQL
		/// </summary>
		// --------------------------------------------------------------------
		public void Clear()
		{
			try
			{
				List.Clear();
			}
			catch (Exception e)
			{
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
	}
}
