/*
 * Data sent with a block request: one writable 16-bit block number.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    internal interface ILogicAskForBlockData
    {
        ushort NumBlock { get; set; }
    }
}
