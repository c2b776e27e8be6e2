/*
 * Singleton factory for licence option objects. Each CreateLicenceOption overload passes the
 * LicenceOption type and its constructor arguments to the base class's CreateInstance and returns
 * the result as IInfraLicenceOption, so LicenceManagement never constructs options directly.
 */
using System;


namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal class FactoryPrivate : TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase
    {
        /// <summary>
        /// Created once when the type initializes, and the private constructor blocks any other
        /// instance.
        /// </summary>
        static FactoryPrivate s_Instance = new FactoryPrivate();

        private FactoryPrivate()
            : base("LicenceManagement")
        { }

        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }

        #region IInfraLicenceOption

        public IInfraLicenceOption CreateLicenceOption(InfraLicenceCodeModule _code, String _description)
        {
            return CreateInstance <IInfraLicenceOption>(typeof(LicenceOption), _code, _description);
        }

        public IInfraLicenceOption CreateLicenceOption(InfraLicenceCodeModule _code, String _description, InfraLicenceStatus _status)
        {
            return CreateInstance<IInfraLicenceOption>(typeof(LicenceOption), _code, _description, _status);
        }
 #endregion  // IInfraLicenceOption
}   // class FactoryPrivate.
}   // Namespace.
