/*
 * Bundles the inputs of a playlist export: key, destination file, items, relative timecode, log
 * and playlist-data flags, and export mode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using RenlaNix;
using IpdDataObject;

namespace PlaylistControler
{
    public class ExportThreadParameters
    {
        public int PK;
        public string DestinationFile;
        public List<IEPlaylistItem> lItems;
        public TimeCode RelativeTC;
        public bool ExportWithLogs;
        public bool ExportPLData;
        public CIPRemoteConstants.EdlExportMode ExportMode;

        public ExportThreadParameters()
        { 
        
        }

        /// <summary>
        /// Leaves lItems null and ExportPLData and ExportWithLogs false; callers set these
        /// afterwards if they need them.
        /// </summary>
        public ExportThreadParameters(int _PK, string _DestinationFile, TimeCode _RelativeTC,
            CIPRemoteConstants.EdlExportMode _exportMode)
        {
            PK = _PK;
            DestinationFile = _DestinationFile;
            lItems = null;
            RelativeTC = _RelativeTC;
            ExportPLData = false;
            ExportMode = _exportMode;
        }
    }
}
