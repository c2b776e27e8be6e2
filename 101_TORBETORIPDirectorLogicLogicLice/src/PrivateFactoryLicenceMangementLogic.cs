/*
 * A shared factory, whose base is given the name "LogicLicenceManagement", builds logic-layer
 * licence option objects for the conversion extension method.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    internal class PrivateFactoryLicenceMangementLogic : FactoryPrivateBase
    {
        /// <summary>
        /// Created once, when the type is first initialised; Instance returns this object.
        /// </summary>
        private static PrivateFactoryLicenceMangementLogic s_Instance = new PrivateFactoryLicenceMangementLogic();
        public static PrivateFactoryLicenceMangementLogic Instance
        {
            get { return s_Instance; }
        }

        public PrivateFactoryLicenceMangementLogic()
            : base("LogicLicenceManagement")
        {

        }

        #region Methods ...

        internal ILogicLicenceOption CreateLicenceOptionLogic(string _creator, LogicLicenceCodeModule _code,string _description, LogicLicenceStatus _status, DateTime _startDate, DateTime _endDate)
        {
            // Asks the base factory to build a LicenceOption from the code, description, status
            // and dates, then casts the result to the interface.
            return (ILogicLicenceOption)CreateInstance<ILogicLicenceOption>(typeof(LicenceOption), _code, _description, _status, _startDate, _endDate);
        }

        #endregion Methods ...
    }
}
