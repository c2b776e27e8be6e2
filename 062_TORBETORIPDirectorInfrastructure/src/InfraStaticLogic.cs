/*
 * Gives the infrastructure layer one shared entry point to its static services: licence
 * management, the zero-config resolver, remoting and service-name lookup. Each getter asks the
 * inherited m_InstanceManagement for the static instance of its interface type, so callers reach
 * the object that manager holds rather than creating one. The class itself is a singleton, created
 * when the type is first used.
 */
#region using

using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraRemoting;
#endregion // using

namespace TORBETOR.IPDirector.Infrastructure
{
    internal sealed class InfraStaticLogic : StaticBase
    {
        #region Properties
        /// <summary>
        /// The constructor is private, so Instance always returns this one object.
        /// </summary>
        static InfraStaticLogic s_Instance = new InfraStaticLogic();
        public static InfraStaticLogic Instance { get { return s_Instance; } }
        #endregion

        #region LicenceManagement Static
        internal InfraLicenceManagement.IInfraLicenceManagement LicenceManagement
        { get { return m_InstanceManagement.GetStaticInstance<InfraLicenceManagement.IInfraLicenceManagement>(); } }

        internal InfraLicenceManagement.IInfraLicenceManagement UTLicenceManagement
        {
            set { }
        }
        #endregion

        #region Resolver Static
        internal InfraZeroConfigProtocol.IInfraResolver Resolver
        { get { return m_InstanceManagement.GetStaticInstance<InfraZeroConfigProtocol.IInfraResolver>(); } }

        internal InfraZeroConfigProtocol.IInfraResolver UTResolver
        {
            set { }
        }
        #endregion

        #region Remoting Static
        internal InfraRemoting.IInfraRemoting Remoting
        { get { return m_InstanceManagement.GetStaticInstance<InfraRemoting.IInfraRemoting>(); } }

        internal InfraRemoting.IInfraRemoting UTRemoting
        {
            set { }
        }
        #endregion

        #region ServiceName Static
        internal InfraZeroConfigProtocol.IInfraServiceNameStatic ServiceName
        { get { return m_InstanceManagement.GetStaticInstance<InfraZeroConfigProtocol.IInfraServiceNameStatic>(); } }

        internal InfraZeroConfigProtocol.IInfraServiceNameStatic UTServiceName
        {
            set { }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Gives the base the infrastructure-logic framework entry and a name, the same two
        /// arguments the factory singleton passes.
        /// </summary>
        InfraStaticLogic()
            : base(FrameworkList.INFRASTRUCTURE_LOGIC, "InfraFactoryLogic") { }
        #endregion
    }
}
