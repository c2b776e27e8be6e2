/*
 * Builds the infrastructure-layer objects (version and time-stamp values, zero-config observers
 * and publishers, the close-app object and serial ports) by handing each request to
 * m_InstanceManagement, which it inherits from FactoryBase. Every Create method passes the creator
 * string first and then its own arguments to CreateInstance, with the interface as type argument.
 * The object returned is whatever implementation that manager resolves for the interface. The
 * class is a singleton reached through Instance.
 */
#region using

using TORBETOR.IPDirector.Infrastructure.InfraSerial;
#endregion // using

namespace TORBETOR.IPDirector.Infrastructure
{
    internal sealed class InfraFactoryLogic : FactoryBase
    {
        #region Properties
        /// <summary>
        /// Initialised when the type is first used; since the constructor is private, this is the
        /// only instance.
        /// </summary>
        static InfraFactoryLogic s_Instance = new InfraFactoryLogic();
        public static InfraFactoryLogic Instance { get { return s_Instance; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Gives the base the infrastructure-logic framework entry and the name of this factory.
        /// </summary>
        InfraFactoryLogic()
            : base(FrameworkList.INFRASTRUCTURE_LOGIC, "InfraFactoryLogic") { }
        #endregion

        #region Remote Com object
        /// <summary>
        /// _major, _minor and _revision are passed on in major, minor, revision order.
        /// </summary>
        internal InfraRemoteCom.IInfraVersion CreateIInfraVersion(string _creator, int _major, int _minor,int _revision)
        {
            // Each number is cast to byte before the call; in the default unchecked context a
            // value outside 0 to 255 wraps, so 300 arrives as 44 (300 - 256).
            return m_InstanceManagement.CreateInstance<InfraRemoteCom.IInfraVersion>(_creator, (byte)_major, (byte)_minor, (byte)_revision);
        }
        internal InfraRemoteCom.IInfraVersion CreateIInfraVersion(string _creator)
        {
            return m_InstanceManagement.CreateInstance<InfraRemoteCom.IInfraVersion>(_creator);
        }

        internal InfraRemoteCom.IInfraTimeStamp CreateIInfraTimeStamp(string _creator)
        {
            return m_InstanceManagement.CreateInstance<InfraRemoteCom.IInfraTimeStamp>(_creator);
        }
        internal InfraRemoteCom.IInfraTimeStamp CreateIInfraTimeStamp(string _creator, byte _Hour, byte _Minute, byte _Seconde, byte _Frame)
        {
            return m_InstanceManagement.CreateInstance<InfraRemoteCom.IInfraTimeStamp>(_creator, _Hour, _Minute, _Seconde, _Frame);
        }

        #endregion

        #region ZeroConfigProtocol objects
        internal InfraZeroConfigProtocol.IInfraObserver CreateIObserver(string _creator, string _domain, string _type)
        {
            return m_InstanceManagement.CreateInstance<InfraZeroConfigProtocol.IInfraObserver>(_creator, _domain, _type);
        }
        internal InfraZeroConfigProtocol.IInfraPublisher CreateIPublisher(string _creator)
        {
            return m_InstanceManagement.CreateInstance<InfraZeroConfigProtocol.IInfraPublisher>(_creator);
        }
        #endregion

        #region Close_App object
        internal InfraRemoting.IInfraCloseApp_V2 CreateICloseApp(string _creator)
        {
            return m_InstanceManagement.CreateInstance<InfraRemoting.IInfraCloseApp_V2>(_creator);
        }
        #endregion

        #region Serial object
        internal IInfraSerialPort CreateIInfraSerialPort(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraSerialPort>(_creator);
        }
        #endregion
    }
}
