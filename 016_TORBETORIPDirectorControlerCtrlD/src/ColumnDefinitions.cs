/*
 * ColumnDefinitions holds an observable collection of columns and a last-level flag, and lets
 * listeners subscribe to a refresh request. The constructor fills the collection from the private
 * factory, and RaiseRefreshAskedEvent passes the current collection to subscribers. Dispose
 * empties the collection and drops it.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using InfraLibraryObjectExtend = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObjectExtend;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ColumnDefinitions : LogicActionBase, ICtrlColumnDefinitions
    {
        /// <summary>
        /// Subscriptions made through eRefreshAskedEvent are stored on this wrapper, and
        /// RaiseRefreshAskedEvent fires it.
        /// </summary>
        private IPEvent<ICtrlColumnDefinitions, ICtrlObservableCollection<ICtrlColumn>> m_RefreshAskedEvent = new IPEvent<ICtrlColumnDefinitions, ICtrlObservableCollection<ICtrlColumn>>(false);
        private ICtrlObservableCollection<ICtrlColumn> m_Columns;
        /// <summary>
        /// The initializer value is overwritten by both constructors, and the parameterless one
        /// passes false.
        /// </summary>
        private Boolean m_IsLastLevel = true;
        private String m_LogType = "ColumnDefinitions";

        public ICtrlObservableCollection<ICtrlColumn> Columns
        {
            get
            {
                return m_Columns;
            }
            set
            {
                if (m_Columns != value)
                {
                    m_Columns = value;
                    OnPropertyChanged("Columns");
                }
            }
        }

        public Boolean IsLastLevel
        {
            get
            {
                return m_IsLastLevel;
            }
            set
            {
                if (m_IsLastLevel != value)
                {
                    m_IsLastLevel = value;
                    OnPropertyChanged("IsLastLevel");
                }
            }
        }

        public event IPEvent<ICtrlColumnDefinitions, ICtrlObservableCollection<ICtrlColumn>>.IPEventEventHandler eRefreshAskedEvent
        {
            add
            {
                m_RefreshAskedEvent.eEvent += value;
            }
            remove
            {
                m_RefreshAskedEvent.eEvent -= value;
            }
        }

        #region Constructors
        public ColumnDefinitions()
            : this(false)
        { }
        /// <summary>
        /// Fields are set directly here, so no change notifications are raised while the object is
        /// being built.
        /// </summary>
        public ColumnDefinitions(Boolean _isLastLevel)
        {
            try
            {
                m_IsLastLevel = _isLastLevel;
                // If the factory throws, the exception is logged and Columns stays null.
                m_Columns = FactoryPrivate.Instance.CreateColumns();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Function
        protected override void Dispose(Boolean _explicit)
        {
            try
            {
                // After disposal Columns is null, so a later refresh request hands null to its
                // subscribers.
                if (m_Columns != null)
                {
                    m_Columns.Clear();
                    m_Columns = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The result is OK only when raising the event completes without an exception; otherwise
        /// the exception is logged and NOT_OK is returned.
        /// </summary>
        public ReturnCode RaiseRefreshAskedEvent()
        {
            var ret = ReturnCode.NOT_OK;
            try
            {
                m_RefreshAskedEvent.RaiseEvent(this, Columns);
                ret = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;

        }
        #endregion
    }
}
