/*
 * Declares one method that takes an incoming data buffer and answers with a boolean result.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicDataReceivedPrivate
    {
        bool DataReceived(IInfraDataBufferIn _CDataBufferIn);
    }

}
