/*
 * Two int-valued log message kinds numbered from 1, so the value 0 matches neither.
 */
using System.Windows.Forms;
using System.IO.Compression;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal enum ZipLogMessageType : int
    {
        FINISH = 1,
        PROCESSING = 2
    }
}
