/*
 * Singleton that resolves the static helpers for packet sizing and socket utilities from the
 * inherited instance manager.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace TORBETOR.IPDirector.Infrastructure
{
    internal sealed class InfraStaticAVSP : StaticBase
    {
        /// <summary>
        /// Created by the static field initializer; the private constructor below prevents any
        /// other instance.
        /// </summary>
        private static InfraStaticAVSP s_Instance = new InfraStaticAVSP();
        public static InfraStaticAVSP Instance { get { return s_Instance; } }

        private InfraStaticAVSP()
            : base(FrameworkList.AVSP, "InfraStaticAVSP")
        {
        }

        /// <summary>
        /// Each read calls GetStaticInstance again; this class keeps no cached copy.
        /// </summary>
        internal IInfraPacketStatic PacketStatic { get { return m_InstanceManagement.GetStaticInstance<IInfraPacketStatic>(); } }
        internal IInfraPacketStatic UTPacketStatic { set { } }
        internal IInfraSocketUtilStatic SocketUtilStatic { get { return m_InstanceManagement.GetStaticInstance<IInfraSocketUtilStatic>(); } }
        internal IInfraSocketUtilStatic UTSocketUtilStatic { set { } }
    }
}
