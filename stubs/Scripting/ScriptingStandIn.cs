// STAND-IN for the Windows Scripting Runtime (scrrun.dll, COM interop namespace Scripting), a Windows
// host that this machine lacks. Only the members that 134_SourceControler calls to read the free space
// of a recording path: FileSystemObject.GetDrive and Drive.FreeSpace. The drive is read from this
// machine: a drive letter, or a path, answers from the mounted drive that holds it; a name that no
// mounted drive holds (a \\server\share that is not mounted here) throws, as the real GetDrive does.
using System;
using System.IO;
using System.Linq;

namespace Scripting
{
    public interface Drive
    {
        /// <summary>Free bytes available to the caller (a number in a VARIANT in the real library).</summary>
        object FreeSpace { get; }
    }

    public interface FileSystemObject
    {
        Drive GetDrive(string DriveSpec);
    }

    public class FileSystemObjectClass : FileSystemObject
    {
        public virtual Drive GetDrive(string DriveSpec)
        {
            char sep = Path.DirectorySeparatorChar;
            string path = (DriveSpec.Length == 1 ? DriveSpec + ":" : DriveSpec.Replace('\\', sep)).TrimEnd(sep) + sep;
            DriveInfo drive = DriveInfo.GetDrives()
                .Where(d => d.IsReady && path.StartsWith(d.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(d => d.RootDirectory.FullName.Length).FirstOrDefault();
            if (drive == null || (DriveSpec.Length > 2 && !Directory.Exists(path)))
                throw new IOException("Drive not found: " + DriveSpec);
            return new MountedDrive(drive);
        }

        private class MountedDrive : Drive
        {
            private readonly DriveInfo m_Drive;
            internal MountedDrive(DriveInfo _drive) { m_Drive = _drive; }
            public object FreeSpace { get { return (double)m_Drive.AvailableFreeSpace; } }
        }
    }
}
