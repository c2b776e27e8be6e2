/*
 * Keeps a controller-side, change-notifying mirror of an ILogicRemoteInstallerInfos object:
 * version, serial number, restart flag, machine name, a parameter string and a client mode. From
 * clones the logic object, stores the clone in SourceRemoteInstallerInfos, copies the plain fields
 * and converts ClientMode from the logic enum. To reverses this into the stored object, creating
 * it through LogicFactory if needed, and returns it. SetInternal copies directly between
 * controller objects. Exceptions in any of these methods are logged and swallowed.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RemoteInstallerInfos : DataBase<ICtrlRemoteInstallerInfosInternal, ILogicRemoteInstallerInfos>, ICtrlRemoteInstallerInfosInternal
    {
        #region Properties

        private string m_Version;
        /// <summary>
        /// Unsigned, so a serial number is never negative; it is copied as-is with no further
        /// check.
        /// </summary>
        private uint m_SerialNumber;
        private bool m_MachineNeedsToBeRestarted;
        private string m_MachineName;
        private string m_TorbetorSerialNumberParameters;
        private CtrlClientModes m_ClientMode;
        /// <summary>
        /// Uses the controller enum CtrlClientModes; the logic layer has its own type, bridged by
        /// the conversion calls in From and To.
        /// </summary>
        public CtrlClientModes ClientMode 
        { 
            get
            {
                return m_ClientMode;
            }
            set
            { 
                // Enum values compare by value, so only a different mode triggers
                // OnPropertyChanged.
                if(m_ClientMode != value)
                {
                    m_ClientMode = value;
                    OnPropertyChanged("ClientMode");
                }
            }
        }
        public string TorbetorSerialNumberParameters
        {
            get
            {
                return m_TorbetorSerialNumberParameters;
            }
            set
            {
                if (m_TorbetorSerialNumberParameters != value)
                {
                    m_TorbetorSerialNumberParameters = value;
                    OnPropertyChanged("TorbetorSerialNumberParameters");
                }
            }
        }
        public string MachineName
        {
            get
            {
                return m_MachineName;
            }
            set
            {
                if (m_MachineName != value)
                {
                    m_MachineName = value;
                    OnPropertyChanged("MachineName");
                }
            }
        }
        public bool MachineNeedsToBeRestarted
        {
            get
            {
                return m_MachineNeedsToBeRestarted;
            }
            set
            {
                if (m_MachineNeedsToBeRestarted != value)
                {
                    m_MachineNeedsToBeRestarted = value;
                    OnPropertyChanged("MachineNeedsToBeRestarted");
                }
            }
        }
        public uint SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                // A notification fires only when the number differs, so reloading the same data
                // stays silent.
                if (m_SerialNumber != value)
                {
                    m_SerialNumber = value;
                    OnPropertyChanged("SerialNumber");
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
        /// <summary>
        /// Null until From or To runs; To fills it lazily, and Equals needs it set.
        /// </summary>
        public ILogicRemoteInstallerInfos SourceRemoteInstallerInfos { get; private set; }
        #endregion //properties

        #region constructor
        public RemoteInstallerInfos()
            : base()
        {
        }
        #endregion //constructor
        #region ICtrlDataBaseInternal Members

        /// <summary>
        /// Both objects share the same controller types, ClientMode included, so no conversion is
        /// needed; a failure partway leaves the earlier fields updated.
        /// </summary>
        public override void SetInternal(ICtrlRemoteInstallerInfosInternal _obj)
        {
            try
            {
                Version = _obj.Version;
                SerialNumber = _obj.SerialNumber;
                MachineNeedsToBeRestarted = _obj.MachineNeedsToBeRestarted;
                MachineName = _obj.MachineName;
                TorbetorSerialNumberParameters = _obj.TorbetorSerialNumberParameters;
                ClientMode = _obj.ClientMode;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override void From(ILogicRemoteInstallerInfos _obj)
        {
            try
            {
                // The clone becomes the object that later To calls mutate and return.
                SourceRemoteInstallerInfos = _obj.Clone();
                Version = SourceRemoteInstallerInfos.Version;
                SerialNumber = SourceRemoteInstallerInfos.SerialNumber;
                MachineNeedsToBeRestarted = SourceRemoteInstallerInfos.MachineNeedsToBeRestarted;
                MachineName = SourceRemoteInstallerInfos.MachineName;
                TorbetorSerialNumberParameters = SourceRemoteInstallerInfos.TorbetorSerialNumberParameters;
                // ConvertLogicClientModes maps the logic enum to CtrlClientModes; To uses the
                // matching ConvertCtrlClientModes for the reverse direction.
                ClientMode = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicClientModes(SourceRemoteInstallerInfos.ClientMode);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override ILogicRemoteInstallerInfos To()
        {
            try
            {
                // The logic object is created only when neither From nor an earlier To has set it.
                if (SourceRemoteInstallerInfos == null)
                {
                    SourceRemoteInstallerInfos = LogicFactory.Instance.CreateILogicRemoteInstallerInfos("CtrlData");
                }
                SourceRemoteInstallerInfos.Version = Version;
                SourceRemoteInstallerInfos.SerialNumber = SerialNumber;
                SourceRemoteInstallerInfos.MachineNeedsToBeRestarted = MachineNeedsToBeRestarted;
                SourceRemoteInstallerInfos.MachineName = MachineName;
                SourceRemoteInstallerInfos.TorbetorSerialNumberParameters = TorbetorSerialNumberParameters;
                // ClientMode is the only field needing translation on the way back; the rest are
                // assigned directly.
                SourceRemoteInstallerInfos.ClientMode = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlClientModes(ClientMode);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }  
            // Returns the same stored instance each time, or null if creating it failed.
            return SourceRemoteInstallerInfos;
        }
        #endregion //ICtrlDataBaseInternal Members

        #region IEquatable<ILogicRemoteInstallerInfos> Members
        /// <summary>
        /// /!\ do not call directly, use Equal(object) from CtrlFactory.ItemEquals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicRemoteInstallerInfos other)
        {
            try
            {
                // Equality is defined by the stored logic object; before From or To it is null, so
                // the exception is logged and the result is false.
                return (SourceRemoteInstallerInfos.Equals((object)other));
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
