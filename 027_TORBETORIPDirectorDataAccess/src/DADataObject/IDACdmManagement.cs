using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{   
    /// <summary>
    /// Informations about CdmStatus
    /// </summary>
    internal interface IDACdmManagement : IDADataObjectBase<IDACdmManagement> 
        {       
        #region Read-Only Public Properties
            /// <summary>
            /// Id of the cdm managing
            /// </summary>
            DataPrimitif<int> CdmManaging { get; }
        #endregion

        #region Read-Only Public Properties
            /// <summary>
            /// Time since the last watch dog received
            /// </summary>
            DataPrimitif<DateTime> WatchDogManaging { get; }
        #endregion

        #region Read-Only Public Properties
            /// <summary>
            /// Item ID who is used for TC status (channel if a clip, LSM if a bank)
            /// </summary>
            DataPrimitif<int> SourceItemID { get; }
        #endregion
    }
}
