/*
 * Describes a flat view of an XML unit's name, backup path, directory type, liveness and its
 * stream, clip backup, playlist backup and XT gateway channel counts. Every value except the two
 * strings is nullable, so any count or status may be missing.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitNbChannels
    {
        string Name { get; set; }

        string BackupPath { get; set; }

        CIPRemoteConstants.XFileDirectoryType? DirectoryType { get; set; }

        bool? XFileAlive { get; set; }

        int? XFileNbChannelStreamInUse { get; set; }

        int? XFileNbChannelStreamTotal { get; set; }

        int? XFileNbChannelClipBackupInUse { get; set; }

        int? XFileNbChannelClipBackupTotal { get; set; }

        int? XFileNbChannelPlaylistBackupInUse { get; set; }

        int? XFileNbChannelPlaylistBackupTotal { get; set; }

        int? XFileNbChannelXTGatewayInUse { get; set; }

        int? XFileNbChannelXTGatewayTotal { get; set; }
    }
}
