/*
 * Cloneable record of one clip operation on an LSM. It holds a byte operation type, the IDLsm
 * operated on, flags for make-for-copy and for updates after move, copy or make, a Louth ID
 * string, a SynchroDB ticket and an operation DB number.
 */
using TORBETOR.IPDirector.Logic.LogicData;
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicOperationClipLsm : System.ICloneable
    {
        byte TypeOp { get; set; }

        bool MakeForCopy { get; set; }

        ILogicIDLSMEx IDLsmOp { get; set; }

        bool UpdateForMove { get; set; }

        bool UpdateAfterCopy { get; set; }

        bool UpdateAfterMake { get; set; }

        byte IDProvideByClientIP { get; set; }

        string IDLouthOp { get; set; }

        uint ticketSendOpSynchroDB { get; set; }

        ILogicIpNumOpDB NumOpDB { get; set; }
    }
}
