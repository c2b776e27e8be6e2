/*
 * Describes a read-only XML unit record: backup path and unit type, directory type, fallback unit,
 * liveness and status timestamps, per-function channel counts and warnings, enabled functions and
 * XML output settings. Besides the wrapped values it exposes methods for stream availability,
 * finding a playlist-enabled unit and reading serial numbers, and it supports cloning, comparison
 * and equality.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnit : IDADataObjectBase<IDAXMLUnit>, ICloneable, IComparable, IEquatable<IDAXMLUnit>, IComparable<IDAXMLUnit>
    {
        DataPrimitif<string> BackupPath { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.XFileBackupUnitType, byte> BackupUnitType { get; }
        DataPrimitif<bool> Default { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.XFileDirectoryType, byte> DirectoryType { get; }
        /// <summary>
        /// FallbackXFile holds the fallback as an int, while FallBackXmlUnit returns the related
        /// unit as an object.
        /// </summary>
        DataPrimitif<int> FallbackXFile { get; }
        IDAXMLUnit FallBackXmlUnit { get; }
        int GetPercentageStreamAvailable();
        IDAXMLUnit GetPlaylistEnabledXmlUnit();
        List<IDAXMLUnitSerialNumber> GetSerialNumbers();
        /// <summary>
        /// This overload adds a _forceRefresh flag to the parameterless GetSerialNumbers; both
        /// return a list of IDAXMLUnitSerialNumber entries.
        /// </summary>
        List<IDAXMLUnitSerialNumber> GetSerialNumbers(bool _forceRefresh);
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<bool> ScanRestoreJob { get; }
        /// <summary>
        /// XFileAlive sits alongside two separate timestamps, XFileLastStatusUpdate and
        /// XFileDBLastStatusUpdate.
        /// </summary>
        DataPrimitif<bool> XFileAlive { get; }
        /// <summary>
        /// Each warning property wraps the SourceItemWarning enum over short storage, one per
        /// function: clip backup, grab, playlist backup, stream and XT gateway.
        /// </summary>
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemWarning, short> XFileClipBackupWarnings { get; }
        DataPrimitif<System.DateTime> XFileDBLastStatusUpdate { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemWarning, short> XFileGrabWarnings { get; }
        DataPrimitif<System.DateTime> XFileLastStatusUpdate { get; }
        /// <summary>
        /// Channel counts come in InUse and Total pairs per function, except grab, which has only a
        /// total; XFileNbChannelTot is a separate overall count.
        /// </summary>
        DataPrimitif<int> XFileNbChannelClipBackupInUse { get; }
        DataPrimitif<int> XFileNbChannelClipBackupTotal { get; }
        DataPrimitif<int> XFileNbChannelFileWrapInUse { get; }
        DataPrimitif<int> XFileNbChannelFileWrapTotal { get; }
        DataPrimitif<int> XFileNbChannelGrabTotal { get; }
        DataPrimitif<int> XFileNbChannelPlaylistBackupInUse { get; }
        DataPrimitif<int> XFileNbChannelPlaylistBackupTotal { get; }
        DataPrimitif<int> XFileNbChannelStreamInUse { get; }
        DataPrimitif<int> XFileNbChannelStreamTotal { get; }
        DataPrimitif<int> XFileNbChannelTot { get; }
        DataPrimitif<int> XFileNbChannelXTGatewayInUse { get; }
        DataPrimitif<int> XFileNbChannelXTGatewayTotal { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemWarning, short> XFilePlaylistBackupWarnings { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemWarning, short> XFileStreamWarnings { get; }
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemWarning, short> XFileXTGatewayWarnings { get; }

        /// <summary>
        /// The Funct flags mark which functions the unit has enabled, one for each of the channel
        /// groups above.
        /// </summary>
        DataPrimitif<bool> FunctClipBackup { get; }

        DataPrimitif<bool> FunctFileWrap { get; }

        DataPrimitif<bool> FunctGrab { get; }

        DataPrimitif<bool> FunctPlaylistBackup { get; }

        DataPrimitif<bool> FunctStream { get; }

        DataPrimitif<bool> FunctXTGateway { get; }

        /// <summary>
        /// GenerateXML and XMLFilePrefix hold the unit's XML file output settings.
        /// </summary>
        DataPrimitif<bool> GenerateXML { get; }

        DataPrimitif<string> XMLFilePrefix { get; }
    }
}
