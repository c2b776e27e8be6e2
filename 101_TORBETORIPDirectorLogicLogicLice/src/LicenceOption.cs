/*
 * Holds one licensed module's code, description, status and validity dates, and raises
 * PropertyChanged when a property setter receives a different value, so bound views can refresh.
 * StatusDescription is computed on each read from Status and EndDate, using a localized resource
 * text. It raises no change event of its own, so listeners watching Status or EndDate must read it
 * again themselves.
 */
using System;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    class LicenceOption : ILogicLicenceOption, INotifyPropertyChanged
    {
        #region Properties

        public LogicLicenceCodeModule Code
        {
            get { return m_Code; }
            set
            {
                // The equality check means that assigning the current value again raises no
                // PropertyChanged event. The other setters follow the same pattern.
                if (m_Code != value)
                {
                    m_Code = value;
                    OnPropertyChanged("Code");
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public LogicLicenceStatus Status
        {
            get { return m_Status; }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set
            {
                if (m_StartDate != value)
                {
                    m_StartDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        public DateTime EndDate
        {
            get { return m_EndDate; }
            set
            {
                if (m_EndDate != value)
                {
                    m_EndDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        public string StatusDescription
        {
            get
            {
                // Register_WithExcessTime and both demo states share the "until" text, while
                // UnRegister_WithExcessTime uses the "since" text. Both replace the %1 placeholder
                // with EndDate in the current culture's short date form. None, and any value not
                // listed here, give an empty string.
                switch (Status)
                {
                    case LogicLicenceStatus.UnRegister:
                        return string.Format(TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("LICENCEMGR_DISPLAYSTATUS_UNREGISTER"));
                    case LogicLicenceStatus.Register:
                        return string.Format(TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("LICENCEMGR_DISPLAYSTATUS_REGISTER"));
                    case LogicLicenceStatus.UnRegister_WithExcessTime:
                        // The %1 substitution happens before string.Format receives the text, and
                        // no format arguments are passed.
                        return string.Format(TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("LICENCEMGR_DISPLAYSTATUS_UNREGISTER_SINCE").Replace("%1", this.EndDate.ToShortDateString()));
                    case LogicLicenceStatus.Register_WithExcessTime:
                    case LogicLicenceStatus.Demo:
                    case LogicLicenceStatus.Demo_WithExpiration:
                        return string.Format(TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("LICENCEMGR_DISPLAYSTATUS_REGISTER_UNTIL").Replace("%1", this.EndDate.ToShortDateString()));
                    case LogicLicenceStatus.None:
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Fields are assigned directly rather than through the properties, so constructing an
        /// option raises no PropertyChanged events even when a listener attaches later.
        /// </summary>
        public LicenceOption(LogicLicenceCodeModule _code, string _description, LogicLicenceStatus _status, DateTime _startDate, DateTime _endDate)
        {
            m_Code = _code;
            m_Description = _description;
            m_Status = _status;
            m_StartDate = _startDate;
            m_EndDate = _endDate;
        }

        #endregion Constructors

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string _propertyName)
        {
            // Copying the delegate to a local before the null check keeps a handler removed on
            // another thread between the check and the call from leaving a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(_propertyName));
            }
        }
        #endregion Events

        #region Fields

        LogicLicenceCodeModule m_Code;
        string m_Description ;
        LogicLicenceStatus m_Status;
        /// <summary>
        /// EndDate is the only date that StatusDescription reads; StartDate is stored and exposed
        /// but not used in this class.
        /// </summary>
        DateTime m_EndDate;
        DateTime m_StartDate;

        #endregion Fields
    }
}
