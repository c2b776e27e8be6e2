/*
 * A send-to destination backed by a directory path. It reports whether a scan is running or was
 * cancelled, any directory error, and whether the directory is writable.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlDirectory : ICtrlSendTo
    {
        string FullPath { get; set; }
        bool ScanInProgress { get; }
        bool ScanCancelled { get; }
        CIPRemoteConstants.DirectoryError Error { get; }
        bool IsWritable { get; set; }
    }
}
