using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIpSchedulerPath
    {
        /// <summary>
        /// Keep these exact uppercase names, because implementers must match them.
        /// </summary>
        string TORBETOR_TO_TODO { get; set; }
        string TORBETOR_TO_TREATED { get; set; }

        string TORBETOR_FROM_TODO { get; set; }
        string TORBETOR_FROM_TREATED { get; set; }
    }
}
