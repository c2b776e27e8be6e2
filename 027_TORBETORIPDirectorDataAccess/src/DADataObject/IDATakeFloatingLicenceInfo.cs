using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    // This interface allows to access TakeFloatingUsageInfo
    // without knowing the Implementation
    internal interface IDATakeFloatingLicenceInfo
    {
        /// <summary>
        /// Application and Module are plain ints and carry no enum type in this contract.
        /// </summary>
        int Application { get; set; }

        int Module { get; set; }

        /// <summary>
        /// StartDate and EndDate bound one usage period of a floating licence.
        /// </summary>
        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        int Status { get; set; }
    }
}
