/*
 * Gives one shared access point to the static remote-database object, registered under the same
 * framework entry and name string as InfraFactoryDataAccess.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.Infrastructure
{
    internal sealed class InfraStaticDataAccess : StaticBase
    {
        #region Property

        public static InfraStaticDataAccess Instance
        {
            get { return s_Instance; }
        }

        internal IInfraRemoteDbStatic RemoteDB
        {
            // Not cached: each read asks the inherited instance manager again for the
            // IInfraRemoteDbStatic.
            get { return m_InstanceManagement.GetStaticInstance<IInfraRemoteDbStatic>(); }
        }

        internal IInfraRemoteDbStatic UTRemoteDB
        {
            set { }
        }

        #endregion

        #region Attribute

        private static InfraStaticDataAccess s_Instance = new InfraStaticDataAccess();

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so the static s_Instance stays the only instance.
        /// </summary>
        private InfraStaticDataAccess()
            : base(FrameworkList.eInfraToBDD, "InfraFactoryDataAccess")
        {
        }

        #endregion
    }
}
