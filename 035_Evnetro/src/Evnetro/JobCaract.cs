using IpdConnection;

namespace Evnetro
{
	/// <summary>
	/// Liste les caractéristiques des Job controlés par IpDirector
	/// </summary>
	public enum JobCaract
	{
	/// <summary>
	/// Valeur = -1
	/// </summary>
			NOTINITIALIZED = -1,

	/// <summary>
	/// Valeur = 50 [Limite inférieure de "enum JobCaract"]
	/// </summary>			
			LOWERBOUND = 50,


	/// <summary>
	/// Valeur = 50
	/// </summary>
			IPIN = 50,

	/// <summary>
	/// Valeur = 51
	/// </summary>
			IPOUT = 51,

	/// <summary>
	/// Valeur = 52
	/// </summary>
			ARCHIVE = 52,

	/// <summary>
	/// Valeur = 53 
	/// </summary>
			ARCHIVEERROR = 53,

	/// <summary>
	/// Valeur = 54 
	/// </summary>
			IPMONIN = 54,

	/// <summary>
	/// Valeur = 55 
	/// </summary>
			IPMONOUT =55,

	/// <summary>
	/// Valeur = 56
	/// </summary>
			PURGEINDAYS = 56,

	/// <summary>
	/// Valeur = 57 
	/// </summary>
			STUDIOID = 57,

	/// <summary>
	/// Valeur = 58 
	/// </summary>
			MEMBERS = 58,

	/// <summary>
	/// Valeur = 59 
	/// </summary>
			GET_CE_EDL_TODO = 59,

	/// <summary>
	/// Valeur = 60 
	/// </summary>
			GET_CE_EDL_TREATED = 60,	



	/// <summary>
	/// Valeur = 60 [Limite supérieure de "enum JobCaract"]
	/// </summary>			
			UPPERBOUND = 60,

			// names used by 124_RemoteInstaller
			EVNETRO_IN = IPIN, EVNETRO_OUT = IPOUT, EVNETRO_ARCHIVE = ARCHIVE, EVNETRO_ARCHIVE_ERROR = ARCHIVEERROR,
			EVNETRO_MON_IN = IPMONIN, EVNETRO_MON_OUT = IPMONOUT, EVNETRO_PURGE_IN_DAYS = PURGEINDAYS, EVNETRO_STUDIOID = STUDIOID, EVNETRO_STUDIOMEMBERS = MEMBERS
			// names used by 084_IpSchedulerRemote
			, IP_IN = IPIN, IP_OUT = IPOUT, ARCHIVE_ERROR = ARCHIVEERROR, IP_MON_IN = IPMONIN, IP_MON_OUT = IPMONOUT, PurgeInDays = PURGEINDAYS, Studio = STUDIOID, StudioMembers = MEMBERS
	};
}
