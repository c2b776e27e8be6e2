/*
 * Turns one playlist node of an imported XML document into a PlaylistItemImport and hands it to
 * CreatePlaylistImported. Import_Playlist first reads and checks the playlist attributes. It then
 * makes two passes over the direct child nodes: one collects XTSerialNum values from XTList, and
 * the other builds clip, comment and group elements in document order. Some state is carried from
 * one sibling to the next and shapes later results: the most recent group bounds mark later
 * elements as grouped, and the first usable TCTrack becomes the playlist timecode track. After the
 * second pass, serial numbers of unmanaged servers are removed, and the playlist is written once
 * for each existing playlist that shares its VarID, or once with id -1.
 */
#region NameSpace
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

using Configuration;
using RenlaNix;
using static RenlaNix.CUtilities;
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;
using ErrorManager;
using IpdDataObject;
using IpdUtilities;
using IpdContextMenu;
using ZaltaRel;
using Settings;
using StatusPollingII;

#endregion

namespace PlaylistControler {
    public partial class PlaylistElemManager {
        /// <summary>
        /// Validates one playlist node and its ElemPls, ElemPlsComment and PlaylistGroup children,
        /// reports every problem through the error manager, and then creates the playlist on the
        /// managed servers. It returns false only for an empty name, a bad or mismatched video
        /// format, or an exception. Most other problems are reported while the import goes on, with
        /// the faulty element dropped or the faulty value replaced by a default. newplaylistId
        /// stays 0 unless CreatePlaylistImported sets it.
        /// </summary>
        private bool Import_Playlist(PlaylistItemElement _Node, string _FileName, 
                                    ImportContext _importCtxt, Form _ParentForm, int _lsmSerialNum,
                                    out int newplaylistId, CPlaylistControler _playListControler) {
            // C# requires an out parameter to be assigned on every path, including the early
            // returns and the final catch, so it is set before anything else can run or fail.
            newplaylistId = 0;
            
            // Any parse that has no try of its own, such as int.Parse on an XTSerialNum, falls
            // through to the catch at the end. That catch logs the exception and returns false,
            // and the errors reported before it stay reported.
            try {
                // Only the CreatePlaylistImported calls near the end change returnValue. The early
                // failures return false directly and do not go through it.
                bool returnValue=true;
                if (_Node != null) {
                    PlaylistItemElement childNode = null;
                    PlaylistItemElement elemChildNode = null;
                    // plsImport collects the playlist fields and, in PlaylistElems, every element
                    // that passes validation, in the order its child node appears in the file.
                    PlaylistItemImport plsImport = new PlaylistItemImport();
                    // XtList receives the serial numbers read from XTList children. It is trimmed
                    // to managed servers after the element pass and then passed to the VarID
                    // lookup and to every create call.
                    List<int> XtList = new List<int>();
                    // listColor and colorError are scratch values shared by the four colour parses
                    // below, two for comments and two for groups. colorError is set back to false
                    // before each parse, so one bad colour does not affect the next.
                    string[] listColor = null;
                    bool colorError = false;
                    // These start as Color.Empty and are filled through ref by GetUserSetting.
                    // Only their R, G and B parts are copied later.
                    Color defaultPLSCmtForecolor = Color.Empty;
                    Color defaultPLSCmtBackcolor = Color.Empty;
                    // The default colours are read once per import and are used only when a
                    // comment or group colour is given but cannot be used.
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_XMLIMPORT_DEFAULT_PLSCOMMENT_FORE_COLOR, ref defaultPLSCmtForecolor);
                    // Groups read separate settings from comments, so a bad comment colour and a
                    // bad group colour can fall back to different defaults.
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_XMLIMPORT_DEFAULT_PLSCOMMENT_BACK_COLOR, ref defaultPLSCmtBackcolor);
                    Color defaultGrpForecolor = Color.Empty;
                    Color defaultGrpBackcolor = Color.Empty;
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_XMLIMPORT_DEFAULT_GROUP_FORE_COLOR, ref defaultGrpForecolor);
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_XMLIMPORT_DEFAULT_GROUP_BACK_COLOR, ref defaultGrpBackcolor);
                    // Each attribute string starts empty. An absent attribute and an attribute
                    // that is empty or holds only spaces are therefore treated the same way by the
                    // length checks below.
                    string plsName = "";
                    string plsDescription = "";
                    string plsCreationDate = "";
                    string plsVideoFormat="";
                    string plsAuxTrackUmID = "";
                    string plsDuration = "";
                    string plsNbrOfElements = "";
                    string plsTCTrack = "";
                    string plsUmID = "";
                    string plsVarID = "";
                    // plsVideoFormatByte holds the parsed VideoFormat number. plsVideoFormatEnum
                    // holds the format that every timecode and field conversion in the element
                    // pass is built with.
                    byte plsVideoFormatByte = 0;
                    CIPRemoteConstants.LSM_Video plsVideoFormatEnum = CIPRemoteConstants.LSM_Video.PAL_625_I;
                    // Unknown attributes are reported but never stop the import. The same rule
                    // holds for elements, comments, groups and tags.
                    for (int i = 0; i < _Node.Attributes.Count; i++) {
                        // Names are compared case-sensitively, so an attribute written as "name"
                        // is reported here and then not read. TCTrack is not in this list, so a
                        // TCTrack on the playlist node is reported as unknown; the timecode track
                        // is read only from ElemPls children.
                        if (_Node.Attributes[i] != null && _Node.Attributes[i].Name != "Name" && _Node.Attributes[i].Name != "VideoFormat" && _Node.Attributes[i].Name != "Description" && _Node.Attributes[i].Name != "CreationDate" 
                            && _Node.Attributes[i].Name != "Duration" && _Node.Attributes[i].Name != "Duration_Str" && _Node.Attributes[i].Name != "NbrOfElements" && _Node.Attributes[i].Name != "AuxTrackUmID"
                            && _Node.Attributes[i].Name != "UmID" && _Node.Attributes[i].Name != "VarID") {
                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", _Node.LineNumber.ToString(), _Node.Attributes[i].Name);
                        }
                    }
                    // Each attribute is looked up by its exact name and is read only if present.
                    // All values are trimmed, so surrounding spaces never count towards the length
                    // limits below.
                    if (_Node.Attributes["Name"] != null)
                        plsName = _Node.Attributes["Name"].Value.Trim();
                    if (_Node.Attributes["Description"] != null)
                        plsDescription = _Node.Attributes["Description"].Value.Trim();
                    if (_Node.Attributes["CreationDate"] != null)
                        plsCreationDate = _Node.Attributes["CreationDate"].Value.Trim();
                    // VideoFormat is kept as text here and converted to a number only later. The
                    // name, description, AuxTrackUmID and CreationDate messages can therefore
                    // appear before a format failure ends the import.
                    if (_Node.Attributes["VideoFormat"] != null)
                        plsVideoFormat = _Node.Attributes["VideoFormat"].Value.Trim();
                    if (_Node.Attributes["AuxTrackUmID"] != null)
                        plsAuxTrackUmID = _Node.Attributes["AuxTrackUmID"].Value.Trim();
                    if (_Node.Attributes["Duration"] != null)
                        plsDuration = _Node.Attributes["Duration"].Value.Trim();
                    if (_Node.Attributes["NbrOfElements"] != null)
                        plsNbrOfElements = _Node.Attributes["NbrOfElements"].Value.Trim();
                    if (_Node.Attributes["UmID"] != null)
                        plsUmID = _Node.Attributes["UmID"].Value.Trim();
                    if (_Node.Attributes["VarID"] != null)
                    {
                        plsVarID = _Node.Attributes["VarID"].Value.Trim();
                    }
                    else
                    {
                        // A missing VarID is only logged. It is not reported to the user and does
                        // not stop the import.
                        CLog.Log.AddError(m_LogType, "PlvarID NOT found ");
                    }
                    

                    // Truncation happens after trimming, so a stored name can end with a space.
                    // For example, "Evening News Highlights Part 2" has 30 characters and is
                    // stored as its first 24, "Evening News Highlights " with the trailing space.
                    plsImport.Name.Value = plsName;
                    // The name is cut to 24 characters before the empty test. Because it was
                    // trimmed, a name of only spaces aborts the import.
                    if (plsImport.Name.Value.Length > 24)
                        plsImport.Name.Value = plsImport.Name.Value.Substring(0, 24);
                    if (plsImport.Name.Value.Length == 0) {
                        // This return happens before the video format is looked at and before any
                        // child node is read, so no element messages appear for such a playlist.
                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLNAME");
                        return false;
                    }
                    // There is no minimum length for the description. An absent or empty
                    // description is stored as empty and no message is given.
                    plsImport.Description.Value = plsDescription;
                    // Descriptions longer than 128 characters are cut without an error.
                    if (plsImport.Description.Value.Length > 128)
                        plsImport.Description.Value = plsImport.Description.Value.Substring(0, 128);
                    // AuxTrackUmID must be empty or exactly 8 characters. A wrong length is
                    // reported and the field is left unset, and the import continues.
                    if (plsAuxTrackUmID.Length > 0 && plsAuxTrackUmID.Length != 8){
                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLAUXTRACKID", plsImport.Name, plsAuxTrackUmID);
                    }else {
                        // An empty AuxTrackUmID also reaches this branch and is stored as empty,
                        // which is how a playlist without an auxiliary track id is expressed.
                        plsImport.AuxTrackUmID.Value = plsAuxTrackUmID;
                    }

                    if (plsCreationDate.Length > 0) {
                        int value = 0;
                        try {
                            // The value must start with a digit before Convert.ToDateTime is
                            // tried, so a value that starts with a letter is refused even if the
                            // current culture could parse it. WithDate becomes true only on
                            // success.
                            if (int.TryParse(plsCreationDate[0].ToString(), out value)) {
                                // Convert.ToDateTime uses the current culture, so the same
                                // CreationDate text can parse to different dates on machines with
                                // different regional settings, or fail on some of them. A failure
                                // lands in the catch and leaves WithDate false.
                                plsImport.creationDate.Value = Convert.ToDateTime(plsCreationDate);
                                plsImport.WithDate.Value = true;
                            }
                            else {
                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLCREATIONDATE", plsImport.Name, "CreationDate", plsCreationDate);
                            }
                        }
                        catch {
                            // An exception from the conversion comes here, for example a value
                            // that starts with a digit but is not a date. It is reported with the
                            // same key and arguments as a value that starts with a letter.
                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLCREATIONDATE", plsImport.Name, "CreationDate", plsCreationDate);
                        }
                    }
                    else {
                        // A missing CreationDate is reported with the same key as a bad one, but
                        // the import continues without a date.
                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLCREATIONDATE", plsImport.Name, "CreationDate", plsCreationDate);
                    }
            

                    // Without a VideoFormat attribute, plsVideoFormatEnum keeps PAL_625_I. The
                    // server format check is then skipped, plsImport.VideoFormat is left unset,
                    // and the elements are still stamped with the PAL byte and parsed as PAL
                    // timecodes.
                    if (plsVideoFormat.Length > 0) {

                        // For example, "4" and "04" both give 4 and select NTSC_525_I. "256", "-1"
                        // or "HD" make Convert.ToByte throw and become 0.
                        try {
                            // Any text that is not a number from 0 to 255 becomes 0, which reaches
                            // the default case and aborts the import.
                            plsVideoFormatByte = Convert.ToByte(plsVideoFormat);
                        }
                        catch {
                            plsVideoFormatByte = 0;
                        }
                        // Only 3, 4 and 5 are accepted. They map to PAL_625_I, NTSC_525_I and HD.
                        switch (plsVideoFormatByte) {
                            case 3:
                                plsVideoFormatEnum = CIPRemoteConstants.LSM_Video.PAL_625_I;
                                break;
                            case 4:
                                plsVideoFormatEnum = CIPRemoteConstants.LSM_Video.NTSC_525_I;
                                break;
                            case 5:
                                plsVideoFormatEnum = CIPRemoteConstants.LSM_Video.HD;
                                break;
                            default:
                                // The message quotes the text from the file, not the converted
                                // byte, so "256" appears as written rather than as 0.
                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLVIDEOFORMAT", plsImport.Name, "VideoFormat", plsVideoFormat);
                                return false;
                        }
                        // The file format must equal the format the server currently reports.
                        // Otherwise the whole import stops before any element is read.
                        CIPRemoteConstants.LSM_Video currentPly = StatusPollingClient.GetSDTIDate().VideoFormat;
                        if (currentPly != plsVideoFormatEnum)
                        {
                            // No child node has been read yet when this return happens, so a
                            // format mismatch produces this one message and no element messages.
                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_INCONSISTENTPLVIDEOFORMAT", plsImport.Name, "VideoFormat", plsVideoFormat);
                            return false;
                        }
                        // VideoFormat is stored on plsImport only after both the 3-to-5 range
                        // check and the server comparison have passed.
                        plsImport.VideoFormat.Value = plsVideoFormatEnum;
                    }
                    // UmID is stored as read, with no length or format check, unlike AuxTrackUmID
                    // and VarID.
                    plsImport.UmID.Value = plsUmID;
                    // The VarID is kept only if it is 1 to 32 characters long. Otherwise an empty
                    // VarID is stored, and the playlist is created as new further down.
                    if (plsVarID.Length <= 32 &&
                        plsVarID.Length>0)
                    {
                        // For example, a 33-character VarID is replaced by an empty string. The
                        // lookup for existing playlists at the end is then skipped, and the
                        // playlist goes straight to the single create call with id -1.
                        plsImport.VarID.Value = plsVarID;
                    }
                    else
                    {
                        plsImport.VarID.Value = "";
                    }

                    // Only direct children are examined, so an XTList nested deeper in the file is
                    // not found. A child that is not a PlaylistItemElement gives null from the as
                    // cast and is passed over.
                    foreach (XmlNode node in _Node.ChildNodes) {
                        // childNode is declared once for the method and reused by the second pass,
                        // which assigns it again for every element.
                        childNode = node as PlaylistItemElement;
                        // The XTList entries are collected in a separate pass before the elements,
                        // and are filtered by managed state after all elements are read. Node
                        // names are compared without regard to case.
                        if (childNode != null && childNode.Name.ToLower() == "XTList".ToLower()) {
                            foreach (XmlNode node2 in childNode.ChildNodes) {
                                // Children of XTList with other names are skipped without a
                                // message. A serial number listed twice is added twice and stays
                                // twice unless its server is not managed.
                                if (node2 != null && node2.Name.ToLower() == "XTSerialNum".ToLower()) {
                                    // A serial number that is not an integer throws here. The
                                    // outer catch then logs it and the whole import returns false.
                                    XtList.Add(int.Parse(node2.InnerText.ToString()));
                                }
                            }
                        }
                    }
                    // Group bounds start at -1 and are only set when a PlaylistGroup node is read.
                    // An element is therefore tested against the most recent group that appears
                    // before it in document order, never against a group that comes later in the
                    // file.
                    int firstGroupItemIndex = -1;
                    int lastGroupItemIndex = -1;
                    // Second pass: elements are handled strictly in document order. This order is
                    // what makes the group bounds and the TCTrack value carried between siblings
                    // meaningful. Nodes that are not PlaylistItemElement, such as XML comments or
                    // text, are skipped without a message.
                    foreach (XmlNode node in _Node.ChildNodes) {
                        if (node != null && node is PlaylistItemElement) {
                            childNode = (PlaylistItemElement)node;
                            if (childNode != null) {
                                // The three flags are declared inside the loop, so each child
                                // starts with no drop mark and is neither a black clip nor the
                                // virtual playlist clip until its own attributes say so.
                                bool ZBerIgnored = false;
                                bool isBlackClip = false;
                                bool isPlaylistClip = false;
                                // Element names are matched without regard to case.
                                if (childNode.Name.ToLower() == "ElemPls".ToLower()) {
                                    // Each ElemPls gets its own data object. The object is added
                                    // to plsImport only at the end of this branch, after every
                                    // check has run, so a dropped element leaves no trace in
                                    // PlaylistElems.
                                    DataObject<PlaylistCtrlPlaylistElem> plsCtrlElem = new DataObject<PlaylistCtrlPlaylistElem>();
                                    // Every element gets a new Guid, so importing the same file
                                    // twice never produces matching element Guids.
                                    plsCtrlElem.Value.ElemGuid.Value = System.Guid.NewGuid();
                                    // As at playlist level, absent attributes stay empty here, and
                                    // the checks below treat an empty string as a missing value.
                                    string eleplsPosition = "";
                                    string eleplsClipID = "";
                                    string eleplsClipVarID = "";
                                    string eleplsName = "";
                                    string eleplsVideoInPoint_Str = "";
                                    string eleplsVideoDuration_Str = "";
                                    string eleplsVideoTransitionType = "";
                                    string eleplsVideoTransitionDuration_Str = "";
                                    string eleplsAudioType = "";
                                    string eleplsAudioInPoint_Str = "";
                                    string eleplsAudioDuration_Str = "";
                                    string eleplsAudioTransitionType = "";
                                    string eleplsAudioTransitionDuration_Str = "";
                                    string eleplsMode = "";
                                    string eleplsModeTimer = "";
                                    string eleplsType = "";
                                    string eleplsTypeParam = "";
                                    string eleplsSpeedN = "";
                                    string eleplsSpeedD = "";
                                    for (int i = 0; i < childNode.Attributes.Count; i++) {
                                        // Only the _Str forms of the in-points and durations are
                                        // read below. A file that carries only VideoTcIn or
                                        // VideoTcDuration passes this check, but the element is
                                        // then handled as if those values were missing.
                                        if (childNode.Attributes[i] != null && childNode.Attributes[i].Name != "Position" && childNode.Attributes[i].Name != "UmID" && childNode.Attributes[i].Name != "VarID" 
                                            && childNode.Attributes[i].Name != "Name" && childNode.Attributes[i].Name != "TCTrack" && childNode.Attributes[i].Name != "VideoTcIn" 
                                            && childNode.Attributes[i].Name != "VideoTcDuration" && childNode.Attributes[i].Name != "VideoEffectType" && childNode.Attributes[i].Name != "VideoEffectDuration" 
                                            && childNode.Attributes[i].Name != "VideoTcIn_Str" && childNode.Attributes[i].Name != "VideoTcDuration_Str" && childNode.Attributes[i].Name != "VideoEffectType_Str"  
                                            && childNode.Attributes[i].Name != "VideoEffectDuration_Str" && childNode.Attributes[i].Name != "AudioType" && childNode.Attributes[i].Name != "AudioTcIn" 
                                            && childNode.Attributes[i].Name != "AudioTcDuration" && childNode.Attributes[i].Name != "AudioEffectType" && childNode.Attributes[i].Name != "AudioEffectDuration" 
                                            && childNode.Attributes[i].Name != "AudioType_Str"  && childNode.Attributes[i].Name != "AudioTcIn_Str" && childNode.Attributes[i].Name != "AudioTcDuration_Str" 
                                            && childNode.Attributes[i].Name != "AudioEffectType_Str" && childNode.Attributes[i].Name != "AudioEffectDuration_Str" && childNode.Attributes[i].Name != "StillMode" 
                                            && childNode.Attributes[i].Name != "StillModeDuration" && childNode.Attributes[i].Name != "StartMode" && childNode.Attributes[i].Name != "StartModeParam" && childNode.Attributes[i].Name != "SpeedN" 
                                            && childNode.Attributes[i].Name != "SpeedD") {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", childNode.LineNumber.ToString(), childNode.Attributes[i].Name);
                                        }
                                    }
                                    if (childNode.Attributes["Position"] != null)
                                        eleplsPosition = childNode.Attributes["Position"].Value.Trim();
                                    if (childNode.Attributes["UmID"] != null)
                                        eleplsClipID = childNode.Attributes["UmID"].Value.Trim();
                                    if (childNode.Attributes["VarID"] != null)
                                        eleplsClipVarID = childNode.Attributes["VarID"].Value.Trim();
                                    if (childNode.Attributes["Name"] != null)
                                        eleplsName = childNode.Attributes["Name"].Value.Trim();
                                    // TCTrack is taken from the first clip that carries it. After
                                    // that, later clips cannot replace it, unless parsing fails
                                    // below and plsTCTrack is cleared so the next clip that
                                    // carries the attribute can supply it.
                                    if (childNode.Attributes["TCTrack"] != null && plsTCTrack.Length == 0)
                                        plsTCTrack = childNode.Attributes["TCTrack"].Value.Trim();
                                    if (childNode.Attributes["VideoTcIn_Str"] != null)
                                        eleplsVideoInPoint_Str = childNode.Attributes["VideoTcIn_Str"].Value.Trim();
                                    if (childNode.Attributes["VideoTcDuration_Str"] != null)
                                        eleplsVideoDuration_Str = childNode.Attributes["VideoTcDuration_Str"].Value.Trim();
                                    if (childNode.Attributes["VideoEffectType"] != null)
                                        eleplsVideoTransitionType = childNode.Attributes["VideoEffectType"].Value.Trim();
                                    if (childNode.Attributes["VideoEffectDuration_Str"] != null)
                                        eleplsVideoTransitionDuration_Str = childNode.Attributes["VideoEffectDuration_Str"].Value.Trim();
                                    if (childNode.Attributes["AudioType"] != null)
                                        eleplsAudioType = childNode.Attributes["AudioType"].Value.Trim();
                                    if (childNode.Attributes["AudioTcIn_Str"] != null)
                                        eleplsAudioInPoint_Str = childNode.Attributes["AudioTcIn_Str"].Value.Trim();
                                    if (childNode.Attributes["AudioTcDuration_Str"] != null)
                                        eleplsAudioDuration_Str = childNode.Attributes["AudioTcDuration_Str"].Value.Trim();
                                    if (childNode.Attributes["AudioEffectType"] != null)
                                        eleplsAudioTransitionType = childNode.Attributes["AudioEffectType"].Value.Trim();
                                    if (childNode.Attributes["AudioEffectDuration_Str"] != null)
                                        eleplsAudioTransitionDuration_Str = childNode.Attributes["AudioEffectDuration_Str"].Value.Trim();
                                    if (childNode.Attributes["StillMode"] != null)
                                        eleplsMode = childNode.Attributes["StillMode"].Value.Trim();
                                    if (childNode.Attributes["StillModeDuration"] != null)
                                        eleplsModeTimer = childNode.Attributes["StillModeDuration"].Value.Trim();
                                    if (childNode.Attributes["StartMode"] != null)
                                        eleplsType = childNode.Attributes["StartMode"].Value.Trim();
                                    if (childNode.Attributes["StartModeParam"] != null)
                                        eleplsTypeParam = childNode.Attributes["StartModeParam"].Value.Trim();
                                    if (childNode.Attributes["SpeedN"] != null)
                                        eleplsSpeedN = childNode.Attributes["SpeedN"].Value.Trim();
                                    if (childNode.Attributes["SpeedD"] != null)
                                        eleplsSpeedD = childNode.Attributes["SpeedD"].Value.Trim();
                                    ////////////////////////////////////////CHECK OF CLIP//////////////////////////////////////////////////

                                    if (eleplsClipID != "" || eleplsClipVarID != "") 
                                    {
                                        if (eleplsClipVarID == "") {//direct acces
                                            if (CPlaylistControler.GetClipWithThisUmID(eleplsClipID) <= 0) {
                                            }
                                        }
                                        else{
                                            // A black clip is recognised only when a VarID is
                                            // present and the UmID is a key of
                                            // s_BlackClipNameDico. A UmID alone does not set
                                            // isBlackClip.
                                            if (eleplsClipID != "" && CUtilities.s_BlackClipNameDico.ContainsKey(eleplsClipID))
                                            {
                                                // The flag is stored on the element and ClipLouthID
                                                // receives the UmID. The local isBlackClip also
                                                // makes the video and audio in-point checks further
                                                // down be skipped for this element.
                                                isBlackClip = true;
                                                plsCtrlElem.Value.IsBlackClip.Value = true;
                                                plsCtrlElem.Value.ClipLouthID.Value = eleplsClipID;
                                            }
                                            if (!CPlaylistControler.IsVarIDExisting(eleplsClipVarID)) {
                                            }
                                        }
                                    }
                                    // isPlaylistClip is decided from the UmID alone, whether or
                                    // not a VarID is present.
                                    if (eleplsClipID != "" && CUtilities.s_VirtualClipLouthID == eleplsClipID)
                                    {
                                        // isPlaylistClip relaxes most of the timecode checks
                                        // below: a missing in-point or duration, or one that does
                                        // not parse, is then tolerated without a message.
                                        isPlaylistClip = true;
                                    }
                                    if (eleplsPosition.Length > 0) {
                                        try {
                                            // Convert.ToInt16 accepts -32768 to 32767, so a larger
                                            // number goes to the catch just like text. That
                                            // message passes the raw Position text as its first
                                            // argument, while a missing Position passes the line
                                            // number instead.
                                            plsCtrlElem.Value.Position.Value = Convert.ToInt16(eleplsPosition);
                                        }
                                        catch {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", eleplsPosition, "Position", eleplsPosition);
                                            ZBerIgnored = true;
                                        }
                                        // The range test uses whatever Position holds after the
                                        // conversion above. If the conversion failed, the element
                                        // is already marked ZBerIgnored, but the test still runs
                                        // on the unchanged Position value.
                                        if (plsCtrlElem.Value.Position != (short)ElemPlsPosition.NOT_CURRENTLY_USED && (short)plsCtrlElem.Value.Position >= firstGroupItemIndex && (short)plsCtrlElem.Value.Position <= lastGroupItemIndex) {
                                            // A clip inside the current group range gets its own
                                            // ID as IsInGroupID.
                                            plsCtrlElem.Value.IsInGroupID.Value = plsCtrlElem.Value.ID.Value;
                                        }
                                    }
                                    else {
                                        // Without a Position the element is reported by its line
                                        // number, since there is no position to identify it by.
                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_NOPLITPOSITION", childNode.LineNumber.ToString(), "Position", eleplsPosition);
                                        ZBerIgnored = true;
                                    }
                                    // An element whose Position is negative gets none of the
                                    // following checks and is never added, even when no error was
                                    // reported for it.
                                    if ((short)plsCtrlElem.Value.Position >= 0)
                                    {

                                        // UmID and VarID are copied only when present. An empty
                                        // attribute leaves the value the data object already
                                        // holds.
                                        if (eleplsClipID != "") {
                                            plsCtrlElem.Value.UmID.Value = eleplsClipID;
                                        }
                                        if (eleplsClipVarID != "") {
                                            plsCtrlElem.Value.VarID.Value = eleplsClipVarID;
                                        }
                                        // Every clip is stamped with the playlist format. This
                                        // includes PAL_625_I when the playlist node had no
                                        // VideoFormat attribute.
                                        plsCtrlElem.Value.VideoFormat.Value = (byte)plsVideoFormatEnum;
                                        // ClipName is stored as read, with no length limit, unlike
                                        // the playlist name and comment texts.
                                        plsCtrlElem.Value.ClipName.Value = eleplsName;
                                        
                                        // As long as plsTCTrack holds a value, it is parsed again
                                        // for every later element with a non-negative Position.
                                        // After a success, each of those elements writes the same
                                        // timecode into plsImport.TCTrack again. Errors name the
                                        // position of the element that happened to trigger the
                                        // parse, which need not be the clip the attribute came
                                        // from.
                                        if (plsTCTrack.Length > 0) {
                                            try {
                                                // GetTcValue returns the parsed timecode through its
                                                // out parameter, which replaces tc. The constructed
                                                // tc only supplies the playlist format for the call.
                                                TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                byte s = 0;
                                                // A ';' separator is refused when the playlist
                                                // format is PAL_625_I. The same rule applies to the
                                                // video in-point, the audio in-point and the audio
                                                // duration.
                                                if (plsTCTrack.IndexOf(';') >= 0 && plsVideoFormatEnum == CIPRemoteConstants.LSM_Video.PAL_625_I) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "TCTrack", plsTCTrack);
                                                    plsTCTrack = "";

                                                }
                                                else if (!tc.GetTcValue(plsTCTrack, out tc, ref s)) {
                                                    // A TCTrack problem never sets ZBerIgnored, so the
                                                    // element whose turn it was is still added. Only the
                                                    // playlist-level track is left unset.
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "TCTrack", plsTCTrack);
                                                    plsTCTrack = "";
                                                }
                                                else {
                                                    // The playlist-level timecode track is written here,
                                                    // inside the element loop. A later clip can only
                                                    // overwrite it if an earlier parse failed and
                                                    // cleared plsTCTrack.
                                                    plsImport.TCTrack.Value = tc;
                                                }
                                            }
                                            catch {
                                                // An exception while parsing TCTrack is handled like
                                                // a refused value: it is reported, plsTCTrack is
                                                // cleared, and the element is kept.
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "TCTrack", plsTCTrack);
                                                plsTCTrack = "";
                                            }
                                        }
                                        // Black clips skip the in-point checks for both video and
                                        // audio, so a black clip needs no VideoTcIn_Str or
                                        // AudioTcIn_Str. Their duration checks still apply.
                                        if (!isBlackClip) {
                                            // Under NTSC_525_I or HD, a value that contains ';' is
                                            // handed to GetTcValue. Only PAL_625_I refuses such a
                                            // value before parsing.
                                            if (eleplsVideoInPoint_Str.Length > 0) {
                                                try {
                                                    TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                    byte s = 0;
                                                    if (eleplsVideoInPoint_Str.IndexOf(';') >= 0 && plsVideoFormatEnum == CIPRemoteConstants.LSM_Video.PAL_625_I) {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "VideoTcIn_Str", eleplsVideoInPoint_Str);
                                                        ZBerIgnored = true;
                                                    }
                                                    else if (!tc.GetTcValue(eleplsVideoInPoint_Str, out tc, ref s)) {
                                                        // For the virtual playlist clip, a timecode that
                                                        // does not parse is tolerated silently and the field
                                                        // is left unset. A ';' under PAL or an exception is
                                                        // still reported and still drops the element.
                                                        if (!isPlaylistClip) {
                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "VideoTcIn_Str", eleplsVideoInPoint_Str);
                                                            ZBerIgnored = true;
                                                        }
                                                    }
                                                    else {
                                                        // VideoTCInLTC is set only from a successful parse.
                                                        // After any failure it keeps its default, and the
                                                        // element is usually dropped.
                                                        plsCtrlElem.Value.VideoTCInLTC.Value = tc;
                                                    }
                                                }
                                                catch {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "VideoTcIn_Str", eleplsVideoInPoint_Str);
                                                    ZBerIgnored = true;
                                                }
                                            }
                                            else {
                                                // Only the virtual playlist clip may omit the
                                                // in-point. Any other clip without VideoTcIn_Str is
                                                // dropped.
                                                if (!isPlaylistClip) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "VideoTcIn_Str");
                                                    ZBerIgnored = true;
                                                }
                                            }
                                        }
                                        // Unlike the in-point, the video duration has no ';' test,
                                        // so under PAL_625_I such a value is left for GetTcValue
                                        // to accept or refuse.
                                        if (eleplsVideoDuration_Str.Length > 0) {
                                            try {
                                                TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                byte s = 0;
                                                if (!tc.GetTcValue(eleplsVideoDuration_Str, out tc, ref s)) {
                                                    if (!isPlaylistClip) {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "VideoTcDuration_Str", eleplsVideoDuration_Str);
                                                        ZBerIgnored = true;
                                                    }
                                                }
                                                else {
                                                    // VideoTCDuration is set only when the parse
                                                    // succeeds. For the virtual playlist clip, a failed
                                                    // parse therefore leaves it at its default without a
                                                    // message.
                                                    plsCtrlElem.Value.VideoTCDuration.Value = tc;
                                                }
                                            }
                                            catch {
                                                // An exception here drops the element even for the
                                                // virtual playlist clip, because the catch does not
                                                // test isPlaylistClip.
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "VideoTcDuration_Str", eleplsVideoDuration_Str);
                                                ZBerIgnored = true;
                                            }
                                        }
                                        else {
                                            // A missing video duration drops every clip except the
                                            // virtual playlist clip, and black clips are included
                                            // in this rule.
                                            if (!isPlaylistClip) {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "VideoTcDuration_Str");
                                                ZBerIgnored = true;
                                            }
                                        }
                                        // Convert.ToByte accepts 0 to 255, so "256" or a
                                        // non-number goes to the catch and the effect becomes
                                        // NONE. In-range numbers still have to be one of the four
                                        // listed types.
                                        if (eleplsVideoTransitionType.Length > 0) {
                                            try {
                                                plsCtrlElem.Value.VideoEffectType.Value = Convert.ToByte(eleplsVideoTransitionType);
                                                // Only the four listed effect types are accepted.
                                                // Any other number is reported and replaced with
                                                // NONE, and the element is kept.
                                                if (plsCtrlElem.Value.VideoEffectType.Value != (byte)HdImageEffectType.NONE &&
                                                    plsCtrlElem.Value.VideoEffectType.Value != (byte)HdImageEffectType.BLACK_VIDEOBORDER &&
                                                    plsCtrlElem.Value.VideoEffectType.Value != (byte)HdImageEffectType.FREEZE_VIDEOBORDER &&
                                                    plsCtrlElem.Value.VideoEffectType.Value != (byte)HdImageEffectType.BLUESCREEN_VIDEOBORDER) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "VideoEffectType", eleplsVideoTransitionType);
                                                    plsCtrlElem.Value.VideoEffectType.Value = (byte)HdImageEffectType.NONE;
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "VideoEffectType", eleplsVideoTransitionType);
                                                plsCtrlElem.Value.VideoEffectType.Value = (byte)HdImageEffectType.NONE;
                                            }
                                        }
                                        else {
                                            // A missing VideoEffectType is reported like a bad
                                            // one, then set to NONE. It never drops the element.
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "VideoEffectType", eleplsVideoTransitionType);
                                            plsCtrlElem.Value.VideoEffectType.Value = (byte)HdImageEffectType.NONE;
                                        }
                                        // TransformStringToField converts the text using the
                                        // playlist format byte, and the resulting field count is
                                        // stored directly as the effect duration.
                                        if (eleplsVideoTransitionDuration_Str.Length > 0) {
                                            try {
                                                plsCtrlElem.Value.VideoEffectDuration.Value = TimeCode.TransformStringToField(eleplsVideoTransitionDuration_Str, (byte)plsVideoFormatEnum);
                                                // A duration that converts to 0 fields is reported
                                                // but kept as 0. The same holds for a missing or
                                                // unparsable duration, which leaves the field
                                                // unchanged.
                                                if (plsCtrlElem.Value.VideoEffectDuration.Value == 0) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "VideoEffectDuration_Str", eleplsVideoTransitionDuration_Str);
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "VideoEffectDuration_Str", eleplsVideoTransitionDuration_Str);
                                            }
                                        }
                                        else {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "VideoEffectDuration_Str", eleplsVideoTransitionDuration_Str);
                                        }
                                        // The audio in-point rules mirror the video ones. A ';'
                                        // under PAL, a failed parse outside the virtual clip, an
                                        // exception, or a missing value outside the virtual clip
                                        // each drop the element.
                                        if (!isBlackClip) {
                                            if (eleplsAudioInPoint_Str.Length > 0) {
                                                try {
                                                    TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                    byte s = 0;
                                                    if (eleplsAudioInPoint_Str.IndexOf(';') >= 0 && plsVideoFormatEnum == CIPRemoteConstants.LSM_Video.PAL_625_I) {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "AudioTcIn_Str", eleplsAudioInPoint_Str);
                                                        ZBerIgnored = true;
                                                    }
                                                    else if (!tc.GetTcValue(eleplsAudioInPoint_Str, out tc, ref s)) {
                                                        if (!isPlaylistClip) {
                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "AudioTcIn_Str", eleplsAudioInPoint_Str);
                                                            ZBerIgnored = true;
                                                        }
                                                    }
                                                    else {
                                                        // As with the video in-point, AudioTCInLTC is set
                                                        // only from a successful parse.
                                                        plsCtrlElem.Value.AudioTCInLTC.Value = tc;
                                                    }
                                                }
                                                catch {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "AudioTcIn_Str", eleplsAudioInPoint_Str);
                                                    ZBerIgnored = true;
                                                }
                                            }
                                            else {
                                                if (!isPlaylistClip) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "AudioTcIn_Str");
                                                    ZBerIgnored = true;
                                                }
                                            }
                                        }
                                        // Unlike the video duration, the audio duration does
                                        // refuse ';' under PAL_625_I before parsing.
                                        if (eleplsAudioDuration_Str.Length > 0) {
                                            try {
                                                TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                byte s = 0;
                                                if (eleplsAudioDuration_Str.IndexOf(';') >= 0 && plsVideoFormatEnum == CIPRemoteConstants.LSM_Video.PAL_625_I) {
                                                    // Here the ';' refusal uses BADPLITVALUE, the same
                                                    // key as the other audio duration problems, while
                                                    // both in-points use BADPLITTIMECODE for it.
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "AudioTcDuration_Str", eleplsAudioDuration_Str);
                                                    ZBerIgnored = true;
                                                }
                                                else if (!tc.GetTcValue(eleplsAudioDuration_Str, out tc, ref s)) {
                                                    if (!isPlaylistClip) {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "AudioTcDuration_Str", eleplsAudioDuration_Str);
                                                        ZBerIgnored = true;
                                                    }
                                                }
                                                else {
                                                    plsCtrlElem.Value.AudioTCDuration.Value = tc;
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "AudioTcDuration_Str", eleplsAudioDuration_Str);
                                                ZBerIgnored = true;
                                            }
                                        }
                                        else {
                                            if (!isPlaylistClip) {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "AudioTcDuration_Str");
                                                ZBerIgnored = true;
                                            }
                                        }

                                        // As with video, a value above 255 or a non-number throws
                                        // and falls back to NONE. A missing value is reported
                                        // before the same fallback, and the element is kept in
                                        // every case.
                                        if (eleplsAudioTransitionType.Length > 0) {
                                            try {
                                                plsCtrlElem.Value.AudioEffectType.Value = Convert.ToByte(eleplsAudioTransitionType);
                                                // Only NONE and FREEZE_FRAME are accepted as audio
                                                // effects. Anything else is reported and reset to
                                                // NONE.
                                                if (plsCtrlElem.Value.AudioEffectType != Convert.ToByte(AudioFX.NONE) &&
                                                    plsCtrlElem.Value.AudioEffectType != Convert.ToByte(AudioFX.FREEZE_FRAME)) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "AudioEffectType", eleplsAudioTransitionType);
                                                    plsCtrlElem.Value.AudioEffectType.Value = Convert.ToByte(AudioFX.NONE);
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "AudioEffectType", eleplsAudioTransitionType);
                                                plsCtrlElem.Value.AudioEffectType.Value = Convert.ToByte(AudioFX.NONE);
                                            }
                                        }
                                        else {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "AudioEffectType", eleplsAudioTransitionType);
                                            plsCtrlElem.Value.AudioEffectType.Value = Convert.ToByte(AudioFX.NONE);
                                        }
                                        // The audio effect duration follows the video one: zero,
                                        // unconvertible and missing values are all reported, and
                                        // none of them drops the element.
                                        if (eleplsAudioTransitionDuration_Str.Length > 0) {
                                            try {
                                                plsCtrlElem.Value.AudioEffectDuration.Value = TimeCode.TransformStringToField(eleplsAudioTransitionDuration_Str, (byte)plsVideoFormatEnum);
                                                // A zero field count is reported but kept, the same
                                                // as for the video effect duration.
                                                if (plsCtrlElem.Value.AudioEffectDuration.Value == 0) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "AudioEffectDuration_Str", eleplsAudioTransitionDuration_Str);
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "AudioEffectDuration_Str", eleplsAudioTransitionDuration_Str);
                                            }
                                        }
                                        else {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "AudioEffectDuration_Str", eleplsAudioTransitionDuration_Str);
                                        }
                                        // StillMode defaults to NO_STILL_MODE before parsing. An
                                        // absent attribute keeps that value without any error, and
                                        // the comparisons ignore case.
                                        plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.NO_STILL_MODE;
                                        if (eleplsMode.Length > 0) {
                                            // The text is lowered before each comparison, so
                                            // "Stop_Last" or "STOP_LAST" select STOP_AND_PROTECT.
                                            // Spellings must otherwise match exactly, with no
                                            // extra spaces or different separators.
                                            if (eleplsMode.ToLower() == "stop_first") {
                                                plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.STOP_ON_NEXT;
                                            }
                                            else if (eleplsMode.ToLower() == "stop_last") {
                                                plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.STOP_AND_PROTECT;
                                            }
                                            else if (eleplsMode.ToLower() == "stop_transitiontimer") {
                                                plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.STOP_AND_TRANSITION_TIMER;
                                            }
                                            else if (eleplsMode.ToLower() == "nostillmode") {
                                                plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.NO_STILL_MODE;
                                            }
                                            else {
                                                // An unknown still mode is reported and set back to
                                                // NO_STILL_MODE, and the element is kept.
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "StillMode", eleplsMode);
                                                plsCtrlElem.Value.StillMode.Value = ElemPlsStillMode.NO_STILL_MODE;
                                            }
                                        }
                                        // StillModeDuration is parsed whether or not StillMode is
                                        // present, so a timer can be stored on an element whose
                                        // still mode stays NO_STILL_MODE.
                                        if (eleplsModeTimer.Length > 0) {
                                            try {
                                                // The timer uses the same field conversion as the
                                                // effect durations, again with the playlist format
                                                // byte.
                                                plsCtrlElem.Value.TransitionTimer.Value = TimeCode.TransformStringToField(eleplsModeTimer, (byte)plsVideoFormatEnum);
                                                // A still-mode timer of 0 fields is reported but
                                                // kept. Unlike the effect durations, a missing
                                                // StillModeDuration is not reported.
                                                if (plsCtrlElem.Value.TransitionTimer.Value == 0) {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "StillModeDuration", eleplsModeTimer);
                                                }
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDURATION", plsCtrlElem.Value.Position.ToString(), "StillModeDuration", eleplsModeTimer);
                                            }
                                        }
                                        // StartMode defaults to AUTOMATIC. An absent StartMode
                                        // keeps that value silently, and an unknown StartMode is
                                        // reported and also falls back to AUTOMATIC.
                                        plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.AUTOMATIC;
                                        if (eleplsType.Length > 0) {
                                            // As with still modes, the text is lowered before
                                            // comparing, and the two-word values need exactly one
                                            // space. "On GPI" matches, while "on  gpi" with two
                                            // spaces falls to the unknown branch.
                                            if (eleplsType.ToLower() == "automatic") {
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.AUTOMATIC;
                                            }
                                            else if (eleplsType.ToLower() == "on gpi") {
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.MAMUAL_WITHIN_GPI;
                                                // For "on gpi" an empty StartModeParam leaves
                                                // StartModeGPI unset without error. A value that is
                                                // not a number from 0 to 255 drops the element.
                                                if (eleplsTypeParam.Length > 0) {
                                                    try {
                                                        // The whole trimmed parameter is converted. For
                                                        // example, "12" gives GPI 12, while "300" overflows
                                                        // a byte and drops the element.
                                                        plsCtrlElem.Value.StartModeGPI.Value = Convert.ToByte(eleplsTypeParam);
                                                    }
                                                    catch {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", plsCtrlElem.Value.Position.ToString(), "StartModeParam", eleplsTypeParam);
                                                        ZBerIgnored = true;
                                                    }
                                                }
                                            }
                                            else if (eleplsType.ToLower() == "manually") {
                                                // MANUAL and AUTOMATIC take no parameter, and a
                                                // StartModeParam given with them is ignored without
                                                // a message.
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.MANUAL;
                                            }
                                            else if (eleplsType.ToLower() == "on time") {
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.ON_TIME;
                                                if (eleplsTypeParam.Length > 0) {
                                                    try {
                                                        TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                        byte s = 0;
                                                        // StartModeParam must be a date and a timecode
                                                        // separated by one space. Without a second part,
                                                        // array[1] throws and the catch reports a bad
                                                        // timecode and drops the element.
                                                        string[] array = eleplsTypeParam.Split(' ');
                                                        DateTime da = new DateTime();
                                                        // The result of the date conversion is not checked.
                                                        // Whatever date it yields is attached to the parsed
                                                        // timecode by SetDate.
                                                        CUtil.DateStringToDateTime(array[0], out da);
                                                        // The split gives a date part and a timecode part
                                                        // when they are separated by one space. With two
                                                        // spaces in a row, array[1] is empty and goes to
                                                        // GetTcValue as an empty string.
                                                        if (!tc.GetTcValue(array[1], out tc, ref s)) {
                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "StartModeParam", eleplsTypeParam);
                                                            ZBerIgnored = true;
                                                        }
                                                        else {
                                                            // The date is attached only after the timecode has
                                                            // parsed, so StartModeTime is never set from a bad
                                                            // timecode.
                                                            tc.SetDate(da);
                                                            plsCtrlElem.Value.StartModeTime.Value = tc;
                                                        }
                                                    }
                                                    catch {
                                                        // This catch covers a StartModeParam without a
                                                        // second part, as well as any exception from the
                                                        // date or timecode conversion, and it drops the
                                                        // element.
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "StartModeParam", eleplsTypeParam);
                                                        ZBerIgnored = true;
                                                    }
                                                }
                                                else {
                                                    // "on time" and "jump on time" both require
                                                    // StartModeParam. Without it the element is dropped.
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "StartModeParam");
                                                    ZBerIgnored = true;
                                                }
                                            }
                                            else if (eleplsType.ToLower() == "jump on time") {
                                                // JUMP_ON_TIME parses StartModeParam exactly like
                                                // ON_TIME, with the same split, date conversion and
                                                // drop rules. Only the stored start mode differs.
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.JUMP_ON_TIME;
                                                if (eleplsTypeParam.Length > 0) {
                                                    try {
                                                        TimeCode tc = new TimeCode(plsVideoFormatEnum);
                                                        byte s = 0;
                                                        string[] array = eleplsTypeParam.Split(' ');
                                                        DateTime da = new DateTime();
                                                        CUtil.DateStringToDateTime(array[0], out da);
                                                        if (!tc.GetTcValue(array[1], out tc, ref s)) {
                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "StartModeParam", eleplsTypeParam);
                                                            ZBerIgnored = true;
                                                        }
                                                        else {
                                                            tc.SetDate(da);
                                                            plsCtrlElem.Value.StartModeTime.Value = tc;
                                                        }
                                                    }
                                                    catch {
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTIMECODE", plsCtrlElem.Value.Position.ToString(), "StartModeParam", eleplsTypeParam);
                                                        ZBerIgnored = true;
                                                    }
                                                }
                                                else {
                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), "StartModeParam");
                                                    ZBerIgnored = true;
                                                }
                                            }
                                            else {
                                                // An unknown start mode is reported and falls back
                                                // to AUTOMATIC. Any StartModeParam that came with it
                                                // is then not checked.
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "StartMode", eleplsType);
                                                plsCtrlElem.Value.StartMode.Value = ElemPlsStartMode.AUTOMATIC;
                                            }
                                        }
                                        if (eleplsSpeedN.Length > 0) {
                                            try {
                                                // SpeedN and SpeedD are read as 16-bit integers. For
                                                // example, "150" is kept as 150, while "40000"
                                                // overflows and falls back to 300 after a message.
                                                plsCtrlElem.Value.SpeedN.Value = Convert.ToInt16(eleplsSpeedN);
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "SpeedN", eleplsSpeedN);
                                                // On a bad SpeedN or SpeedD the value falls back to
                                                // 300 and the element is kept. An absent attribute
                                                // leaves the field at its default.
                                                plsCtrlElem.Value.SpeedN.Value = 300;
                                            }
                                        }
                                        if (eleplsSpeedD.Length > 0) {
                                            try {
                                                plsCtrlElem.Value.SpeedD.Value = Convert.ToInt16(eleplsSpeedD);
                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITDEFAULT", plsCtrlElem.Value.Position.ToString(), "SpeedD", eleplsSpeedD);
                                                plsCtrlElem.Value.SpeedD.Value = 300;
                                            }
                                        }
                                        // i counts Tag children from 1 and is used only to
                                        // identify the tag in error messages. Non-Tag children are
                                        // reported but do not advance it.
                                        int i = 0;
                                        // Tags are the only recognised children of an ElemPls.
                                        // Accepted tags are appended to the element's tags list in
                                        // document order.
                                        foreach (XmlNode node2 in childNode.ChildNodes) {
                                            if (node2 != null && node2 is PlaylistItemElement) {
                                                elemChildNode = (PlaylistItemElement)node2;
                                                if (elemChildNode != null) {
                                                    // error and the three attribute strings are declared
                                                    // for each child, so a failure on one tag never
                                                    // carries over to the next.
                                                    bool error = false;
                                                    string command = "";
                                                    string tcOffset = "";
                                                    string param = "";
                                                    if (elemChildNode.Name.ToLower() == "Tag".ToLower()) {
                                                        // i is raised before the tag is checked. A dropped
                                                        // tag still takes its number, so the next tag's
                                                        // messages show the following number.
                                                        i++;

                                                        DataObject<PlaylistTag> tag = new DataObject<PlaylistTag>();
                                                        for (int k = 0; k < elemChildNode.Attributes.Count; k++) {
                                                            // Command_Str and TagTC_Str pass this check, but
                                                            // only Command, TcOffset and Param are read below.
                                                            if (elemChildNode.Attributes[k] != null && elemChildNode.Attributes[k].Name != "Command" && elemChildNode.Attributes[k].Name != "Command_Str" 
                                                                && elemChildNode.Attributes[k].Name != "TcOffset" && elemChildNode.Attributes[k].Name != "TagTC_Str" && elemChildNode.Attributes[k].Name != "Param") {
                                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", elemChildNode.LineNumber.ToString(), elemChildNode.Attributes[k].Name);
                                                            }
                                                        }
                                                        if (elemChildNode.Attributes["Command"] != null)
                                                            command = elemChildNode.Attributes["Command"].Value.Trim();
                                                        if (elemChildNode.Attributes["TcOffset"] != null)
                                                            tcOffset = elemChildNode.Attributes["TcOffset"].Value.Trim();
                                                        if (elemChildNode.Attributes["Param"] != null)
                                                            param = elemChildNode.Attributes["Param"].Value.Trim();

                                                        // For example, "3" becomes command 3, while an
                                                        // empty, non-numeric or above-255 Command drops the
                                                        // tag. The checks run in the order Command,
                                                        // TcOffset, Param, and the first failure skips the
                                                        // rest, so each dropped tag gets exactly one
                                                        // message.
                                                        if (command.Length > 0) {
                                                            try {
                                                                tag.Value.Command.Value = Convert.ToByte(command);
                                                            }
                                                            catch {
                                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGVALUE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Command", command);
                                                                error = true;
                                                            }
                                                        }
                                                        else {
                                                            // An absent Command is reported as missing, and the
                                                            // TcOffset and Param checks are then skipped for
                                                            // this tag.
                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITTAGVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Command");
                                                            error = true;
                                                        }
                                                        if (!error) {
                                                            if (tcOffset.Length > 0) {
                                                                try {
                                                                    // TcOffset is read as a plain unsigned field count,
                                                                    // not as a timecode string. For example, "250" is
                                                                    // stored as 250, and "00:00:10:00" fails to parse
                                                                    // and drops the tag.
                                                                    tag.Value.TcField.Value = uint.Parse(tcOffset);
                                                                }
                                                                catch {
                                                                    // The message names TagTC_Str as the field, although
                                                                    // the value was read from the TcOffset attribute.
                                                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGTIMECODE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "TagTC_Str", tcOffset);
                                                                    error = true;
                                                                }
                                                            }
                                                            else {
                                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITTAGVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), i.ToString(), "TcOffset");
                                                                error = true;
                                                            }
                                                        }
                                                        if (!error) {
                                                            // Every handled command needs a non-empty Param,
                                                            // including AUDIO_MUTE and AUDIO_SWAP_CHANNELS. An
                                                            // empty Param drops the tag before the command is
                                                            // examined.
                                                            if (param.Length > 0) {
                                                                // The parameter is encoded according to the command.
                                                                // An unknown command is reported and the tag is
                                                                // dropped.
                                                                byte paramByte = tag.Value.Command;
                                                                switch (paramByte) {
                                                                    case (byte)PlaylistTagCommand.VIDEO_DVE:
                                                                        // The DVE parameter is a 19-char buffer filled with
                                                                        // zero chars. Only char 0 carries the effect code,
                                                                        // from 1 to 8, in the order of the switch below.
                                                                        char[] video_DVE = new char[19];
                                                                        byte tmp = 0;
                                                                        try {
                                                                            // Only the first character of Param is read. For
                                                                            // example, "3" and "37" both select effect 3.
                                                                            tmp = Convert.ToByte(new string(param[0], 1));
                                                                        }
                                                                        catch {
                                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGVALUE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Param", param);
                                                                            error = true;
                                                                        }
                                                                        // This break leaves the outer switch with error set,
                                                                        // so the tag is dropped at the check further down.
                                                                        if (error) {
                                                                            break;
                                                                        }
                                                                        for (int j = 0; j < video_DVE.Length; j++) {
                                                                            video_DVE[j] = Convert.ToChar((byte)0x00);
                                                                        }
                                                                        // The inner switch compares the digit with the
                                                                        // PlaylistTagEffectType values, so only a digit
                                                                        // equal to one of the eight listed effects is
                                                                        // accepted.
                                                                        paramByte = tmp;
                                                                        switch (paramByte) {
                                                                            case (byte)PlaylistTagEffectType.WIPE16x9To4x3:
                                                                                video_DVE[0] = Convert.ToChar((byte)1);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.WIPE4x3To16x9:
                                                                                video_DVE[0] = Convert.ToChar((byte)2);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.WIPETOP16x9ToLOW4x3:
                                                                                video_DVE[0] = Convert.ToChar((byte)3);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.WIPELOW4x3ToTOP16x9:
                                                                                video_DVE[0] = Convert.ToChar((byte)4);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.VIDEO_BORDER:
                                                                                video_DVE[0] = Convert.ToChar((byte)5);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.VIDEO_RANDOM:
                                                                                video_DVE[0] = Convert.ToChar((byte)6);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.VIDEO_CHECKER:
                                                                                video_DVE[0] = Convert.ToChar((byte)7);
                                                                                break;
                                                                            case (byte)PlaylistTagEffectType.VIDEO_CROSSFADE:
                                                                                video_DVE[0] = Convert.ToChar((byte)8);
                                                                                break;
                                                                            // A digit that matches none of the listed effects is
                                                                            // reported against Param and drops the tag.
                                                                            default:
                                                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGVALUE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Param", param);
                                                                                error = true;
                                                                                break;
                                                                        }
                                                                        if (error) {
                                                                            break;
                                                                        }
                                                                        // Param always becomes a 19-character string here,
                                                                        // with the effect code in its first character and
                                                                        // zero characters in the rest.
                                                                        tag.Value.Param.Value = new string(video_DVE);
                                                                        break;
                                                                    case (byte)PlaylistTagCommand.AUDIO_MUTE:
                                                                        // AUDIO_MUTE is stored as AUDIO_SWAP_CHANNELS with a
                                                                        // swap parameter built from Param. The command the
                                                                        // tag finally carries is therefore not the one read
                                                                        // from the file.
                                                                        tag.Value.Command.Value = (byte)PlaylistTagCommand.AUDIO_SWAP_CHANNELS;
                                                                        // getImportSwapAudio builds the channel parameter
                                                                        // from the Param text, and the characters it returns
                                                                        // become the stored string.
                                                                        tag.Value.Param.Value = new string(getImportSwapAudio(param));
                                                                        break;
                                                                    case (byte)PlaylistTagCommand.AUDIO_OFF:
                                                                        // Like the DVE buffer, the AUDIO_OFF parameter is 19
                                                                        // zero characters, and only the first one can
                                                                        // change.
                                                                        char[] audio_OnOff = new char[19];
                                                                        for (int j = 0; j < audio_OnOff.Length; j++) {
                                                                            audio_OnOff[j] = Convert.ToChar((byte)0x00);
                                                                        }
                                                                        audio_OnOff[0] = Convert.ToChar((byte)0x00);
                                                                        try {
                                                                            // Param is not empty here, so param[0] exists. Only
                                                                            // '1' sets the flag, and any other first character
                                                                            // leaves it at 0 without error.
                                                                            if (param[0] == '1') {
                                                                                audio_OnOff[0] = Convert.ToChar((byte)1);
                                                                            }
                                                                        }
                                                                        catch {
                                                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGVALUE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Param", param);
                                                                            error = true;
                                                                        }
                                                                        if (error) {
                                                                            break;
                                                                        }
                                                                        tag.Value.Param.Value = new string(audio_OnOff);   
                                                                        break;
                                                                    case (byte)PlaylistTagCommand.AUDIO_SWAP_CHANNELS:
                                                                        // A tag that is already AUDIO_SWAP_CHANNELS gets its
                                                                        // parameter built in the same way as AUDIO_MUTE and
                                                                        // keeps its own command.
                                                                        tag.Value.Param.Value = new string(getImportSwapAudio(param));
                                                                        break;
                                                                    default:
                                                                        // A command that parsed as a byte but is none of the
                                                                        // four handled ones is reported here against
                                                                        // Command. This happens only when a Param was given,
                                                                        // because an empty Param is reported first.
                                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITTAGVALUE", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Command", command);
                                                                        error = true;
                                                                        break;
                                                                }
                                                            }
                                                            else {
                                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLITTAGVALUEIGNORED", plsCtrlElem.Value.Position.ToString(), i.ToString(), "Param");
                                                                error = true;
                                                            }
                                                        }
                                                        // A tag with any error is dropped on its own. Tag
                                                        // errors never drop the enclosing clip element.
                                                        if (!error) {
                                                            plsCtrlElem.Value.tags.Add(tag);
                                                        }
                                                    }
                                                    else {
                                                        // Any other child of an ElemPls is reported with its
                                                        // line number and skipped. The clip element itself
                                                        // is kept.
                                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLTAG", elemChildNode.LineNumber.ToString(), elemChildNode.Name);
                                                    }
                                                }
                                            }
                                        }
                                        // One failure flagged as ZBerIgnored drops the whole clip
                                        // element. Effect, duration and tag problems only fall
                                        // back to defaults and do not count here.
                                        if (!ZBerIgnored) {
                                            plsImport.PlaylistElems.Add(plsCtrlElem);
                                        }
                                    }
                                }
                                else if (childNode.Name.ToLower() == "ElemPlsComment".ToLower()) {
                                    DataObject<PlaylistCtrlPlaylistElem> plsCtrlElem = new DataObject<PlaylistCtrlPlaylistElem>();
                                    plsCtrlElem.Value.ElemGuid.Value = System.Guid.NewGuid();
                                    string elePosition = "";
                                    string eleComment = "";
                                    string eleCommentBackColor = "";
                                    string eleCommentForeColor = "";
                                    for (int i = 0; i < childNode.Attributes.Count; i++) {
                                        // Comment attribute names are checked case-sensitively,
                                        // like those of the other elements.
                                        if (childNode.Attributes[i] != null && childNode.Attributes[i].Name != "Position" && childNode.Attributes[i].Name != "Comment" && childNode.Attributes[i].Name != "CommentBackColor" && childNode.Attributes[i].Name != "CommentForeColor") {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", childNode.LineNumber.ToString(), childNode.Attributes[i].Name);
                                        }
                                    }
                                    if (childNode.Attributes["Position"] != null)
                                        elePosition = childNode.Attributes["Position"].Value.Trim();
                                    if (childNode.Attributes["Comment"] != null)
                                        eleComment = childNode.Attributes["Comment"].Value.Trim();
                                    if (childNode.Attributes["CommentBackColor"] != null)
                                        eleCommentBackColor = childNode.Attributes["CommentBackColor"].Value.Trim();
                                    if (childNode.Attributes["CommentForeColor"] != null)
                                        eleCommentForeColor = childNode.Attributes["CommentForeColor"].Value.Trim();

                                    // An absent or empty Comment is stored as empty without a
                                    // message.
                                    plsCtrlElem.Value.Comment.Value = eleComment;
                                    // Comments longer than 255 characters are cut without an
                                    // error. Group names follow the same limit.
                                    if (plsCtrlElem.Value.Comment.Value.Length > 255)
                                        plsCtrlElem.Value.Comment.Value = plsCtrlElem.Value.Comment.Value.Substring(0, 255);
                                    // Comments and groups set ElemType explicitly, while ElemPls
                                    // clips do not set it in this method.
                                    plsCtrlElem.Value.ElemType.Value = ElemPlsType.COMMENT;
                                    if (elePosition.Length > 0) {
                                        try {
                                            // This is the same Int16 range as for clip positions.
                                            // A bad Position is reported with the raw text as both
                                            // the first and last arguments.
                                            plsCtrlElem.Value.Position.Value = Convert.ToInt16(elePosition);
                                        }
                                        catch {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLITVALUE", elePosition, "Position", elePosition);
                                            ZBerIgnored = true;
                                        }
                                        // A comment inside the current group range gets
                                        // IsInGroupID set to 1.
                                        if (plsCtrlElem.Value.Position != (short)ElemPlsPosition.NOT_CURRENTLY_USED && (short)plsCtrlElem.Value.Position >= firstGroupItemIndex && (short)plsCtrlElem.Value.Position <= lastGroupItemIndex) {
                                            // A clip in range copies its own ID, while a comment
                                            // in range gets the fixed value 1. For example, after
                                            // a group with ElementIN 2 and ElementOUT 5, a comment
                                            // at Position 4 gets 1 unless 4 is the
                                            // NOT_CURRENTLY_USED value, and a comment at Position
                                            // 6 keeps its default.
                                            plsCtrlElem.Value.IsInGroupID.Value = 1;
                                        }
                                    }
                                    else {
                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_NOPLITPOSITION", childNode.LineNumber.ToString(), "Position", elePosition);
                                        ZBerIgnored = true;
                                    }
                                    // A comment with a negative Position is never added, even when
                                    // its Position parsed without error.
                                    if ((short)plsCtrlElem.Value.Position >= 0) {
                                        // Colours are optional. An absent or empty attribute
                                        // leaves the channels at the data object's values and does
                                        // not apply the user-setting default.
                                        if (eleCommentBackColor.Length > 0) {
                                            colorError = false;
                                            try {
                                                listColor = eleCommentBackColor.Split(',');
                                                // A colour is written as "R,G,B", with each part
                                                // from 0 to 255. For example, "255,128,0" gives R =
                                                // 255, G = 128, B = 0. A count other than 3 switches
                                                // silently to the default colour, while a part that
                                                // does not parse is reported first.
                                                if (listColor == null || listColor.Length != 3)
                                                    colorError = true;
                                                else {
                                                    // Convert.ToByte allows spaces around each part, so
                                                    // "255, 128, 0" also parses. "255,300,0" is reported
                                                    // because 300 overflows a byte, and all three
                                                    // channels then take the default.
                                                    plsCtrlElem.Value.BackColor_R.Value = Convert.ToByte(listColor[0]);
                                                    plsCtrlElem.Value.BackColor_G.Value = Convert.ToByte(listColor[1]);
                                                    plsCtrlElem.Value.BackColor_B.Value = Convert.ToByte(listColor[2]);
                                                }

                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLCOMMENTVALUE", plsCtrlElem.Value.Position.ToString(), "CommentBackColor", eleCommentBackColor);
                                                colorError = true;
                                            }
                                            // On error all three channels are replaced together,
                                            // so a partly parsed colour never mixes file values
                                            // with defaults.
                                            if (colorError) {
                                                plsCtrlElem.Value.BackColor_R.Value = defaultPLSCmtBackcolor.R;
                                                plsCtrlElem.Value.BackColor_G.Value = defaultPLSCmtBackcolor.G;
                                                plsCtrlElem.Value.BackColor_B.Value = defaultPLSCmtBackcolor.B;
                                            }
                                        }
                                        // The fore colour is handled exactly like the back colour,
                                        // with its own default from the comment fore colour
                                        // setting.
                                        if (eleCommentForeColor.Length > 0) {
                                            colorError = false;
                                            try {
                                                listColor = eleCommentForeColor.Split(',');
                                                if (listColor == null || listColor.Length != 3)
                                                    colorError = true;
                                                else {
                                                    plsCtrlElem.Value.ForeColor_R.Value = Convert.ToByte(listColor[0]);
                                                    plsCtrlElem.Value.ForeColor_G.Value = Convert.ToByte(listColor[1]);
                                                    plsCtrlElem.Value.ForeColor_B.Value = Convert.ToByte(listColor[2]);
                                                }

                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLCOMMENTVALUE", plsCtrlElem.Value.Position.ToString(), "CommentForeColor", eleCommentForeColor);
                                                colorError = true;
                                            }
                                            if (colorError) {
                                                plsCtrlElem.Value.ForeColor_R.Value = defaultPLSCmtForecolor.R;
                                                plsCtrlElem.Value.ForeColor_G.Value = defaultPLSCmtForecolor.G;
                                                plsCtrlElem.Value.ForeColor_B.Value = defaultPLSCmtForecolor.B;
                                            }
                                        }
                                        // In this branch ZBerIgnored is set only by a Position
                                        // problem. A comment with a parsed, non-negative Position
                                        // is therefore added whatever happened to its colours.
                                        if (!ZBerIgnored) {
                                            plsImport.PlaylistElems.Add(plsCtrlElem);
                                        }
                                    }
                                }
                                else if (childNode.Name.ToLower() == "PlaylistGroup".ToLower()) {
                                    DataObject<PlaylistCtrlPlaylistElem> plsCtrlElem = new DataObject<PlaylistCtrlPlaylistElem>();
                                    plsCtrlElem.Value.ElemGuid.Value = System.Guid.NewGuid();
                                    plsCtrlElem.Value.ElemType.Value = ElemPlsType.GROUP;
                                    string grpName = "";
                                    string grpDuration = "";
                                    string grpBackColor = "";
                                    string grpForeColor = "";
                                    string grpItemStart = "";
                                    string grpItemEnd = "";
                                    for (int i = 0; i < childNode.Attributes.Count; i++) {
                                        if (childNode.Attributes[i] != null && childNode.Attributes[i].Name != "GroupName" && childNode.Attributes[i].Name != "GroupDuration" 
                                            && childNode.Attributes[i].Name != "GroupBackColor" && childNode.Attributes[i].Name != "GroupForeColor" 
                                            && childNode.Attributes[i].Name != "ElementIN" && childNode.Attributes[i].Name != "ElementOUT")  {
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_UNKNOWNATTRIBUTE", childNode.LineNumber.ToString(), childNode.Attributes[i].Name);
                                        }
                                    }
                                    if (childNode.Attributes["GroupName"] != null)
                                        grpName = childNode.Attributes["GroupName"].Value.Trim();
                                    if (childNode.Attributes["GroupDuration"] != null)
                                        grpDuration = childNode.Attributes["GroupDuration"].Value.Trim();
                                    if (childNode.Attributes["GroupBackColor"] != null)
                                        grpBackColor = childNode.Attributes["GroupBackColor"].Value.Trim();
                                    if (childNode.Attributes["GroupForeColor"] != null)
                                        grpForeColor = childNode.Attributes["GroupForeColor"].Value.Trim();
                                    if (childNode.Attributes["ElementIN"] != null)
                                        grpItemStart = childNode.Attributes["ElementIN"].Value.Trim();
                                    if (childNode.Attributes["ElementOUT"] != null)
                                        grpItemEnd = childNode.Attributes["ElementOUT"].Value.Trim();
                                    // A group without a name is only reported. Its bounds are not
                                    // read, so the previous group range keeps applying to the
                                    // elements that follow.
                                    if (grpName.Length == 0) {
                                        // The group's own element is not added in this case,
                                        // because the add happens only in the else branch.
                                        CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_NOPLGROUPVALUE", childNode.LineNumber.ToString(), "GroupName");
                                    }
                                    else {
                                        // The group name is stored in the Comment field, the same
                                        // field a comment element uses for its text, and it is cut
                                        // at 255 characters in the same way.
                                        plsCtrlElem.Value.Comment.Value = grpName;
                                        if (plsCtrlElem.Value.Comment.Value.Length > 255)
                                            plsCtrlElem.Value.Comment.Value = plsCtrlElem.Value.Comment.Value.Substring(0, 255);
                                        // Both bounds are reset before parsing, so a group with a
                                        // missing or bad ElementIN or ElementOUT does not leave
                                        // the previous group's range in force.
                                        firstGroupItemIndex = -1;
                                        lastGroupItemIndex = -1;
                                        try {
                                            if (grpItemStart.Length > 0) {
                                                // Convert.ToInt32 accepts values beyond the Int16
                                                // range of positions. The comparisons promote each
                                                // position to int, so for example ElementOUT 100000
                                                // covers every position from ElementIN upwards.
                                                firstGroupItemIndex = Convert.ToInt32(grpItemStart);
                                                // ExportGroupIN and ExportGroupOUT are set only from
                                                // parsed values. The boundary check below compares
                                                // these stored values, not the locals.
                                                plsCtrlElem.Value.ExportGroupIN.Value = firstGroupItemIndex;
                                            }

                                            else {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLGROUPVALUEIGNORED", plsCtrlElem.Value.Comment.Value, "ElementIN");
                                                ZBerIgnored = true;
                                            }
                                        }
                                        catch {
                                            // A bad ElementIN leaves firstGroupItemIndex at -1, so
                                            // the range then covers positions 0 up to ElementOUT
                                            // for the elements that follow.
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLGROUPVALUEIGNORED", plsCtrlElem.Value.Comment.Value, "ElementIN", grpItemStart);
                                            ZBerIgnored = true;
                                        }
                                        try {
                                            if (grpItemEnd.Length > 0) {
                                                lastGroupItemIndex = Convert.ToInt32(grpItemEnd);
                                                plsCtrlElem.Value.ExportGroupOUT.Value = lastGroupItemIndex;
                                            }

                                            else {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_MISSINGPLGROUPVALUEIGNORED", plsCtrlElem.Value.Comment.Value, "ElementOUT");
                                                ZBerIgnored = true;
                                            }
                                        }
                                        catch {
                                            // A failed ElementOUT leaves lastGroupItemIndex at -1,
                                            // so no later element with a non-negative Position
                                            // falls inside the range.
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLGROUPVALUEIGNORED", plsCtrlElem.Value.Comment.Value, "ElementOUT", grpItemEnd);
                                            ZBerIgnored = true;
                                        }
                                        // A group whose OUT is below its IN is dropped.
                                        // firstGroupItemIndex and lastGroupItemIndex were already
                                        // set above, so later elements are still tested against
                                        // that range. The same happens when only one bound fails:
                                        // the other bound keeps its parsed value and the failed
                                        // one stays at -1.
                                        if (!ZBerIgnored && plsCtrlElem.Value.ExportGroupOUT.Value < plsCtrlElem.Value.ExportGroupIN.Value) {
                                            // For example, ElementIN 8 and ElementOUT 3 drop the
                                            // group while 8 and 3 stay in force. No position can
                                            // be at least 8 and at most 3, so nothing after it is
                                            // marked as grouped. Equal bounds pass this check and
                                            // give a one-position group.
                                            CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_PLGROUPBOUNDARIESERROR", plsCtrlElem.Value.Comment.Value, plsCtrlElem.Value.ExportGroupIN.ToString(), plsCtrlElem.Value.ExportGroupOUT.ToString());
                                            ZBerIgnored = true;
                                        }
                                        // Group colours follow the comment colour rules but fall
                                        // back to the group default settings, and their messages
                                        // name the group by its name rather than by a position.
                                        if (grpBackColor.Length > 0) {
                                            colorError = false;
                                            try {
                                                listColor = grpBackColor.Split(',');
                                                if (listColor == null || listColor.Length != 3)
                                                    colorError = true;
                                                else {
                                                    // A group without colour attributes keeps the data
                                                    // object's channel values, and the group default
                                                    // settings are not applied to it.
                                                    plsCtrlElem.Value.BackColor_R.Value = Convert.ToByte(listColor[0]);
                                                    plsCtrlElem.Value.BackColor_G.Value = Convert.ToByte(listColor[1]);
                                                    plsCtrlElem.Value.BackColor_B.Value = Convert.ToByte(listColor[2]);

                                                }

                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLGROUPVALUE", grpName, "GroupBackColor", grpBackColor);
                                                colorError = true;
                                            }
                                            if (colorError) {
                                                plsCtrlElem.Value.BackColor_R.Value = defaultGrpBackcolor.R;
                                                plsCtrlElem.Value.BackColor_G.Value = defaultGrpBackcolor.G;
                                                plsCtrlElem.Value.BackColor_B.Value = defaultGrpBackcolor.B;
                                            }
                                        }
                                        if (grpForeColor.Length > 0) {
                                            colorError = false;
                                            try {
                                                listColor = grpForeColor.Split(',');
                                                if (listColor == null || listColor.Length != 3)
                                                    colorError = true;
                                                else {
                                                    plsCtrlElem.Value.ForeColor_R.Value = Convert.ToByte(listColor[0]);
                                                    plsCtrlElem.Value.ForeColor_G.Value = Convert.ToByte(listColor[1]);
                                                    plsCtrlElem.Value.ForeColor_B.Value = Convert.ToByte(listColor[2]);
                                                }

                                            }
                                            catch {
                                                CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADPLGROUPVALUE", grpName, "GroupForeColor", grpForeColor);
                                                colorError = true;
                                            }
                                            if (colorError) {
                                                plsCtrlElem.Value.ForeColor_R.Value = defaultGrpForecolor.R;
                                                plsCtrlElem.Value.ForeColor_G.Value = defaultGrpForecolor.G;
                                                plsCtrlElem.Value.ForeColor_B.Value = defaultGrpForecolor.B;
                                            }
                                        }
                                        // A group is dropped for a missing, bad or reversed bound.
                                        // Colour problems never drop it.
                                        if (!ZBerIgnored) {
                                            plsImport.PlaylistElems.Add(plsCtrlElem);
                                        }
                                    }
                                }
                                else {
                                    // Child nodes with any other name are reported with their line
                                    // number and skipped.
                                    CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLTAG", childNode.LineNumber.ToString(), childNode.Name);
                                }
                            }
                        }
                    }
                    // Walks the list backwards by one after each RemoveAt, so the element that
                    // shifts into the freed slot is still checked. For example, with [3, 7, 9]
                    // where 7 is not managed: 7 is removed at i = 1, i drops to 0, and the loop
                    // goes on at i = 1, which now holds 9.
                    for (int i = 0; i < XtList.Count; i++) {
                        // The managed check runs only after every element has been read. If none
                        // of the listed servers is managed, XtList ends up empty and the empty
                        // list is still passed on.
                        if (!CPlaylistControler.IsXtManaged(XtList[i])) {
                            // Only servers reported as managed stay in XtList. Both the VarID
                            // lookup and every CreatePlaylistImported call below receive this
                            // filtered list.
                            XtList.RemoveAt(i);
                            i--;
                        }
                    }

                    if (returnValue)
                    {
                        // plsImport.VarID is non-empty only when plsVarID was 1 to 32 characters
                        // long, so the raw plsVarID used in the lookup below then holds the same
                        // value.
                        if (plsImport.VarID.Value != "")
                        {
                            // Every existing playlist that already carries this VarID on the
                            // listed servers gets its own CreatePlaylistImported call with its own
                            // id. The same plsImport is written once per match.
                            List<int> PlaylistList = CPlaylistControler.GetPlaylistWithThisVarID(plsVarID, XtList);
                            if (PlaylistList.Count > 0)
                            {
                                // For example, if two existing playlists carry this VarID,
                                // CreatePlaylistImported runs twice with their two ids, and
                                // newplaylistId ends with the value from the second call.
                                foreach (int id in PlaylistList)
                                {
                                    //if a plsvarID is duplicated in the system, the plsImport is duplicated as many time as 
                                    // the number of plsID correponding to plsVarId
                                    CreatePlaylistImported(plsImport, _importCtxt, XtList, id, _lsmSerialNum, false, false, out newplaylistId, _playListControler);
                                }
                                // Returns true whatever the individual CreatePlaylistImported
                                // calls returned. newplaylistId holds the value from the last call
                                // in the loop.
                                return true;
                            }
                            else
                            { 
                                // An id of -1 is passed when no playlist with this VarID exists,
                                // and the result of this single call becomes the return value.
                                returnValue= CreatePlaylistImported(plsImport, _importCtxt, XtList, -1, _lsmSerialNum, false, false, out newplaylistId, _playListControler);
                            }
                        }
                        else
                        { 
                            // A playlist without a usable VarID is always created with id -1, and
                            // no duplicate lookup is made.
                            returnValue = CreatePlaylistImported(plsImport, _importCtxt, XtList, -1, _lsmSerialNum, false, false, out newplaylistId, _playListControler);
                        }
                        return returnValue;
                    }
                }
                // A null node is accepted as success with newplaylistId left at 0.
                return true;
            }
            catch (Exception e) {
                // The exception is logged here and is not passed to CErrorManager. The user's
                // error list holds only the messages added before the failure.
                CLog.Log.AddException(m_LogType,e);
                return false;
            }
        }
    }
}
