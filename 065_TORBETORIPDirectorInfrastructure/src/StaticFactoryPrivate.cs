
/*
 * Singleton registered under the licence-management framework entry that hands out the native
 * licence query object.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal class StaticFactoryPrivate : TORBETOR.IPDirector.Infrastructure.StaticBase
    {
        #region Singleton

        /// <summary>
        /// Built once when the type initializes.
        /// </summary>
        static StaticFactoryPrivate s_Instance = new StaticFactoryPrivate();

        private StaticFactoryPrivate()
            : base(TORBETOR.IPDirector.Infrastructure.FrameworkList.INFRA_LICENCE_MANAGEMENT, "LicenceManagement")
        {
        }

        public static StaticFactoryPrivate Instance
        {
            get { return s_Instance; }
        }
        #endregion  // Singleton

        #region NativeMethods

        /// <summary>
        /// Resolves the IInfraXSAdd32Wrapper from the base class's instance management on each
        /// read; CheckLicence calls GetLicInfo through it.
        /// </summary>
        internal IInfraXSAdd32Wrapper NativeMethods
        {
            get { return m_InstanceManagement.GetStaticInstance<IInfraXSAdd32Wrapper>(); } 
        }

        internal IInfraXSAdd32Wrapper UTNativeMethods
        {
            set { }

        }


        #endregion  // NativeMethods
    }   // class StaticFactoryPrivate.
}   // Namespace.
