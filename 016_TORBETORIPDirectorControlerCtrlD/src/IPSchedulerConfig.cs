/*
 * Wraps a logic-layer ILogicIPSchedulerConfig in a controller object that raises OnPropertyChanged
 * for its status, version and installed flag. From keeps a clone of the logic object as
 * SourceIPSchedulerConfig and copies its fields in, translating the status enum. To writes the
 * fields back into that kept object, creating one through LogicFactory if none exists yet, and
 * returns it. SetInternal copies straight from another controller object and leaves the kept
 * source alone, and every one of these methods logs and swallows its exceptions.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class IPSchedulerConfig : DataBase<ICtrlIPSchedulerConfigInternal, ILogicIPSchedulerConfig>, ICtrlIPSchedulerConfigInternal
    {
        #region Properties

        private CtrlEnumStatus m_Status;
        private string m_Version;
        private bool m_IsInstalled;
        public bool IsInstalled 
        { 
            get
            {
                return m_IsInstalled;
            }
            set
            { 
                // OnPropertyChanged is called only when the value really changes, so re-applying
                // an equal value from From or SetInternal raises no notification.
                if(m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }
        public string Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }
        public CtrlEnumStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        /// <summary>
        /// Stays null until From or To has run; To reuses it and Equals depends on it.
        /// </summary>
        public ILogicIPSchedulerConfig SourceIPSchedulerConfig { get; private set; }
        #endregion //properties

        #region constructor
        public IPSchedulerConfig()
            : base()
        {
        }
        #endregion //constructor
        #region ICtrlDataBaseInternal Members

        public override void SetInternal(ICtrlIPSchedulerConfigInternal _obj)
        {
            try
            {
                // Both sides already use CtrlEnumStatus, so no enum conversion is needed here,
                // unlike in From and To.
                Status = _obj.Status;
                Version = _obj.Version;
                IsInstalled = _obj.IsInstalled;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override void From(ILogicIPSchedulerConfig _obj)
        {
            try
            {
                // The result of Clone is kept rather than _obj itself, and that kept object is
                // what To later writes into and returns.
                SourceIPSchedulerConfig = _obj.Clone();
                Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(SourceIPSchedulerConfig.Status);
                Version = SourceIPSchedulerConfig.Version;
                IsInstalled = SourceIPSchedulerConfig.IsInstalled;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override ILogicIPSchedulerConfig To()
        {
            try
            {
                // A fresh logic object is built only when From never ran; after that, each call
                // updates and returns the same instance.
                if (SourceIPSchedulerConfig == null)
                {
                    SourceIPSchedulerConfig = LogicFactory.Instance.CreateILogicIPSchedulerConfig("CtrlData");
                }
                SourceIPSchedulerConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(Status);
                SourceIPSchedulerConfig.Version = Version;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }  
            return SourceIPSchedulerConfig;
        }
        #endregion //ICtrlDataBaseInternal Members

        #region IEquatable<ILogicIPSchedulerConfig> Members
        /// <summary>
        /// /!\ do not call directly, use Equal(object) from CtrlFactory.ItemEquals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicIPSchedulerConfig other)
        {
            try
            {
                // Delegates to Equals(object) on the kept source; while SourceIPSchedulerConfig is
                // still null the call throws, which is logged and reported as false.
                return (SourceIPSchedulerConfig.Equals((object)other));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
                return false;
            }

        }
        #endregion

    }
}
