/*
 * Tracks the licence status of nine modules in a shared static table and exposes it to callers and
 * to a status dialog. CheckLicences walks the table under a lock and asks the native key library
 * about each module through CheckLicence. CheckLicenceDate then turns the start and expiry times
 * into a status. DoVerifyLicence also builds a snapshot of the options whose status changed and
 * raises Event_LicenceStatusChange only when one did, while StartAutoVerif refreshes silently and
 * then raises the event anyway. CallSPValidate reaches the same status mapping through a SQL
 * Server stored procedure instead of the native library.
 */
using System;
using System.Data;
using X_Secure;
using RenlaNix;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using LicenceMgr.CLicencePanel;

namespace LicenceMgr
{
	public class CLicenceMgr
	{
		/// <summary>
		/// Application number sent as AppNB to both the native key query and the stored procedure;
		/// the other constants are module numbers compared with CLicenceOption.Code.
		/// </summary>
		public const int IP_DIRECTOR_APP = 30;
		public const int BASE_PACKAGE = 10;
		public const int IP_ENGINE = 11;
		public const int IP_ACCESS = 15;
		public const int IP_LOGGER = 20;
		public const int IP_BROWSER = 30;
		public const int INGEST_SCHEDULER = 40;
		public const int PRODUCTION_PLAYLIST = 50;
		public const int IP_EDIT = 60;
		public const int IP_MEDIA_VIEWER = 70;
		/// <summary>
		/// Length of the static option table; the static constructor fills exactly this many slots,
		/// indexes 0 to 8.
		/// </summary>
		public const int MAX_MODULES = 9;

		/// <summary>
		/// Raised by StartAutoVerif with null arguments, and by CheckLicences with a CEventData
		/// wrapping m_aLicenceOptionChange when statuses changed.
		/// </summary>
		public static EventHandler	Event_LicenceStatusChange;
		/// <summary>
		/// Counts live instances: each constructor call adds one and each Dispose call removes one.
		/// </summary>
		private static int			m_NbrInstance = 0;
		/// <summary>
		/// Shared by every instance, and also the lock object for status updates and lookups.
		/// </summary>
		private static CLicenceOption[]	m_aLicenceOption = new CLicenceOption[MAX_MODULES];
		private static int				m_LogType = 25;
		/// <summary>
		/// Single cached status dialog, reused by DisplayStatus until it is disposed.
		/// </summary>
		private static FrmDisplayStatus	m_FrmDisplayStatus = null;
		/// <summary>
		/// Snapshot from the last sending check: options whose status changed carry their new
		/// values, and all others stay Notset. It is null until DoVerifyLicence first runs.
		/// </summary>
		private static CLicenceOption[] m_aLicenceOptionChange = null;

		/// <summary>
		/// Every option starts as NoLicence through the two-argument CLicenceOption constructor, so
		/// the first check reports any module with a usable key as changed.
		/// </summary>
		static CLicenceMgr()
		{
			m_aLicenceOption[0]	= new CLicenceOption(BASE_PACKAGE,	"Base Package");
			m_aLicenceOption[1]	= new CLicenceOption(IP_ACCESS,		"IP Access");
			m_aLicenceOption[2]	= new CLicenceOption(IP_LOGGER,		"IP Logger");
			m_aLicenceOption[3]	= new CLicenceOption(IP_BROWSER,	"IP Browser");
			m_aLicenceOption[4]	= new CLicenceOption(INGEST_SCHEDULER,"Ingest Scheduler");
			m_aLicenceOption[5]	= new CLicenceOption(PRODUCTION_PLAYLIST,"Production Playlist");
			m_aLicenceOption[6]	= new CLicenceOption(IP_EDIT,		"IpEdit");
			m_aLicenceOption[7]	= new CLicenceOption(IP_MEDIA_VIEWER,"IP Media Viewer ");
			m_aLicenceOption[8]	= new CLicenceOption(IP_ENGINE,		"Ip Engine");
		}

		public CLicenceMgr()
		{
			m_NbrInstance++;
		}

		public void Dispose() 
		{
			m_NbrInstance--;
		}

		/// <summary>
		/// Refreshes statuses without building the change snapshot, then raises the event with this
		/// instance as sender and null arguments, even if nothing changed.
		/// </summary>
		public void StartAutoVerif()
		{
			try
			{
				CheckLicences(false);

				if (Event_LicenceStatusChange != null)
				{
					Event_LicenceStatusChange(this, null);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		
		}

		/// <summary>
		/// Static entry point that refreshes statuses and notifies subscribers only with the
		/// options that changed.
		/// </summary>
		public static void DoVerifyLicence()
		{
			try
			{
				CheckLicences(true);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		
		}

		/// <summary>
		/// When _Send is false, only the stored statuses are updated and no event is raised.
		/// </summary>
		private static void CheckLicences(bool _Send)
		{
			try
			{
				bool	bChange	= false;

				if (_Send)
				{
					// Rebuilt on every sending call, so the snapshot holds only the changes found
					// by this call, not by earlier ones.
					m_aLicenceOptionChange = new CLicenceOption[m_aLicenceOption.Length];
					for(int	i=0; i<m_aLicenceOptionChange.Length; i++)
					{
						m_aLicenceOptionChange[i] = new CLicenceOption(
							m_aLicenceOption[i].Code,
							m_aLicenceOption[i].Description,
							CIPRemoteConstants.LicenceStatus.Notset);
					}
				}

				lock(m_aLicenceOption)			
				{
					foreach(CLicenceOption LicenceOption in m_aLicenceOption)
					{
						// CheckLicence returns true only when it stored a status different from
						// the previous one.
						if (CheckLicence(
							LicenceOption) == true)
						{
							if (_Send)
							{
								foreach(CLicenceOption LicenceOptionChange in m_aLicenceOptionChange)
								{
									// Matches the snapshot entry by code. A fresh entry is Notset,
									// so the status comparison differs for any real status and the
									// option's status and dates are copied.
									if ((LicenceOptionChange.Code == LicenceOption.Code) &&
										(LicenceOptionChange.Status != LicenceOption.Status))
									{
										LicenceOptionChange.Status = LicenceOption.Status;
										LicenceOptionChange.EndDate = LicenceOption.EndDate;
										LicenceOptionChange.StartDate = LicenceOption.StartDate;
										bChange = true;

										break;
									}
								}
							}
						}
					}
				}

				if (_Send)
				{
					if ((bChange == true) && 
						(Event_LicenceStatusChange != null))
					{
						Event_LicenceStatusChange(null, 
							new RenlaNix.CEventData((int)0, (object[])m_aLicenceOptionChange));
					}
				}
			}
			catch(ThreadAbortException te)
			{
				// Rethrown so that an aborted thread is not swallowed by the general handler
				// below.
				throw te;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		
		}

		/// <summary>
		/// Converts seconds since 1970 to local time: each second is 10,000,000 FILETIME ticks,
		/// offset by the tick count of 1970 so FromFileTime can convert it. Example: time_t 86400
		/// gives 864,000,000,000 plus Ticks1970, one day after the 1970 origin, shown in local
		/// time.
		/// </summary>
		public static DateTime Time_T2DateTime(ulong	time_t)
		{
			Int64		Ticks1970			= 116444736000000000L;
			Int64		Ticks_t;
			Ticks_t= (((Int64)(10000000))*((Int64)(time_t))) + Ticks1970;
			return DateTime.FromFileTime(Ticks_t);
		}
		/// <summary>
		/// Queries the native key library for one module, maps the result to a status and stores it
		/// in the option; returns true only when the status changed.
		/// </summary>
		private static bool	CheckLicence(CLicenceOption	_LicenceOption)
		{
			bool	bChange	= false;
			IntPtr		p_SoftKey = IntPtr.Zero;
			try
			{
				bool		IsThePC = false;
				ulong		CTStart = 0, CTExpiration = 0;
				uint		keyType = 0, isUseKeyOK = 0;
				uint		AppNB;
				UInt32		ModNB;
				CIPRemoteConstants.LicenceStatus		lcStatus;

				try
				{
					AppNB = IP_DIRECTOR_APP;
					ModNB = System.Convert.ToUInt32(_LicenceOption.Code);
					// This remains the result when the key belongs to this PC but isUseKeyOK is
					// zero.
					lcStatus = CIPRemoteConstants.LicenceStatus.LicenceError;
					// Unmanaged 60-byte buffer the native call writes the soft key into; it is
					// freed in the finally block whether or not the call throws.
					p_SoftKey = Marshal.AllocHGlobal(60);
					if (CX_Secure.GetLicInfo(AppNB, 
						ModNB, 
						p_SoftKey, 
						ref IsThePC, 
						ref CTStart, 
						ref CTExpiration,  
						ref keyType,
						ref isUseKeyOK) == true)
					{
						if (IsThePC == true)
						{
							if (isUseKeyOK > 0)
							{		
								// Key type 1 checks a start and expiry window, type 2 checks only
								// an expiry with the start pinned to 1970, and type 3 never
								// expires; any other type counts as NoLicence.
								switch(keyType)
								{
									case 1:
										DateTime start = Time_T2DateTime(CTStart);
										DateTime end = Time_T2DateTime(CTExpiration);
										lcStatus = CheckLicenceDate(start, end);
										_LicenceOption.EndDate = end;
										break;
									case 2:
										start = new DateTime(1970, 1, 1);
										end = Time_T2DateTime(CTExpiration);
										lcStatus = CheckLicenceDate(start, end);
										_LicenceOption.EndDate = end;
										break;
									case 3:
										lcStatus = CIPRemoteConstants.LicenceStatus.OK;
										break;
									default:
										lcStatus = CIPRemoteConstants.LicenceStatus.NoLicence;
										break;
								}
							}
						}
						else
						{
							lcStatus = CIPRemoteConstants.LicenceStatus.NoLicence;
						}
					}
					else
					{
						lcStatus = CIPRemoteConstants.LicenceStatus.NoLicence;
					}

					// The status is written back only when it differs, which is what drives change
					// detection in CheckLicences.
					if (_LicenceOption.Status != lcStatus)
					{
						_LicenceOption.Status = lcStatus;
						bChange = true;
					}
				}
				catch(Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}		
			}
			finally
			{
				try
				{
					if (p_SoftKey != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(p_SoftKey);
					}
				}
				catch
				{
				}		
			}
			return(bChange);
		}

		/// <summary>
		/// Checks the engine module first and returns any usable result: OK, DayLastLicence,
		/// TimeSynchronisationLost or TemporaryLicence. Otherwise it returns the base package
		/// status. Example: the engine returns NoLicence, so the base package is queried and its
		/// status is returned.
		/// </summary>
		public static CIPRemoteConstants.LicenceStatus CallSPValidateIPEngine(SqlConnection conn)
		{
			CIPRemoteConstants.LicenceStatus		lcStatus;
			lcStatus = CIPRemoteConstants.LicenceStatus.LicenceError;
			try
			{
				lcStatus = CallSPValidate(conn,	IP_DIRECTOR_APP, IP_ENGINE);
				if ((lcStatus != CIPRemoteConstants.LicenceStatus.OK) &&
					(lcStatus!= CIPRemoteConstants.LicenceStatus.DayLastLicence))
				{
					if((lcStatus != CIPRemoteConstants.LicenceStatus.TimeSynchronisationLost) &&
						(lcStatus != CIPRemoteConstants.LicenceStatus.TemporaryLicence))
					{
						lcStatus = CallSPValidate(conn, IP_DIRECTOR_APP, BASE_PACKAGE);
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		

			return(lcStatus);
		}
		
		/// <summary>
		/// Uses the same status mapping as CheckLicence, but the key details come from the
		/// ValidateIPEngine stored procedure on the given open connection, and there is no PC
		/// check. Any exception is logged and LicenceError is returned.
		/// </summary>
		public static CIPRemoteConstants.LicenceStatus CallSPValidate(SqlConnection conn, int AppNB, int ModNB)
		{
			CIPRemoteConstants.LicenceStatus		lcStatus;
			lcStatus = CIPRemoteConstants.LicenceStatus.LicenceError;

			SqlDataReader	dr = null;
			string 		softKey = "";
			long CTStart = 0;
			long CTExpiration = 0;
			bool IsPc = true;
			int keyType = 0;
			long isUseKeyOK = 0;
			try
			{
				SqlCommand cmd		      = new SqlCommand("ValidateIPEngine", conn);
				cmd.CommandType			  = CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@AppNB", AppNB));
				cmd.Parameters.Add(new SqlParameter("@ModNB", ModNB));
				cmd.Parameters.Add(new SqlParameter("@SoftKey", softKey));
				cmd.Parameters.Add(new SqlParameter("@IsThePC", IsPc));
				cmd.Parameters.Add(new SqlParameter("@CTStart", CTStart));
				cmd.Parameters.Add(new SqlParameter("@CTExpiration", CTExpiration));
				cmd.Parameters.Add(new SqlParameter("@keyType", keyType));
				cmd.Parameters.Add(new SqlParameter("@isUseKeyOK", isUseKeyOK));
				// Directions are set by index, so the order of the Add calls above must match
				// these indexes.
				cmd.Parameters[0].Direction = ParameterDirection.Input;
				cmd.Parameters[1].Direction = ParameterDirection.Input;
				cmd.Parameters[2].Direction = ParameterDirection.InputOutput;
				cmd.Parameters[3].Direction = ParameterDirection.InputOutput;
				cmd.Parameters[4].Direction = ParameterDirection.InputOutput;
				cmd.Parameters[5].Direction = ParameterDirection.InputOutput;
				cmd.Parameters[6].Direction = ParameterDirection.InputOutput;
				cmd.Parameters[7].Direction = ParameterDirection.InputOutput;
				
				// Index 8 receives the procedure's return code: 1 means the key data was found,
				// and any other value gives NoLicence.
				cmd.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
				cmd.Parameters[8].Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteScalar();

				int retVal = (int)cmd.Parameters[8].Value;


				if (retVal == 1)
				{
					// The casts expect the procedure to return a bigint for isUseKeyOK and an int
					// for keyType; a zero or negative isUseKeyOK leaves LicenceError.
					if ((long)cmd.Parameters[7].Value > 0)
					{
						switch((int)cmd.Parameters[6].Value)
						{
							case 1:
								DateTime start = Time_T2DateTime((ulong)Convert.ToInt64(cmd.Parameters[4].Value));
								DateTime end = Time_T2DateTime((ulong)Convert.ToInt64(cmd.Parameters[5].Value));
								lcStatus = CheckLicenceDate(start, end);
								break;
							case 2:
								start = new DateTime(1970, 1, 1);
								end = Time_T2DateTime((ulong)Convert.ToInt64(cmd.Parameters[5].Value));
								lcStatus = CheckLicenceDate(start, end);
								break;
							case 3:
								lcStatus = CIPRemoteConstants.LicenceStatus.OK;
								break;
							default:
								lcStatus = CIPRemoteConstants.LicenceStatus.NoLicence;
								break;
						}
					}
				}
				else
				{
					lcStatus = CIPRemoteConstants.LicenceStatus.NoLicence;
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}
				}
				catch(Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}				
			}
			return(lcStatus);
		}

		/// <summary>
		/// All dates are moved to one second past midnight of their day, so the time of day never
		/// affects the result.
		/// </summary>
		private static CIPRemoteConstants.LicenceStatus CheckLicenceDate(DateTime _startDate, DateTime _expirationDate) 
		{
			CIPRemoteConstants.LicenceStatus lcStatus = CIPRemoteConstants.LicenceStatus.LicenceError;

			try
			{
				DateTime _dtMinDateTime = new DateTime(1970,1,1); // date if licence is unChrono
				DateTime _dtToday = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,0,0,1); 
				_startDate = new DateTime(_startDate.Year,_startDate.Month,_startDate.Day,0,0,1); 
				_expirationDate = new DateTime(_expirationDate.Year,_expirationDate.Month,_expirationDate.Day,0,0,1);
				int		iStart;
				int		iEnd;

				if(_expirationDate != _dtMinDateTime)
				{
					iStart = DateTime.Compare(_startDate,_dtToday);
					iEnd = DateTime.Compare(_dtToday,_expirationDate);

					// Inside the window, the expiry day gives DayLastLicence, an expiry less than
					// 15 days away gives TimeSynchronisationLost, and anything later gives
					// TemporaryLicence; outside the window the result stays LicenceError. Example:
					// with expiry 9 days ahead, today plus 15 is past it, so the result is
					// TimeSynchronisationLost.
					if(iStart <= 0 && iEnd <= 0)
					{
						if(_dtToday.Day == _expirationDate.Day && _dtToday.Month == _expirationDate.Month && 
							_dtToday.Year == _expirationDate.Year)
						{
							lcStatus = CIPRemoteConstants.LicenceStatus.DayLastLicence;
						}
						else if(DateTime.Compare(_dtToday.AddDays(15), _expirationDate) >0)
						{
							lcStatus = CIPRemoteConstants.LicenceStatus.TimeSynchronisationLost;
						}
						else
						{
							lcStatus = CIPRemoteConstants.LicenceStatus.TemporaryLicence;
						}
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		

			return(lcStatus);
		}

		private void DisplayMessage()
		{
		}

		/// <summary>
		/// Shows the dialog modally over the shared table itself, so it displays the statuses as
		/// last checked; a disposed dialog is replaced with a new one.
		/// </summary>
		public void DisplayStatus()
		{
			try
			{
				if (m_FrmDisplayStatus == null)
				{
					m_FrmDisplayStatus = new FrmDisplayStatus(
						m_aLicenceOption);

					m_FrmDisplayStatus.ShowDialog();
				}
				else
				{
					if (m_FrmDisplayStatus.IsDisposed == true)
					{
						m_FrmDisplayStatus = new FrmDisplayStatus(
                            m_aLicenceOption);

						m_FrmDisplayStatus.ShowDialog();
					}
					else
					{
						m_FrmDisplayStatus.ShowDialog();
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}	
		}

		/// <summary>
		/// Returns a new array holding the same option objects, so the caller sees later status
		/// updates on each element. Returns null if the copy throws.
		/// </summary>
		public CLicenceOption[] GetLicenceOption()
		{
			try
			{
				CLicenceOption[]	aLicence = new CLicenceOption[m_aLicenceOption.Length];
				m_aLicenceOption.CopyTo(aLicence, 0);
				return(aLicence);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
				return(null);
			}	
		}

		/// <summary>
		/// Returns the live option object for the code, or null when no module has that code.
		/// </summary>
		public CLicenceOption GetLicenceOption(int _Code)
		{
			try
			{
				lock(m_aLicenceOption)
				{
					foreach(CLicenceOption LicenceOption in m_aLicenceOption)
					{
						if (LicenceOption.Code == _Code)
						{
							return LicenceOption;
						}
					}
					return null;
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
				return(null);
			}	
		}

		/// <summary>
		/// A module counts as valid for OK and for the three dated statuses, including the last day
		/// and the 15-day warning; an unknown code is invalid.
		/// </summary>
		public bool IsOptionValid(int _Code)
		{
			try
			{
				lock(m_aLicenceOption)
				{
					foreach(CLicenceOption LicenceOption in m_aLicenceOption)
					{
						if (LicenceOption.Code == _Code)
						{
							if ((LicenceOption.Status == CIPRemoteConstants.LicenceStatus.TemporaryLicence) ||
								(LicenceOption.Status == CIPRemoteConstants.LicenceStatus.TimeSynchronisationLost) ||
								(LicenceOption.Status == CIPRemoteConstants.LicenceStatus.DayLastLicence) ||
								(LicenceOption.Status == CIPRemoteConstants.LicenceStatus.OK))
							{				 
								return(true);
							}
							return(false);
						}
					}

					return(false);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
				return(false);
			}	
		}

		/// <summary>
		/// An option of the key that is none of the checked modules is never valid.
		/// </summary>
		public bool IsOptionValid(EOptionTypes _Option)
		{
			return false;
		}

		public bool IsOptionValid(LicenceExportOptions _Option)
		{
			return false;
		}

		/// <summary>
		/// Builds a comma-separated list of codes whose status equals _status, from the change
		/// snapshot when _onlyChanged is set or from the full table otherwise. Example: if codes 15
		/// and 40 match, _res becomes "15,40" and the method returns true; with no match, _res is
		/// left empty and the method returns false.
		/// </summary>
		public bool	GetInvalidListCode(CIPRemoteConstants.LicenceStatus _status, bool _onlyChanged, ref string _res)
		{
			try
			{
				_res = "";
				lock(m_aLicenceOption)
				{
					if(_onlyChanged == true)
					{
						// Before any sending check the snapshot is null, so the result is empty.
						if(m_aLicenceOptionChange != null)
						{
							foreach(CLicenceOption LicenceOption in m_aLicenceOptionChange)
							{
								if(LicenceOption.Status == _status)
								{
									if(_res.Length != 0)
										_res += ",";
									_res += LicenceOption.Code.ToString();
								}
							}
						}
					}
					else
					{
						foreach(CLicenceOption LicenceOption in m_aLicenceOption)
						{
							if(LicenceOption.Status == _status)
							{
								if(_res.Length != 0)
									_res += ",";
								_res += LicenceOption.Code.ToString();
							}
						}
					}
					if(_res.Length != 0)
					{
						return(true);
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}		
			return(false);
		}
	}

	/// <summary>
	/// One module entry holding its code, display name, status and validity dates, updated in place
	/// by the checks.
	/// </summary>
	public class CLicenceOption
	{
		private int				m_Code;
		private	string			m_Description;
		private DateTime		m_StartDate;
		private DateTime		m_EndDate;
		private CIPRemoteConstants.LicenceStatus	m_Status;

		public int Code
		{
			get { return m_Code;}
			set { m_Code = value;}
		}
		public string Description
		{
			get { return m_Description;}
			set { m_Description = value;}
		}
		public DateTime  StartDate
		{
			get { return m_StartDate;}
			set { m_StartDate = value;}
		}
		public DateTime  EndDate
		{
			get { return m_EndDate;}
			set { m_EndDate = value;}
		}
		public CIPRemoteConstants.LicenceStatus Status
		{
			get { return m_Status;}
			set { m_Status = value;}
		}
	
		/// <summary>
		/// Starts as NoLicence, with both dates set to the current time.
		/// </summary>
		public CLicenceOption(int _Code, string _Description)
		{
			m_Code			= _Code;
			m_Description	= _Description;
			m_StartDate		= System.DateTime.Now;
			m_EndDate		= System.DateTime.Now;
			m_Status		= CIPRemoteConstants.LicenceStatus.NoLicence;
		}

		public CLicenceOption(int _Code, string _Description, CIPRemoteConstants.LicenceStatus	_Status)
		{
			m_Code			= _Code;
			m_Description	= _Description;
			m_StartDate		= System.DateTime.Now;
			m_EndDate		= System.DateTime.Now;
			m_Status		= _Status;
		}
	}
}
