/*
 * Represents one error code: a number, a severity level, and flags for task bar, popup, log file,
 * on-screen display, broadcast and retry. The three chained constructors fill in defaults, and the
 * last one registers the object in the shared registry under its number before storing the fields.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	internal class ErrorCode : ILogicErrorCode
	{
		private static readonly string m_LogType = "ILogicErrorCode";
		

		#region ILogicErrorCode Members

		private int m_Code;
		public int CodeNumber {
			get { return (m_Code); }
		}

		private bool m_CanRetry;
		public bool CanRetry {
			get { return (m_CanRetry); }
			internal set { m_CanRetry = value; }
		}


		internal LogicUserMessageType m_Level;
		public LogicUserMessageType Level {
			get { return (m_Level); }
			internal set { m_Level = value; }
		}

		#endregion


		internal bool m_InTaskBar;
		internal bool m_WithPopup;
		internal bool m_InLogFile;
		internal bool m_BroadCastError; // indique une erreur qui doit être broadcastée à destination des applications distantes.
		internal bool m_WithOSD; // WithOSD permet de repérer une erreur de type UserMessage ayant une notification in VideoOSD.

		/// <summary>
		/// In the short form, WithOSD and BroadCastError default to false, and the next constructor
		/// sets CanRetry to true.
		/// </summary>
		internal ErrorCode( int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile)
			: this(_Code, _Level, _InTaskBar, _WithPopup, _InLogFile, false, false)
		{
		}

		internal ErrorCode( int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, 
							bool _WithOSD, bool _BroadCastError) : this(_Code, _Level, _InTaskBar, _WithPopup, _InLogFile, _WithOSD, _BroadCastError, true)
		{
		}

		/// <summary>
		/// Registration runs first, and any exception is logged and swallowed, so the object is
		/// still built but may not be findable by its number. Examples are Dictionary.Add in
		/// ErrorCodeStatic rejecting a duplicate number, or a registry that is not
		/// ILogicErrorCodeStaticPrivate, where `as` yields null.
		/// </summary>
		internal ErrorCode( int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, 
			bool _WithOSD, bool _BroadCastError, bool _CanRetry )
		{
			// 1) Enregistre le code dans la liste des codes "static"
			try {
				(LogicStatic.Instance.ErrorCodeStatic as ILogicErrorCodeStaticPrivate).AddError(_Code, this);
			}
			catch(System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// 2) Renseigne l'objet
			m_Code = _Code;
			m_Level = _Level;
			m_InTaskBar = _InTaskBar;
			m_WithPopup = _WithPopup;
			m_InLogFile = _InLogFile;
			m_WithOSD = _WithOSD;
			m_BroadCastError = _BroadCastError;
			m_CanRetry = _CanRetry;
		}
	}
}
