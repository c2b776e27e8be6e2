using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	/// <summary>
	/// Lookup of every registered ErrorCode by its number, filled as a side effect of ErrorCode
	/// construction.
	/// </summary>
	internal class ErrorCodeStatic : ILogicErrorCodeStaticPrivate
	{
		private static readonly string m_LogType = "ErrorCodeStatic";

		/// <summary>
		/// Liste de tous les Codes d'Erreurs.
		/// Les erreurs sont ajoutées dans le constructeur de ErrorCode, et peuvent être retrouvées sachant l'ID de l'erreur.
		/// </summary>
		private Dictionary<int, ILogicErrorCode> m_ErrorCodes = new Dictionary<int, ILogicErrorCode>();

		#region ILogicErrorCodeStaticPrivate Members

		/// <summary>
		/// Dictionary.Add throws on a number that is already present; ErrorCode's constructor
		/// catches and logs that.
		/// </summary>
		public void AddError(int _code, ILogicErrorCode _error)
		{
			m_ErrorCodes.Add(_code, _error);
		}

		#endregion

		#region ILogicErrorCodeStatic Members

		/// <summary>
		/// Returns null when the number was never registered, including codes whose class has not
		/// yet been initialised.
		/// </summary>
		public ILogicErrorCode GetErrorCodeFromErrorID(int _ErrorID)
		{
			try {
				if (m_ErrorCodes.ContainsKey(_ErrorID))
					return (m_ErrorCodes[_ErrorID]);
			}
			catch(System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			return (null);
		}

		#endregion
	}
}
