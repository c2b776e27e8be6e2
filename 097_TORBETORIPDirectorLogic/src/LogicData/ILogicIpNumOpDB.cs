/*
 * Operation number and machine numbers wrapped in DataPrimitif, with InvalidateNumOp to mark them
 * unusable and IsValidNumOp to test them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIpNumOpDB
    {
        void InvalidateNumOp(); 
        bool IsValidNumOp();
        DataPrimitif<uint> NumMachineClientIP { get; }
        DataPrimitif<uint> NumMachineSynchroDB { get; }
        DataPrimitif<ushort> NumOperation { get; }
        DataPrimitif<byte> TypeSocketStaticClientIP { get; }
    }
}
