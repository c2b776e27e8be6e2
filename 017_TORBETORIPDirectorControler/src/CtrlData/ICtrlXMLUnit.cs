using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlXMLUnit
    /// </summary>
    internal interface ICtrlXMLUnit
    { 
        /// <summary>
        /// Attribut du XMLUnit ID
        /// </summary>
        int ID 
        {
            // A backup unit, together with the channel counts and warnings it reports.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit Name
        /// </summary>
        string Name 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit BackupPath
        /// </summary>
        string BackupPath
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit Default
        /// </summary>
        bool Default
        {
            // Default marks this unit as the one to use when no other is chosen.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit GenerateXML
        /// </summary>
        bool GenerateXML
        {
            get;
            set;
        }
        /// <summary>
        /// Attribut du XMLUnit ScanRestoreJob
        /// </summary>
        bool ScanRestoreJob
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FallBack
        /// </summary>
        int FallBack
        {
            // FallBack holds a number, while FallBackXmlUnit holds the unit object, so keep the
            // two in step.
            get;
            set;
        }

        #region XTBackupConf

        /// <summary>
        /// Attribut du XMLUnit BackupUnitType
        /// </summary>
        CIPRemoteConstants.XFileBackupUnitType BackupUnitType 
        {
            // The Funct flags below switch on each function the unit offers.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctClipBackup
        /// </summary>
        bool FunctClipBackup 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctGrab
        /// </summary>
        bool FunctGrab 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctPlaylistBackup
        /// </summary>
        bool FunctPlaylistBackup 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctStream
        /// </summary>
        bool FunctStream 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctXTGateway
        /// </summary>
        bool FunctXTGateway 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FunctFileWrap
        /// </summary>
        bool FunctFileWrap 
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XMLFilePrefix
        /// </summary>
        string XMLFilePrefix 
        {
            // The prefix added to the names of the XML files this unit writes.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileLastStatusUpdate
        /// </summary>
        DateTime XFileLastStatusUpdate
        {
            // Two separate times are kept, one for the last status from the unit and one for the
            // last status from the database.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileDBLastStatusUpdate
        /// </summary>
        DateTime XFileDBLastStatusUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileAlive
        /// </summary>
        bool XFileAlive
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelTotal
        /// </summary>
        int XFileNbChannelTotal
        {
            // For each function the unit keeps a count in use and a total, so the count in use
            // should not go above the total.
            get;
            set;
        }

        #region XFiles StatusChannel

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelStreamInUse
        /// </summary>
        int XFileNbChannelStreamInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelStreamTotal
        /// </summary>
        int XFileNbChannelStreamTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileStreamWarnings
        /// </summary>
        CIPRemoteConstants.SourceItemWarning XFileStreamWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelClipBackupInUse
        /// </summary>
        int XFileNbChannelClipBackupInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelClipBackupTotal
        /// </summary>
        int XFileNbChannelClipBackupTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileClipBackupWarnings
        /// </summary>
        CIPRemoteConstants.SourceItemWarning XFileClipBackupWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelPlaylistBackupInUse
        /// </summary>
        int XFileNbChannelPlaylistBackupInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelPlaylistBackupTotal
        /// </summary>
        int XFileNbChannelPlaylistBackupTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFilePlaylistBackupWarnings
        /// </summary>
        CIPRemoteConstants.SourceItemWarning XFilePlaylistBackupWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelGrabTotal
        /// </summary>
        int XFileNbChannelGrabTotal
        {
            // Grab has only a total and no count in use.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileGrabWarnings
        /// </summary>
        CIPRemoteConstants.SourceItemWarning XFileGrabWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelXTGatewayInUse
        /// </summary>
        int XFileNbChannelXTGatewayInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelXTGatewayTotal
        /// </summary>
        int XFileNbChannelXTGatewayTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileXTGatewayWarnings
        /// </summary>
        CIPRemoteConstants.SourceItemWarning XFileXTGatewayWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit DirectoryType
        /// </summary>
        CIPRemoteConstants.XFileDirectoryType DirectoryType
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelFileWrapInUse
        /// </summary>
        int XFileNbChannelFileWrapInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit XFileNbChannelFileWrapTotal
        /// </summary>
        int XFileNbChannelFileWrapTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit FallBackXmlUnit
        /// </summary>
        ICtrlXMLUnit FallBackXmlUnit
        {
            // The unit to use when this one fails; follow it with care, since a chain of fallbacks
            // can loop back on itself.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XMLUnit Version
        /// </summary>
        string Version
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Check to see if BackuPath can be reached
        /// </summary>
        bool IsXMLUnitBackupPathValid();

        #endregion // XTBackupConf
    }

}
