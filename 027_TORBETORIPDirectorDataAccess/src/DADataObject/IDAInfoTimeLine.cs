using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Unlike the recorder contracts, every member here has a setter. NbrInstance and NbrPgm are
    /// byte counts kept apart from the Instances and Pgms lists, so nothing here keeps them equal
    /// to the list lengths, and both stop at 255.
    /// </summary>
    interface IDAInfoTimeLine : IDADataObjectBase<IDAInfoTimeLine>
    {
         /// <summary>
        /// Get or set NbrInstance
        /// </summary>
        byte NbrInstance { get; set; }

        /// <summary>
        /// Get or set Instances
        /// </summary>
        List<IDAInfoInstance> Instances { get; set; }

        /// <summary>
        /// Get or set NbrPgm
        /// </summary>
        byte NbrPgm { get; set; }

        /// <summary>
        /// Get or set Pgms
        /// </summary>
        List<IDAInfoPgm> Pgms { get; set; }
        /// <summary>
        /// Access property CommitIrq
        /// </summary>
        DataPrimitif<uint> CommitIrq { get; set; }

        /// <summary>
        /// Access property GenLockOK
        /// </summary>
        DataPrimitif<byte> GenLockOK { get; set; }

        /// <summary>
        /// Access property AnalogLtc
        /// </summary>
        DataPrimitif<byte> AnalogLtc { get; set; }
    }
}
