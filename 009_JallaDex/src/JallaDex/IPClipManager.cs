/*
 * Defines a closed set of clip-management text entries, each pairing a key that begins with
 * IPCLIP_ with an English default text, both passed to the JallaDexDefinition constructor. Because
 * the constructor is private, the public static fields below are the only instances this class can
 * produce, so callers choose an entry by field name rather than building one. The class holds no
 * methods or per-instance state of its own; whatever use is made of a key and its default text
 * belongs to the base class and its callers.
 */
using System;

namespace JallaDex
{
    /// <summary>
    /// The attribute covers this class alone; the binary serializer also needs every base type in
    /// the hierarchy to be serializable for an instance to be written.
    /// </summary>
    [Serializable()]
    public class IPClipManager : JallaDexDefinition
    {
        /// <summary>
        /// Being private, this is the one way in, so no outside code can add entries; the key goes
        /// to the base constructor first and the default text second.
        /// </summary>
        private IPClipManager(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        /// <summary>
        /// The static fields are created once, in the order written, when the type's static
        /// initialisation runs, and each holds one shared instance.
        /// </summary>
        public static IPClipManager CAPTION = new IPClipManager("IPCLIP_CAPTION", "Duplicate Clip");

        /// <summary>
        /// Every key in this class is IPCLIP_ followed by the exact field name, so either can be
        /// found from the other, for example SOURCECLIPID and IPCLIP_SOURCECLIPID.
        /// </summary>
        public static IPClipManager SOURCECLIPID = new IPClipManager("IPCLIP_SOURCECLIPID", "Source clip ID");
        public static IPClipManager TARGETCLIPID = new IPClipManager("IPCLIP_TARGETCLIPID", "Target clip ID");

        /// <summary>
        /// The default text here is LsmID, not ID; only the key follows the field name.
        /// </summary>
        public static IPClipManager ID = new IPClipManager("IPCLIP_ID", "LsmID");
        public static IPClipManager NAME = new IPClipManager("IPCLIP_NAME", "Name");
        public static IPClipManager DURATION = new IPClipManager("IPCLIP_DURATION", "Duration");
        public static IPClipManager OUT = new IPClipManager("IPCLIP_OUT", "OUT");
        public static IPClipManager IN = new IPClipManager("IPCLIP_IN", "IN");
        public static IPClipManager LOOPPLAY = new IPClipManager("IPCLIP_LOOPPLAY", "Loop-play");
        /// <summary>
        /// The default text keeps a trailing space inside the quotes, and that space is part of the
        /// stored value.
        /// </summary>
        public static IPClipManager LIMITINLOADING = new IPClipManager("IPCLIP_LIMITINLOADING", "Limit IN Loading ");
        public static IPClipManager SAVE = new IPClipManager("IPCLIP_SAVE", "Save");
        public static IPClipManager KEYCLIP = new IPClipManager("IPCLIP_KEYCLIP", "Key clip");

        public static IPClipManager EDITCLIP = new IPClipManager("IPCLIP_EDITCLIP", "Edit Clip");

        /// <summary>
        /// PROTECT and ARCHIVE have the one- and two-letter default texts P and TA, so the field
        /// name and key say more than the text does.
        /// </summary>
        public static IPClipManager PROTECT = new IPClipManager("IPCLIP_PROTECT", "P");
        public static IPClipManager ARCHIVE = new IPClipManager("IPCLIP_ARCHIVE", "TA");
        public static IPClipManager MODIFYTC = new IPClipManager("IPCLIP_MODIFYTC", "Modify T/C in or Date");
        public static IPClipManager DATEIN = new IPClipManager("IPCLIP_DATEIN", "DATE IN");

        public static IPClipManager MAKECLIP = new IPClipManager("IPCLIP_MAKECLIP", "Make Clip");
        public static IPClipManager SAVECLIP = new IPClipManager("IPCLIP_SAVECLIP", "Save Clip");

        public static IPClipManager MOVE = new IPClipManager("IPCLIP_MOVE", "Move");
        public static IPClipManager MOVECLIP = new IPClipManager("IPCLIP_MOVECLIP", "Move Clip");
        public static IPClipManager CLIPTYPE = new IPClipManager("IPCLIP_CLIPTYPE", "Clip Type");
        public static IPClipManager DEFAULT_PL = new IPClipManager("IPCLIP_DEFAULT_PL", "Default Playlist");

        public static IPClipManager PUBLISH_TO = new IPClipManager("IPCLIP_PUBLISH_TO", "Publish to");
        public static IPClipManager SEND_TO = new IPClipManager("IPCLIP_SEND_TO", "Send to");

        public static IPClipManager CLIP_PROFILE = new IPClipManager("IPCLIP_CLIP_PROFILE", "Clip Profile");
        public static IPClipManager RESET_DEFAULT = new IPClipManager("IPCLIP_RESET_DEFAULT", "Reset Default Values");
        public static IPClipManager SET_DEFAULT = new IPClipManager("IPCLIP_SET_DEFAULT", "Set as Default");
        public static IPClipManager EDIT_CURRENT_METADATA = new IPClipManager("IPCLIP_EDIT_CURRENT_METADATA", "Edit Current Profiles and Default values");
        public static IPClipManager CLIP_METADATA = new IPClipManager("IPCLIP_CLIP_METADATA", "Clip Metadata");
        public static IPClipManager METADATA = new IPClipManager("IPCLIP_METADATA", "Metadata");
        public static IPClipManager PROFILE = new IPClipManager("IPCLIP_PROFILE", "Profile :");
        public static IPClipManager CHOOSE_PROFILE = new IPClipManager("IPCLIP_CHOOSE_PROFILE", "Choose Clip Profile");

        /// <summary>
        /// The title and message share the DELETE_MASTER_ASSET stem and differ only in their last
        /// key segment.
        /// </summary>
        public static IPClipManager DELETE_MASTER_ASSET_TITLE = new IPClipManager("IPCLIP_DELETE_MASTER_ASSET_TITLE", "Delete Master Clip(s)");
        public static IPClipManager DELETE_MASTER_ASSET_MSG = new IPClipManager("IPCLIP_DELETE_MASTER_ASSET_MSG", "You are going to physicaly the file on disk. Every clips associated to this file will be deleted as well. Are you sure you want to continue?");

        /// <summary>
        /// Six entries share the DELETE_SELECT_ASSET_ITEM stem: a caption, an info line, and four
        /// items whose key suffix gives H or L for high or low res and CLIP or FILE, so HFILE pairs
        /// with the default text High Res file.
        /// </summary>
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_CAPTION = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_CAPTION", "Delete");
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_INFO = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_INFO", "Select which clip elements to delete");
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_HCLIP = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_HCLIP", "High Res clip");
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_LCLIP = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_LCLIP", "Lo Res clip");
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_HFILE = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_HFILE", "High Res file");
        public static IPClipManager DELETE_SELECT_ASSET_ITEM_LFILE = new IPClipManager("IPCLIP_DELETE_SELECT_ASSET_ITEM_LFILE", "Lo Res file");

        /// <summary>
        /// Each question comes as a TITLE entry plus a text entry whose default holds the markers
        /// %1 and %2; nothing in this class replaces those markers.
        /// </summary>
        public static IPClipManager QUESTION_COPYCLIP_TITLE = new IPClipManager("IPCLIP_QUESTION_COPYCLIP_TITLE", "Copy clip");
        public static IPClipManager QUESTION_COPYCLIP = new IPClipManager("IPCLIP_QUESTION_COPYCLIP", "Do you want to copy %1 clip(s) to XT %2?");

        /// <summary>
        /// Same layout as the copy pair above, with MOVECLIP in place of COPYCLIP in both keys.
        /// </summary>
        public static IPClipManager QUESTION_MOVECLIP_TITLE = new IPClipManager("IPCLIP_QUESTION_MOVECLIP_TITLE", "Move clip");
        public static IPClipManager QUESTION_MOVECLIP = new IPClipManager("IPCLIP_QUESTION_MOVECLIP", "Do you want to move %1 clip(s) to XT %2?");
    }
}
