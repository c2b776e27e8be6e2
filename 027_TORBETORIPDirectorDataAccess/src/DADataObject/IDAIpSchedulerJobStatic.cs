/*
 * Database check, default database job setup for an IP address string, and scheduler path
 * retrieval.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIpSchedulerJobStatic
    {
        ReturnCode CheckDB();

        ReturnCode SetDefaultDBJob(string _dbIpAddress);

        /// <summary>
        /// Returns the IDAIpSchedulerPath holder, with its four TO/FROM string settings.
        /// </summary>
        IDAIpSchedulerPath GetIpSchedulerPath();
    }
}
