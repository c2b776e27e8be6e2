/*
 * Tracks the licence state of a fixed set of modules and reports changes to subscribers. The
 * constructor fills m_aLicenceOption with one option per module. CheckLicences then asks the
 * native query about each one through CheckLicence, which maps the raw answer to a status via
 * CheckLicenceDate and Time_T2DateTime and stores it on the option. When called through
 * DoVerifyLicence, changed statuses are copied into a fresh snapshot, m_aLicenceOptionChange, and
 * eLicenceStatusChanged carries it. CallSPValidate reaches the same status mapping through a
 * stored procedure instead, and most lookups lock the option array while reading it.
 */
using System;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal class LicenceManagement : IInfraLicenceManagement, IDisposable
    {
        private readonly String m_LogType = "LicenceManagement";
        /// <summary>
        /// Backing event for eLicenceStatusChanged; handlers receive this instance and an option
        /// array, or null when StartAutoVerif raises it.
        /// </summary>
        private IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]> s_InfraLicenceStatusChange =
            new IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]>(false);
        /// <summary>
        /// Live options, one per module in constructor order; also the object that the checking and
        /// lookup methods lock on.
        /// </summary>
        private IInfraLicenceOption[] m_aLicenceOption;
        /// <summary>
        /// Change snapshot rebuilt by each DoVerifyLicence run; it stays null until the first run,
        /// and GetInvalidListCode treats null as no changes.
        /// </summary>
        private IInfraLicenceOption[] m_aLicenceOptionChange;

        public LicenceManagement()
        {
            try
            {
                // Must equal the number of entries added below. An extra entry without raising
                // this count throws at its assignment, and the catch only logs it, so that module
                // would be missing. A larger count leaves null slots that the loops below
                // dereference.
                int nNbOption = 13;
                int nPos = 0;

                this.m_aLicenceOption = new IInfraLicenceOption[nNbOption];
                // Each option starts as Unlicenced, so IsOptionValid returns false for every
                // module until a check has run.
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.BasePackage, "Base Package");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IPAccess, "IP Access");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IPLogger, "IP Logger");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.MediaViewer, "Media Viewer");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IngestScheduler, "Ingest Scheduler");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.ProductionPlaylist, "Production Playlist");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IpEdit, "IpEdit");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IpMediaViewer, "IP Media Viewer ");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.Engine, "Ip Engine");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.AirEdit, "Air Edit");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.AirEditScreenSubtitlingIntegration, "Air Edit Screen-Subtitling Integration");
				this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.IPBrowse, "IPBrowse");
                this.m_aLicenceOption[nPos++] = FactoryPrivate.Instance.CreateLicenceOption(InfraLicenceCodeModule.ClipLogging, "ClipLogging");
            }
            catch (Exception ex)
            {
                // A failure here is logged rather than thrown, so the object is still constructed.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        public event IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]>.IPEventEventHandler eLicenceStatusChanged
        {
            add { this.s_InfraLicenceStatusChange.eEvent += value; }
            remove { this.s_InfraLicenceStatusChange.eEvent -= value; }
        }

        /// <summary>
        /// Runs a silent check that updates the live options without building a snapshot, then
        /// raises the event once with a null option array, whether or not any status changed.
        /// </summary>
        public void StartAutoVerif()
        {
            try
            {
                this.CheckLicences(false);
                this.s_InfraLicenceStatusChange.RaiseEvent(this, null);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs a check that builds a fresh change snapshot and raises the event only if at least
        /// one module's status changed.
        /// </summary>
        public void DoVerifyLicence()
        {
            try
            {
                this.CheckLicences(true);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// With _Send false it only refreshes each live option's status. With _Send true it first
        /// builds m_aLicenceOptionChange as copies of every option set to Unknown. Then, for each
        /// module whose status CheckLicence changed, it copies the new status and dates into the
        /// snapshot entry with the same code. Example: if only Engine moves from Unlicenced to
        /// Valid, the event carries a snapshot where Engine is Valid and the other twelve entries
        /// read Unknown.
        /// </summary>
        private void CheckLicences(Boolean _Send)
        {
            Boolean bSend = false;
            int nPos;
            LicenceOption licence;
            LicenceOption licenceChange;

            try
            {
                bSend = false;
                if (_Send)
                {
                    // A new array is built each run, so the snapshot reflects only changes found
                    // in this run.
                    this.m_aLicenceOptionChange = new IInfraLicenceOption[this.m_aLicenceOption.Length];
                    for (nPos = 0; nPos < this.m_aLicenceOptionChange.Length; nPos++)
                        this.m_aLicenceOptionChange[nPos] = FactoryPrivate.Instance.CreateLicenceOption(
                            this.m_aLicenceOption[nPos].Code,
                            this.m_aLicenceOption[nPos].Description,
                            InfraLicenceStatus.Unknown);
                }

                lock (this.m_aLicenceOption)
                {
                    foreach (LicenceOption LicenceOption in this.m_aLicenceOption)
                    {
                        licence = (LicenceOption)LicenceOption;

                        // True only when the status differs from the one held before this call.
                        if (this.CheckLicence(licence))
                        {
                            if (_Send)
                            {
                                foreach (LicenceOption LicenceOptionChange in this.m_aLicenceOptionChange)
                                {
                                    licenceChange = (LicenceOption)LicenceOptionChange;
                                    if (licenceChange.Code == licence.Code)
                                    {
                                        // A fresh snapshot entry is Unknown, which CheckLicence
                                        // never assigns, so this comparison holds whenever the
                                        // live status has just changed.
                                        if (licenceChange.Status != licence.Status)
                                        {
                                            licenceChange.Status = licence.Status;
                                            // CheckLicence updates only EndDate on the live
                                            // option, so StartDate here carries the value set when
                                            // the option was created.
                                            licenceChange.EndDate = licence.EndDate;
                                            licenceChange.StartDate = licence.StartDate;
                                            bSend = true;
                                            break;
                                        }
                                    }
                                }   // foreach
                            }   // if
                        }   // if
                    }   // foreach
                }   // lock
                // The event fires only when at least one snapshot entry was updated; a run with
                // _Send false never raises it here.
                if (_Send)
                {
                    if (bSend)
                        this.s_InfraLicenceStatusChange.RaiseEvent(this, this.m_aLicenceOptionChange);
                }
            }
            catch (System.Threading.ThreadAbortException tae)
            {
                // A thread abort is rethrown instead of being logged like the other failures.
                throw tae;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Queries the native licence for this module under application number AppNB and maps the
        /// answer to a status. The call must succeed, the query must confirm this machine and
        /// p_IsUseKeyOK must be positive before p_keyType is read. Type 1 checks the start and
        /// expiration dates, type 2 checks only the expiration, type 3 is Evaluation, and any other
        /// type is Unlicenced. A failed call or another machine gives Unlicenced, while a confirmed
        /// machine with p_IsUseKeyOK of 0 leaves Invalid. Returns true only when the option's
        /// stored status changed.
        /// </summary>
        private Boolean CheckLicence(LicenceOption _licenceOption)
        {
            Boolean bSend = false;

            try
            {
                int AppNB = 30;
                int ModNB = (int)_licenceOption.Code;

                InfraLicenceStatus status = InfraLicenceStatus.Invalid;

                bool p_IsThePC = false;
                long p_CTStart = 0;
                long p_CTExpiration = 0;
                int p_keyType = 0;
                UInt32 p_IsUseKeyOK = 0;
                

                // The ref variables are passed by reference to receive the native results for this
                // module.
                bool nRetour = StaticFactoryPrivate.Instance.NativeMethods.GetLicInfo(AppNB, ModNB, ref p_IsThePC, ref p_CTStart, ref p_CTExpiration, ref p_keyType, ref p_IsUseKeyOK);

                if (nRetour)
                {
                    if (p_IsThePC)
                    {
                        if (p_IsUseKeyOK > 0)
                        {
                            switch (p_keyType)
                            {
                                case 0: // not use
                                default:
                                    status = InfraLicenceStatus.Unlicenced;
                                    break;
                                case 1: // license
                                    {
                                        DateTime startDate;
                                        DateTime ExpirationDate;
                                        startDate = this.Time_T2DateTime(p_CTStart);
                                        ExpirationDate = this.Time_T2DateTime(p_CTExpiration);
                                        status = this.CheckLicenceDate(startDate, ExpirationDate);
                                        // Only EndDate is recorded on the option; the start date
                                        // is used for the status alone.
                                        _licenceOption.EndDate = ExpirationDate;
                                    }
                                    break;
                                case 2: // expiration licence
                                    {
                                        // Type 2 has no start date, so the check uses 1970-01-01
                                        // as a start that is already past.
                                        DateTime startDate = new DateTime(1970, 01, 01);
                                        DateTime ExpirationDate;
                                        ExpirationDate = this.Time_T2DateTime(p_CTExpiration);
                                        status = this.CheckLicenceDate(startDate, ExpirationDate);
                                        _licenceOption.EndDate = ExpirationDate;
                                    }
                                    break;
                                case 3: // evaluation
                                    status = InfraLicenceStatus.Evaluation;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        status = InfraLicenceStatus.Unlicenced;
                    }

                }
                else
                {
                    status = InfraLicenceStatus.Unlicenced;
                }

                // Writes the status back only on change, and that comparison is the return value
                // CheckLicences relies on.
                if (_licenceOption.Status != status)
                {
                    _licenceOption.Status = status;
                    bSend = true;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from Time_T2DateTime on an out-of-range value, is
                // logged and leaves the stored status untouched and the result false.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return bSend;
        }

        /// <summary>
        /// Asks the database about the Engine module of the IpEdit application. When that status is
        /// not one of the four usable ones, it asks again for BasePackage and returns that answer
        /// instead, whatever it is.
        /// </summary>
        public InfraLicenceStatus CallSPValidateIPEngine(SqlConnection _conn)
        {
            InfraLicenceStatus eStatus = InfraLicenceStatus.Invalid;
            try
            {
                eStatus = this.CallSPValidate(_conn, InfraLicenceCodeApplication.IpEdit, InfraLicenceCodeModule.Engine);

                if (eStatus == InfraLicenceStatus.Valid ||
                    eStatus == InfraLicenceStatus.ValidUntilIsInOneMonth ||
                    eStatus == InfraLicenceStatus.ValidUntilIsInFifteenDays ||
                    eStatus == InfraLicenceStatus.Evaluation )
                {
                    //OK 
                }
                else
                {
                    eStatus = this.CallSPValidate(_conn, InfraLicenceCodeApplication.IpEdit, InfraLicenceCodeModule.BasePackage);
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return eStatus;
        }




        /// <summary>
        /// Runs the ValidateIPEngine stored procedure and maps its outputs the way CheckLicence
        /// maps the native answer, except that there is no machine check and no option is updated.
        /// Parameters 2 to 7 are sent with empty or zero values and read back as outputs, and index
        /// 8 holds the procedure's return value.
        /// </summary>
        public InfraLicenceStatus CallSPValidate(SqlConnection _conn, InfraLicenceCodeApplication _appNB, InfraLicenceCodeModule _modNB)
        {
            InfraLicenceStatus eStatus = InfraLicenceStatus.Invalid;

            try
            {
                string Softkey = string.Empty;
                Int64 CTStart = 0;          
                Int64 CTExpiration = 0;     
                bool IsThePC = true;        
                Int32 keytype = 0;          
                Int64 IsUseKeyOK = 0;       

                // The command uses _conn as given and does not open or close it. A closed
                // connection makes execution throw, which the catch below logs, returning Invalid.
                SqlCommand cmd = new SqlCommand("ValidateIPEngine", _conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AppNB", (int)_appNB));      
                cmd.Parameters.Add(new SqlParameter("@ModNB", (int)_modNB));      
                cmd.Parameters.Add(new SqlParameter("@SoftKey", Softkey));   
                cmd.Parameters.Add(new SqlParameter("@IsThePC", IsThePC));   
                cmd.Parameters.Add(new SqlParameter("@CTStart", CTStart));   
                cmd.Parameters.Add(new SqlParameter("@CTExpiration", CTExpiration));  
                cmd.Parameters.Add(new SqlParameter("@keyType", keytype));   
                cmd.Parameters.Add(new SqlParameter("@isUseKeyOK", IsUseKeyOK));  

                cmd.Parameters[0].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters[1].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters[4].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters[5].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters[6].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters[7].Direction = System.Data.ParameterDirection.InputOutput;

                cmd.Parameters.Add("RETURN_VALUE", System.Data.SqlDbType.Int);
                cmd.Parameters[8].Direction = System.Data.ParameterDirection.ReturnValue;

                // ExecuteScalar only runs the procedure; its result is ignored and the outputs are
                // read from the parameter collection afterwards.
                cmd.ExecuteScalar();

                // A return value of 1 counts as success, and anything else is Unlicenced. These
                // are unboxing casts, so a NULL output or a value of another type throws and the
                // catch returns Invalid.
                if ((int)cmd.Parameters[8].Value == 1)
                {
                    // Same rule as CheckLicence: a usage flag of 0 or less leaves Invalid.
                    if ((long)cmd.Parameters[7].Value > 0)
                    {
                        switch ((int)cmd.Parameters[6].Value)
                        {
                            case 0: // not use
                            default:
                                eStatus = InfraLicenceStatus.Unlicenced;
                                break;
                            case 1: // license
                                {
                                    DateTime startDate;
                                    DateTime ExpirationDate;
                                    // Convert.ToInt64 accepts whichever numeric type the output
                                    // comes back as, unlike the direct casts above.
                                    startDate = this.Time_T2DateTime(Convert.ToInt64(cmd.Parameters[4].Value));
                                    ExpirationDate = this.Time_T2DateTime(Convert.ToInt64(cmd.Parameters[5].Value));
                                    eStatus = this.CheckLicenceDate(startDate, ExpirationDate);
                                }
                                break;
                            case 2: // expiration licence
                                {
                                    DateTime startDate = new DateTime(1970, 01, 01);
                                    DateTime ExpirationDate;
                                    ExpirationDate = this.Time_T2DateTime(Convert.ToInt64(cmd.Parameters[5].Value));
                                    eStatus = this.CheckLicenceDate(startDate, ExpirationDate);
                                }
                                break;
                            case 3: // evaluation
                                eStatus = InfraLicenceStatus.Evaluation;
                                break;
                        }
                    }
                }
                else
                {
                    eStatus = InfraLicenceStatus.Unlicenced;
                }

            }
            catch (Exception ex)
            {
                // Every failure is logged and reported as Invalid, the value eStatus started with.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);

            }
            return eStatus;
        }




        /// <summary>
        /// Compares whole days by moving today and both dates to 00:00:01, so times of day don't
        /// matter. Outside the start-to-expiration range the result is Invalid. Inside it, expiring
        /// today gives ValidUntilIsInOneMonth, expiring earlier than today plus 15 days gives
        /// ValidUntilIsInFifteenDays, and later dates give Valid. Example: with today 1 March,
        /// expiration 10 March gives FifteenDays because 16 March is later, 20 March gives Valid
        /// and 28 February gives Invalid.
        /// </summary>
        private InfraLicenceStatus CheckLicenceDate(DateTime _startDate, DateTime _expirationDate)
        {
            InfraLicenceStatus eStatus = InfraLicenceStatus.Invalid;
            try
            {
                DateTime r_date = new DateTime(1970, 01, 01);
                DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 1);
                _startDate = new DateTime(_startDate.Year, _startDate.Month, _startDate.Day, 0, 0, 1);
                _expirationDate = new DateTime(_expirationDate.Year, _expirationDate.Month, _expirationDate.Day, 0, 0, 1);
                if (_expirationDate != r_date)
                {
                    int startCompare;
                    int endCompare;

                    startCompare = DateTime.Compare(_startDate, now);
                    endCompare = DateTime.Compare(now, _expirationDate);
                    // Both ends are inclusive, so a licence is usable on its start day and on its
                    // expiration day.
                    if (startCompare <= 0 && endCompare <= 0)
                    {
                        if (now.Day == _expirationDate.Day && now.Month == _expirationDate.Month && now.Year == _expirationDate.Year)
                        {
                            eStatus = InfraLicenceStatus.ValidUntilIsInOneMonth;
                        }
                        else if (DateTime.Compare(now.AddDays(15), _expirationDate) > 0)
                        {
                            eStatus = InfraLicenceStatus.ValidUntilIsInFifteenDays;
                        }
                        else
                        {
                            eStatus = InfraLicenceStatus.Valid;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return eStatus;
        }

        /// <summary>
        /// Returns a new array holding the same option objects, not copies, so what a caller
        /// receives reflects later status updates. It does not take the lock.
        /// </summary>
        public IInfraLicenceOption[] GetLicenceOption()
        {
            try
            {
                IInfraLicenceOption[] options = new IInfraLicenceOption[this.m_aLicenceOption.Length];
                this.m_aLicenceOption.CopyTo(options, 0);
                return options;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Linear search by module code under the lock; returns the first match, or null when no
        /// option has that code or on error.
        /// </summary>
        public IInfraLicenceOption GetLicenceOption(InfraLicenceCodeModule _code)
        {
            try
            {
                lock (this.m_aLicenceOption)
                {
                    foreach (LicenceOption LicenceOption in this.m_aLicenceOption)
                    {
                        LicenceOption licence = (LicenceOption)LicenceOption;
                        if (licence.Code == _code)
                            return licence;

                    }   // foreach
                }   // lock
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// A module counts as usable when its status is Valid, Evaluation or one of the two
        /// expiring-soon states; an unknown code or an exception returns false.
        /// </summary>
        public Boolean IsOptionValid(InfraLicenceCodeModule _code)
        {
            try
            {
                lock (this.m_aLicenceOption)
                {
                    foreach (LicenceOption LicenceOption in this.m_aLicenceOption)
                    {
                        LicenceOption licence = (LicenceOption)LicenceOption;
                        if (licence.Code == _code)
                        {
                            if (licence.Status == InfraLicenceStatus.ValidUntilIsInOneMonth ||
                                 licence.Status == InfraLicenceStatus.ValidUntilIsInFifteenDays ||
                                 licence.Status == InfraLicenceStatus.Evaluation ||
                                 licence.Status == InfraLicenceStatus.Valid)
                                return true;
                            else
                                return false;
                        }
                    }   // foreach
                }   // lock
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Builds a comma-separated list of enum names, via ToString, for every module whose status
        /// equals _status. It reads the change snapshot when _onlyChanged is true and the live
        /// options otherwise, and returns true only when the list is non-empty. Example: if
        /// IPAccess and Engine both have that status, _res becomes "IPAccess,Engine".
        /// </summary>
        public Boolean GetInvalidListCode(InfraLicenceStatus _status, Boolean _onlyChanged, ref String _res)
        {
            try
            {
                _res = "";
                lock (this.m_aLicenceOption)
                {
                    if (_onlyChanged)
                    {
                        // Before the first DoVerifyLicence no snapshot exists, so the changed-only
                        // query finds nothing and returns false.
                        if (this.m_aLicenceOptionChange != null)
                        {
                            foreach (LicenceOption LicenceOption in this.m_aLicenceOptionChange)
                            {
                                LicenceOption licence = (LicenceOption)LicenceOption;
                                if (licence.Status == _status)
                                {
                                    if (_res.Length != 0)
                                        _res += ",";
                                    _res += licence.Code.ToString();
                                }
                            }   // foreach
                        }
                    }
                    else
                    {
                        foreach (LicenceOption LicenceOption in this.m_aLicenceOption)
                        {
                            LicenceOption licence = (LicenceOption)LicenceOption;
                            if (licence.Status == _status)
                            {
                                if (_res.Length != 0)
                                    _res += ",";
                                _res += licence.Code.ToString();
                            }
                        }   // foreach
                    }
                    if (_res.Length != 0)
                    {
                        return true;
                    }
                }   // lock
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Converts a Unix time in seconds to a local DateTime. Multiplying by 10,000,000 gives
        /// 100-nanosecond ticks, and the added offset moves the origin from 1970 to 1601, the
        /// FILETIME epoch that DateTime.FromFileTime expects. Example: 0 becomes
        /// 116444736000000000, which is 1970-01-01 00:00 UTC shown in local time. A result below
        /// zero makes FromFileTime throw.
        /// </summary>
        private DateTime Time_T2DateTime(Int64 time_t)
        {

			Int64 _100ns_seconds = 10000000;
			Int64 ft;
			ft = (Int64)(time_t * _100ns_seconds) + 116444736000000000;
			return DateTime.FromFileTime(ft);
        }

        #region IInfraBase membres

        /// <summary>
        /// Holds no resources, so disposing does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion  // IInfraBase
    }   // class LicenceManagement.
}   // Namespace.
