/*
 * Hands out remote-database objects through one shared factory instance. Each Create method
 * forwards its creator name and arguments to the inherited m_InstanceManagement, which returns an
 * object of the requested interface type, so callers don't construct these objects directly.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.Infrastructure
{
    internal sealed class InfraFactoryDataAccess : FactoryBase
    {
        #region Properties

        /// <summary>
        /// Singleton Instance
        /// </summary>
        public static InfraFactoryDataAccess Instance
        {
            get { return s_Instance; }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Built by the static initializer when the class is first used, so Instance is never null
        /// afterwards.
        /// </summary>
        private static InfraFactoryDataAccess s_Instance = new InfraFactoryDataAccess();

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so s_Instance stays the only instance; it registers with the base under
        /// eInfraToBDD.
        /// </summary>
        private InfraFactoryDataAccess()
            : base(FrameworkList.eInfraToBDD, "InfraFactoryDataAccess")
        {
        }

        #endregion

        #region UT methods

        internal void SetUTInfraRemoteDb(IInfraRemoteDb _value)
        {
        }

        #endregion

        #region IInfraRemoteDb methods

        internal IInfraRemoteDb CreateIInfraRemoteDb(string _creator, string _externLogType)
        {
            // _creator is passed twice: first as the creator, then again as the first argument
            // before _externLogType.
            return m_InstanceManagement.CreateInstance<IInfraRemoteDb>(_creator, _creator, _externLogType);
        }

        #endregion

        #region IInfraParameterData methods

        internal IInfraParameterData CreateIInfraParameterData(string _creator, string _name, object _value, System.Data.ParameterDirection _parameterDirection, System.Data.SqlDbType _sqlDbType, int _size = 0)
        {
            return m_InstanceManagement.CreateInstance<IInfraParameterData>(_creator, _name, _value, _parameterDirection, _sqlDbType, _size);
        }

        /// <summary>
        /// Same as the overload above but without _value; the parameter's Value can be set later
        /// through its setter.
        /// </summary>
        internal IInfraParameterData CreateIInfraParameterData(string _creator, string _name, System.Data.ParameterDirection _parameterDirection, System.Data.SqlDbType _sqlDbType, int _size = 0)
        {
            return m_InstanceManagement.CreateInstance<IInfraParameterData>(_creator, _name, _parameterDirection, _sqlDbType, _size);
        }

        #endregion
    }
}
