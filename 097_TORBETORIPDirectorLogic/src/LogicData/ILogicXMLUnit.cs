/*
 * Declares an XML unit as the logic layer sees it: name, backup path and flags, the functions it
 * may run (clip backup, grab, playlist backup, stream, XT gateway, file wrap) and XFile counters
 * of channels in use and in total. Most members are read-only DataPrimitif or DataEnum wrappers.
 * From takes an IDAXMLUnit, To returns one, and Clone and Equals copy and compare.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XMLUnit offers through this interface.
    /// </summary>
    internal interface ILogicXMLUnit
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> BackupPath { get; }
        DataPrimitif<bool> Default { get; }
        DataPrimitif<bool> GenerateXML { get; }
        DataPrimitif<bool> ScanRestoreJob { get; }
        /// <summary>
        /// FallBack is an int, while FallBackXmlUnit further down returns the fallback as an
        /// ILogicXMLUnit.
        /// </summary>
        DataPrimitif<int> FallBack { get; }
        DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte> BackupUnitType { get; }
        DataPrimitif<bool> FunctClipBackup { get; }
        DataPrimitif<bool> FunctGrab { get; }
        DataPrimitif<bool> FunctPlaylistBackup { get; }
        DataPrimitif<bool> FunctStream { get; }
        DataPrimitif<bool> FunctXTGateway { get; }
        DataPrimitif<bool> FunctFileWrap { get; }
        DataPrimitif<string> XMLFilePrefix { get; }
        /// <summary>
        /// Two separate DateTime stamps are kept, XFileLastStatusUpdate and
        /// XFileDBLastStatusUpdate.
        /// </summary>
        DataPrimitif<System.DateTime> XFileLastStatusUpdate { get; }
        DataPrimitif<System.DateTime> XFileDBLastStatusUpdate { get; }
        DataPrimitif<bool> XFileAlive { get; }
        DataPrimitif<int> XFileNbChannelTotal { get; }
        DataPrimitif<int> XFileNbChannelStreamInUse { get; }
        DataPrimitif<int> XFileNbChannelStreamTotal { get; }
        /// <summary>
        /// Stream, clip backup, playlist backup, grab and XT gateway each carry a DataEnum of
        /// SourceItemWarning over short.
        /// </summary>
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileStreamWarnings { get; }
        DataPrimitif<int> XFileNbChannelClipBackupInUse { get; }
        DataPrimitif<int> XFileNbChannelClipBackupTotal { get; }
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileClipBackupWarnings { get; }
        DataPrimitif<int> XFileNbChannelPlaylistBackupInUse { get; }
        DataPrimitif<int> XFileNbChannelPlaylistBackupTotal { get; }
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFilePlaylistBackupWarnings { get; }
        /// <summary>
        /// Grab has only a total channel count, with no in-use counter beside it.
        /// </summary>
        DataPrimitif<int> XFileNbChannelGrabTotal { get; }
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileGrabWarnings { get; }
        DataPrimitif<int> XFileNbChannelXTGatewayInUse { get; }
        DataPrimitif<int> XFileNbChannelXTGatewayTotal { get; }
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileXTGatewayWarnings { get; }
        DataEnum<CIPRemoteConstants.XFileDirectoryType, byte> DirectoryType { get; }
        /// <summary>
        /// File wrap has in-use and total counts but no warnings member.
        /// </summary>
        DataPrimitif<int> XFileNbChannelFileWrapInUse { get; }
        DataPrimitif<int> XFileNbChannelFileWrapTotal { get; }
        ILogicXMLUnit FallBackXmlUnit { get; }
        /// <summary>
        /// Version is the only member with a setter.
        /// </summary>
        DataPrimitif<string> Version { get; set; }
        void From(IDAXMLUnit _daObject);
        IDAXMLUnit To();
        object Clone();
        bool Equals(ILogicXMLUnit other);
    }
}
