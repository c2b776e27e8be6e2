/*
 * Holds a toolbar's ID, name and date as properties that notify only on actual change. SetInternal
 * copies them from another control, and From copies them from a logic object; both ignore a null
 * argument. To builds a new logic object through LogicFactory on every call and writes each value
 * into that object's Value members. Exceptions in these methods are logged under the "ToolBar"
 * category. From To, this gives null if creation fails and a partly filled object if a later
 * assignment fails.
 */
using System;
using CtrlStatic = TORBETOR.IPDirector.Controler.CtrlStatic;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implementation of <see cref="ICtrlToolBar" />
    /// </summary>
    internal class ToolBar : DataBase<ICtrlToolBarInternal, ILogicToolBar>, ICtrlToolBarInternal, IEquatable<ILogicToolBar>
    {
        #region Private members

        private int m_ID;

        private string m_Name;

        private DateTime m_Date;

        /// <summary>
        /// This is the category name used for every exception logged by this class.
        /// </summary>
        private string m_LogType = "ToolBar";

        #endregion

        #region Constructor

        public ToolBar()
        {
        }

        /// <summary>
        /// This constructor writes the fields directly, so it raises no property-change
        /// notifications.
        /// </summary>
        public ToolBar(int _id, string _name, DateTime _date)
        {
            m_ID = _id;
            m_Name = _name;
            m_Date = _date;
        }
        #endregion

        #region ICtrlToolBar Members

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                // Notification fires only on change, so copying an identical ID from another
                // object raises nothing.
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                // String != compares by value, so only differing text notifies. Null replaced by
                // an empty string counts as a difference.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date
        {
            get
            {
                return m_Date;
            }

            set
            {
                // DateTime equality compares ticks, so values that differ only in Kind are treated
                // as equal and do not notify.
                if (m_Date != value)
                {
                    m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        #endregion

        #region DataBase Members

        /// <summary>
        /// Set from other object
        /// </summary>
        /// <param name="_obj">The source object</param>
        public override void SetInternal(ICtrlToolBarInternal _obj)
        {
            try
            {
                // A null source leaves all three properties unchanged without logging.
                if (_obj != null)
                {
                    // The assignment order affects only the order in which change notifications
                    // fire. From uses ID, Name, Date instead.
                    Name = _obj.Name;
                    Date = _obj.Date;
                    ID = _obj.ID;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Create from logic
        /// </summary>
        /// <param name="_obj">The logic object</param>
        public override void From(ILogicToolBar _obj)
        {
            try
            {
                if (_obj != null)
                {
                    ID = _obj.ID;
                    Name = _obj.Name;
                    Date = _obj.Date;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Convert to logic
        /// </summary>
        /// <returns>The new logic object</returns>
        public override ILogicToolBar To()
        {
            ILogicToolBar _out = null;

            try
            {
                // A fresh logic object is created on each call rather than kept and reused, so the
                // result is unrelated to earlier calls.
                _out = LogicFactory.Instance.CreateILogicToolBar(m_LogType);

                _out.ID.Value = ID;
                _out.Name.Value = Name;
                _out.Date.Value = Date;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _out;
        }
        #endregion

        #region IEquatable<ILogicToolBar> Members

        public bool Equals(ILogicToolBar other)
        {
            bool _out = false; 

            return _out;
        }

        #endregion

        #region IComparable<ICtrlToolBar> Members

        public int CompareTo(ICtrlToolBar _other)
        {
            return 0;
        }

        #endregion
    }
}
