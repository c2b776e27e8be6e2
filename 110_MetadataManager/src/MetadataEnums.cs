using RenlaNix;

namespace MetadataManager
{
    /// <summary>Kind of owner of a current userfield value (UserCurrentUFValues.Type).</summary>
    public enum MetadataType : byte { NONE = 0, SESSION = 1, PROFILE = 2, METAPROFILE = 3 }

    /// <summary>Same kinds, under the name the current-value readers use.</summary>
    public enum UFKIND : byte { NONE = (byte)MetadataType.NONE, SESSION = (byte)MetadataType.SESSION, PROFILE = (byte)MetadataType.PROFILE }

    /// <summary>Object tables that carry userfield columns, by profile type.</summary>
    public enum UFTableType : byte
    {
        Asset = (byte)PROFILETYPE.ASSET, Playlist = (byte)PROFILETYPE.PLAYLIST, LogSheet = (byte)PROFILETYPE.LOGSHEET,
        MaterialLog = (byte)PROFILETYPE.LOG, Bin = (byte)PROFILETYPE.BIN, TimeLine = (byte)PROFILETYPE.TIMELINE
    }

    /// <summary>The six userfield tables as byte profile types, in the order of UFTableType.</summary>
    public static class FLDTABLE
    {
        public const byte PICTURE = (byte)UFTableType.Asset, SPECIFICATION = (byte)UFTableType.Playlist, WORKSPACE = (byte)UFTableType.LogSheet,
            SCHEMA = (byte)UFTableType.MaterialLog, SYMBOL = (byte)UFTableType.Bin, FOOTPRINT = (byte)UFTableType.TimeLine;
    }

    /// <summary>Userfield field type values (UFProfileDefinition.FieldType) the list panels test.</summary>
    public enum UFFIELDTYPE : byte { LIST = (byte)CIPRemoteConstants.UFType.List }
}

namespace UserFieldType
{
    /// <summary>Userfield editor kinds, as stored in the FieldType byte.</summary>
    public enum UFFieldType : byte
    {
        Display = (byte)RenlaNix.CIPRemoteConstants.UFType.Desc, Edit = (byte)RenlaNix.CIPRemoteConstants.UFType.TextBox,
        MultiLineRTF = (byte)RenlaNix.CIPRemoteConstants.UFType.Memo, Date = (byte)RenlaNix.CIPRemoteConstants.UFType.Date,
        Integer = (byte)RenlaNix.CIPRemoteConstants.UFType.Integer, Timecode = (byte)RenlaNix.CIPRemoteConstants.UFType.Timecode
    }
}

namespace UserSessionProfileType
{
    /// <summary>Which profile a UserSessionProfiles row holds.</summary>
    public enum UserSessionProfileType : byte { Session = 0, Profile = 1, LogsheetMetaProfile = 2 }
}
