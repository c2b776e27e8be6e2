/*
 * Make-clip callback signature: takes the Sony sender and returns a TorvoLinCode.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode;

namespace SonyProtocol
{
    public delegate TorvoLinReturnDefinition.TorvoLinCode MakeClipEventHandler(Sony sender);
}
