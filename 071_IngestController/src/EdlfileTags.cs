/*
 * Gathers, as string constants, the tag names for reading and writing ingest EDL files, so every
 * user of a tag spells it the same way.
 */
using System;

namespace IngestController
{
    /// <summary>
    /// Holds only const members and no instance state, so callers read these as EdlFileTags.Name
    /// and never need to create the struct.
    /// </summary>
    public struct EdlFileTags
    {
        public const string Ingest = "Ingest";
        public const string IngestVersion = "Version";
        public const string IngestBlock = "IngestBlock";
        public const string IngestChannels = "Recorders";
        public const string LSThirdPartyId = "ThirdParty_LOGSHEET_ID";
        public const string ProtectMedia = "ProtectMedia";
        public const string IngestRecorder = "Recorder";
        public const string CreateOnAllGang = "CreateClipOnAllGangedRecorders";
        /// <summary>
        /// TCIn/TCOut and TCInDate/TCOutDate are separate tags, so a time and its date are stored
        /// apart.
        /// </summary>
        public const string TCIn = "TCIN";
        public const string TCOut = "TCOUT";
        public const string TCInDate = "DATEIN";
        public const string TCOutDate = "DATEOUT";
        public const string GuardBand = "GuardBand";
        /// <summary>
        /// AssetName and RecName share the value "Name", so code matching by text alone can't tell
        /// which one was meant.
        /// </summary>
        public const string AssetName = "Name";
        public const string Stream = "Stream";
        public const string StreamLoRes = "StreamLoRes";
        public const string LouthID = "UmID";
        public const string RecName = "Name";
        public const string SerialNumber = "SerialNumber";
        public const string LsmID = "LSMID";
        public const string Camera = "Camera";
        public const string ThirdPartyID = "ThirdParty_ID";
        public const string Category = "Category";
        public const string DeleteIngest = "DeleteIngestBlock";
        public const string TORBETORMetadata = "TORBETOR_Metadatas";
    }
}
