/*
 * Builds an XML edit-decision-list node for one playlist: a root element that holds a Playlist
 * header, whose children describe the playlist rows in order. CreateEdlNode first picks a video
 * format from the first usable clip. It then walks the PlaylistItem's elements once, writing
 * comment entries, group entries with a precomputed member range and duration, and clip entries
 * with timecodes, audio data, storage connection details, tags and keywords. A running track
 * timecode, seeded from _relativeTC, moves forward by each clip's duration. The clips collected on
 * the way give the total duration and element count set on the header at the end.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using RenlaNix;
using static RenlaNix.CConvert;
using System.Xml;
using System.Windows.Forms;
using KeywordOperations;
using TORVOLINMessageBox;

using System.Data.SqlClient;
using System.Timers;

using static UndoManager.CUndoManager;
using PlaylistCtrlPlaylistElem = IpdDataObject.PlaylistCtrlPlaylistElem;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using PlaylistItem = IpdDataObject.PlaylistItem;
using PlaylistElem = IpdDataObject.PlaylistElem;
using Storage = IpdDataObject.Storage;
using PlaylistTag = IpdDataObject.PlaylistTag;
using Keyword = IpdDataObject.Keyword;

namespace PlaylistControler
{
  #region class CPlaylistElemManager
  public partial class PlaylistElemManager
  {
    #region Methods
    #region EDL

    #region CreateEdlNode

    /// <summary>
    /// Crée un objet de type Noeud représentant une playlist 
    /// </summary>
    /// <param name="_playlistPK">PlaylistPK de la playlist</param>
    /// <param name="_relativeTC">TC du début du sujet</param>
    /// <returns>Un objet de type Noeud représentant une playlist</returns>
    public XmlElement CreateEdlNode(int _playlistPK, TimeCode _relativeTC, XmlDocument xmlEdlFile, PlaylistItem paylistItem)
    {
      // Stays null if an exception is thrown before the root element is created; the caller then
      // gets null back instead of a partial node.
      XmlElement xmlPlaylist = null;
      TimeCode tmpTC;
      // Counts only clip rows, the ones that become ElemPls entries. Comments, groups and train
      // rows are not counted, and the value is written as NbrOfElements at the end.
      int iCountTorbetorElem = 0;
      // Running track position. It is written as TCTrack on each clip before that clip's own
      // duration is added, so it gives the clip's start time, not its end.
      TimeCode tmpRelativeTC = _relativeTC;

      try
      { 
        
        // Collects every clip that was written, so calculDuration can work out the header's total
        // duration after the loop.
        List<PlaylistCtrlPlaylistElem> playlistDur = new List<PlaylistCtrlPlaylistElem>();

        xmlPlaylist = xmlEdlFile.CreateElement("EVSEDL");
        xmlPlaylist.SetAttribute("Version", "1.1");
        xmlPlaylist.SetAttribute("Provider", "ipdirector");

        XmlElement xmlPlaylistHeader = xmlEdlFile.CreateElement("Playlist");

        int iNbTorbetorElem = 0;

        // Default format taken from the relative timecode. The scan below replaces it with the
        // format of the first suitable element, if one exists.
        byte bVideoFormat = (byte)_relativeTC.VideoFormat;
      

        if (paylistItem.PlaylistElems != null && paylistItem.PlaylistElems.Count > 0)
        {
          for (int i = 0; i < paylistItem.PlaylistElems.Count; i++)
          {
            // Skips comment rows and rows whose format is not above VF_INVALID. The loop stops at
            // the first match, so the first real clip decides the format for every timecode built
            // later.
            if (((PlaylistElem)paylistItem.PlaylistElems[i].Value).ElemType.Value != CIPRemoteConstants.ElemPlsType.COMMENT &&
              paylistItem.PlaylistElems[i].Value.VideoFormat.Value > (int)CIPRemoteConstants.ClipVideoFormat.VF_INVALID)
            {
              bVideoFormat = paylistItem.PlaylistElems[i].Value.VideoFormat.Value;
              break;
            }
          }
        }


        // attributs de playlist
        bool bValidString;

        // The trimmed name is converted to a byte array bounded by PlaylistNameSize and then back
        // to a string. The bValidString result from the first call guides the second, so the
        // written name is limited to the size of the playlist name field.
        byte[] byteName = RenlaNix.CConvert.Converter.StringToByteArray(
          paylistItem.Name.Value.Trim(),
          CIPRemoteConstants.PlaylistNameSize,
          out bValidString);

        string strName = RenlaNix.CConvert.Converter.ByteArrayToString(bValidString, byteName);

        xmlPlaylistHeader.SetAttribute("Name", strName);
        
        // A null UmID or VarID is written as an empty attribute, so the header always has both
        // attributes.
        if (paylistItem.UmID.IsNull)
          xmlPlaylistHeader.SetAttribute("UmID", "");
        else
          xmlPlaylistHeader.SetAttribute("UmID", paylistItem.UmID.Value);
        
        if (paylistItem.VarID.IsNull)
          xmlPlaylistHeader.SetAttribute("VarID", "");
        else
          xmlPlaylistHeader.SetAttribute("VarID", paylistItem.VarID.Value.Trim());

        // Only the three SD video formats have a mapping here. Any other format leaves the header
        // VideoFormat at 0.
        byte bytePlsFormat = 0;
        switch (bVideoFormat)
        {
          case (byte)CIPRemoteConstants.ClipVideoFormat.VF_SD_25:
            bytePlsFormat = (byte)CIPRemoteConstants.TCPFormat.TCP_25_I;
            break;
          case (byte)CIPRemoteConstants.ClipVideoFormat.VF_SD_30_DF:
            bytePlsFormat = (byte)CIPRemoteConstants.TCPFormat.TCP_30_DF;
            break;
          case (byte)CIPRemoteConstants.ClipVideoFormat.VF_SD_30:
            bytePlsFormat = (byte)CIPRemoteConstants.TCPFormat.TCP_30_I;
            break;
          default:
            break;
        }

        xmlPlaylistHeader.SetAttribute("VideoFormat", bytePlsFormat.ToString());
        // Replacing CRLF pairs with spaces keeps a multi-line description on a single attribute
        // line.
        xmlPlaylistHeader.SetAttribute("Description", paylistItem.Description.Value.Replace("\r\n", " "));
        xmlPlaylistHeader.SetAttribute("CreationDate", RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(paylistItem.creationDate.Value));
        xmlPlaylistHeader.SetAttribute("AuxTrackUmID", paylistItem.AuxTrackID.Value.Trim());

        xmlPlaylist.AppendChild(xmlPlaylistHeader);


        if (paylistItem != null )
        {
          // State shared across iterations of the row loop: the current group element, the last
          // group ID, the next Position value and the width/height that GetDuration updates by
          // reference.
          XmlElement xmlPlaylistGroup = null;
          byte byteDurationFlag = 0;
          int iParentId = -1;
          // Position numbers start at 1 and go up only for comment and clip rows. Group rows take
          // no position; instead they refer to the positions of their members.
          int iGroupPosition = 1;
          bool isInGroup = false;
          short width = 300;
          short height = 300;

          List<PlaylistCtrlPlaylistElem> subGroupDur = new List<PlaylistCtrlPlaylistElem>();
          PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();

          for (int i = 0; i < paylistItem.PlaylistElems.Count; i++)
          {
            elem = paylistItem.PlaylistElems[i].Value;
            // Train rows are skipped completely: no XML is written, no position is used, and they
            // add nothing to any duration.
            if (!elem.isTrain)
            {
              if (((PlaylistElem)elem).ElemType.Value == CIPRemoteConstants.ElemPlsType.COMMENT)
              {
                // A comment outside any group ends the group context that earlier rows opened.
                if (isInGroup && ((PlaylistElem)elem).IsInGroupID.Value <= 0)
                  isInGroup = false;
                XmlElement xmlPlaylistComment = xmlEdlFile.CreateElement("ElemPlsComment");
                xmlPlaylistComment.SetAttribute("Position", iGroupPosition.ToString());
                iGroupPosition++;
                xmlPlaylistHeader.AppendChild(xmlPlaylistComment);

                xmlPlaylistComment.SetAttribute("Comment", ((PlaylistElem)elem).Comment.Value.Trim());
                // Each colour channel is padded to three digits. For example, R=255, G=0, B=7
                // gives "255,000,007".
                xmlPlaylistComment.SetAttribute("CommentBackColor",
                  elem.BackColor_R.Value.ToString("000")
                  + "," +
                  elem.BackColor_G.Value.ToString("000")
                  + "," +
                  elem.BackColor_B.Value.ToString("000"));
                xmlPlaylistComment.SetAttribute("CommentForeColor",
                  elem.ForeColor_R.Value.ToString("000")
                  + "," +
                  elem.ForeColor_G.Value.ToString("000")
                  + "," +
                  elem.ForeColor_B.Value.ToString("000"));
              }
              else if (((PlaylistElem)elem).ElemType.Value == CIPRemoteConstants.ElemPlsType.PLAYLIST_GROUP)
              {

                // Records this group's ID. Later clip rows check it against -1 to tell whether any
                // group has been seen yet.
                iParentId = ((PlaylistElem)elem).ID.Value;

                xmlPlaylistGroup = xmlEdlFile.CreateElement("PlaylistGroup");
                xmlPlaylistHeader.AppendChild(xmlPlaylistGroup);
               
                xmlPlaylistGroup.SetAttribute("GroupName", ((PlaylistElem)elem).Comment.Value.Trim());

                // A forward scan works out which positions the group will cover before its members
                // are written. For example, if iGroupPosition is 4 and the next three rows are
                // grouped non-group rows, iNum goes from 3 to 6, so ElementIN is 4 and ElementOUT
                // is 6. A group with no members gets an ElementOUT one below its ElementIN.
                int iStartingPos = iGroupPosition;
                int iEndingPos = 0;
                subGroupDur.Clear();

                int iNum = iGroupPosition - 1;
                int j;
                for (j = i + 1; j < paylistItem.PlaylistElems.Count; j++)
                {
                  // The first row with IsInGroupID <= 0 ends the group. Nested group rows are
                  // passed over without taking a position. Grouped comment rows are counted,
                  // because the main loop gives them positions too.
                  if (((PlaylistElem)paylistItem.PlaylistElems[j].Value).IsInGroupID.Value <= 0)
                  {
                    iEndingPos = iNum;
                    break;
                  }
                  else if (((PlaylistElem)paylistItem.PlaylistElems[j].Value).ElemType.Value
                    != CIPRemoteConstants.ElemPlsType.PLAYLIST_GROUP)
                  {
                    iNum++;
                    subGroupDur.Add(paylistItem.PlaylistElems[j].Value);
                  }                 
                }
                // If the scan reaches the end of the list without a breaking row, the group runs
                // to the last row, so the final count is used as the end position.
                if (j == paylistItem.PlaylistElems.Count)
                {
                  iEndingPos = iNum;
                }

                // A return value of -1 from calculDuration marks the member duration as unknown.
                // Any other value is turned into a timecode in the playlist's video format.
                int iGroupDur = CPlaylistControler.calculDuration(subGroupDur);

                if (iGroupDur == -1)
                  xmlPlaylistGroup.SetAttribute("GroupDuration", "Unknown");
                else {
                  tmpTC = new TimeCode(bVideoFormat);
                  tmpTC.SetIRQ((uint)iGroupDur);
                  xmlPlaylistGroup.SetAttribute("GroupDuration", tmpTC.ToString());
                }

                xmlPlaylistGroup.SetAttribute("GroupBackColor",
                  elem.BackColor_R.Value.ToString("000")
                  + "," +
                  elem.BackColor_G.Value.ToString("000")
                  + "," +
                  elem.BackColor_B.Value.ToString("000"));
                xmlPlaylistGroup.SetAttribute("GroupForeColor",
                  elem.ForeColor_R.Value.ToString("000")
                  + "," +
                  elem.ForeColor_G.Value.ToString("000")
                  + "," +
                  elem.ForeColor_B.Value.ToString("000"));
                xmlPlaylistGroup.SetAttribute("ElementIN", iStartingPos.ToString());
                xmlPlaylistGroup.SetAttribute("ElementOUT", iEndingPos.ToString());
                isInGroup = true;
                // Because the outer loop only moves on by one row, the group's members are still
                // handled one by one in the iterations that follow.
                iNbTorbetorElem++;
              }
              else
              {
                iCountTorbetorElem++;
                XmlElement xmlElem = xmlEdlFile.CreateElement("ElemPls");
                xmlElem.SetAttribute("Position", iGroupPosition.ToString());
                iGroupPosition++;
                xmlPlaylistHeader.AppendChild(xmlElem);

                // Group membership is flagged only once a group row has set iParentId. A grouped
                // clip that appears before any group row leaves the flag unchanged.
                if (((PlaylistElem)elem).IsInGroupID.Value > 0 && iParentId > -1)
                  isInGroup = true;

                ///// les attributs d'un élément
                xmlElem.SetAttribute("UmID", ((PlaylistElem)elem).ClipLouthID.Value);
                // For a black clip, the clip identifier is used as the VarID. For other clips, a
                // null VarID is written as an empty string.
                if (elem.IsBlackClip.Value)
                  xmlElem.SetAttribute("VarID", ((PlaylistElem)elem).ClipLouthID.Value.Trim());
                else
                  if (((PlaylistElem)elem).VarID.Value != null)
                    xmlElem.SetAttribute("VarID", ((PlaylistElem)elem).VarID.Value.Trim());
                  else
                    xmlElem.SetAttribute("VarID", "");

                string sName = "";
                string strBlackClipName = string.Empty;
                // Name priority: the black-clip name dictionary first, then the virtual clip name,
                // then the clip name. If none applies, the name stays empty. It is then bounded to
                // ClipNameSize in the same way as the playlist name.
                if (CUtilities.s_BlackClipNameDico.TryGetValue(((PlaylistElem)elem).ClipLouthID.Value, out sName))
                {
                  strBlackClipName = sName.Trim();
                }
                else if (elem.IsVirtualClip.Value)
                {
                  strBlackClipName = ((PlaylistElem)elem).NameVirtual.Value.Trim();
                }
                else if (elem.ClipName.Value != null)
                {
                  strBlackClipName = elem.ClipName.Value.Trim();
                }
                byte[] byteData = RenlaNix.CConvert.Converter.StringToByteArray(
                  strBlackClipName,
                  CIPRemoteConstants.ClipNameSize,
                  out bValidString);

                strBlackClipName = RenlaNix.CConvert.Converter.ByteArrayToString(
                  bValidString,
                  byteData);

                xmlElem.SetAttribute("Name", strBlackClipName);
                
                // This is written before tmpRelativeTC is advanced, so it holds the clip's start
                // on the track.
                xmlElem.SetAttribute("TCTrack", tmpRelativeTC.ToString(true));
                
                // Virtual clips take their IN point and duration from the virtual IN/OUT pair.
                // Other clips use their LTC timecode and GetVideoDuration. Each value is written
                // both as an IRQ number and as a timecode string.
                if (elem.IsVirtualClip.Value)
                {
                  xmlElem.SetAttribute("VideoTcIn", ((PlaylistElem)elem).INVirtual.Value.ToIRQ().ToString());
                  xmlElem.SetAttribute("VideoTcIn_Str", ((PlaylistElem)elem).INVirtual.Value.ToString()); 
                }
                else
                {
                  xmlElem.SetAttribute("VideoTcIn", elem.VideoTCInLTC.Value.ToIRQ().ToString());
                  xmlElem.SetAttribute("VideoTcIn_Str", elem.VideoTCInLTC.Value.ToString());
                }

                if (elem.IsVirtualClip.Value)
                {
                  tmpTC = TimeCode.GetDuration( ((PlaylistElem)elem).OUTVirtual.Value, ((PlaylistElem)elem).INVirtual.Value);
                  xmlElem.SetAttribute("VideoTcDuration", tmpTC.ToIRQ().ToString());
                  xmlElem.SetAttribute("VideoTcDuration_Str", tmpTC.ToString());
                }
                else
                {
                  xmlElem.SetAttribute("VideoTcDuration", elem.GetVideoDuration().ToIRQ().ToString());
                  tmpTC = elem.GetVideoDuration();
                  xmlElem.SetAttribute("VideoTcDuration_Str", tmpTC.ToString());
                }

                xmlElem.SetAttribute("VideoEffectType", ((PlaylistElem)elem).VideoEffectType.ToString());
                xmlElem.SetAttribute("VideoEffectType_Str", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_VIDEO_TRANSITION));
                xmlElem.SetAttribute("VideoEffectDuration", ((PlaylistElem)elem).VideoEffectDuration.ToString());
                xmlElem.SetAttribute("VideoEffectDuration_Str", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_VIDEO_TRANSITION_DURATION));

                // The flag is reset for each clip. A virtual clip without an asset item
                // (AssetItemID <= 0) keeps audio type 0, which matches no label below.
                byteDurationFlag = 0;
                if (((PlaylistElem)elem).ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                {
                  if (((PlaylistElem)elem).AssetItemID.Value > 0)
                    byteDurationFlag = CPlaylistControler.GetAudioType(((PlaylistElem)elem).AssetItemID.Value);
                }
                else
                {
                  byteDurationFlag = CPlaylistControler.GetAudioType(((PlaylistElem)elem).ClipLouthID.Value);
                }
                xmlElem.SetAttribute("AudioType", byteDurationFlag.ToString());
                string sAudioType = "";
                // Any value not listed here leaves AudioType_Str empty, although the numeric
                // AudioType is still written.
                switch (byteDurationFlag)
                {
                  case 4:
                    sAudioType = "8 monos";
                    break;
                  case (byte)CIPRemoteConstants.EDLAudioType.ATAG_MONO:
                    sAudioType = "1 mono";
                    break;
                  case (byte)CIPRemoteConstants.EDLAudioType.ATAG_STEREO:
                    sAudioType = "1 stereo";
                    break;
                  case (byte)CIPRemoteConstants.EDLAudioType.ATAG_2STEREO:
                    sAudioType = "2 stereos";
                    break;
                }
                xmlElem.SetAttribute("AudioType_Str", sAudioType);

                // Audio IN and duration follow the same virtual/LTC split as the video values
                // above.
                if (elem.IsVirtualClip.Value)
                {
                  xmlElem.SetAttribute("AudioTcIn", ((PlaylistElem)elem).INVirtual.Value.ToIRQ().ToString());
                  xmlElem.SetAttribute("AudioTcIn_Str", ((PlaylistElem)elem).INVirtual.Value.ToString());
                }
                else
                {
                  xmlElem.SetAttribute("AudioTcIn", elem.AudioTCInLTC.Value.ToIRQ().ToString());
                  xmlElem.SetAttribute("AudioTcIn_Str", elem.AudioTCInLTC.ToString());
                }

                if (elem.IsVirtualClip.Value) {
                  tmpTC = TimeCode.GetDuration(((PlaylistElem)elem).OUTVirtual.Value, ((PlaylistElem)elem).INVirtual.Value);
                  xmlElem.SetAttribute("AudioTcDuration", tmpTC.ToIRQ().ToString());
                  xmlElem.SetAttribute("AudioTcDuration_Str", tmpTC.ToString());
                }
                else
                {
                  xmlElem.SetAttribute("AudioTcDuration", elem.GetAudioDuration().ToIRQ().ToString());
                  tmpTC = new TimeCode(elem.GetAudioDuration());
                  xmlElem.SetAttribute("AudioTcDuration_Str", tmpTC.ToString());
                }

                xmlElem.SetAttribute("AudioEffectType", ((PlaylistElem)elem).AudioEffectType.ToString());
                xmlElem.SetAttribute("AudioEffectType_Str", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_AUDIO_TRANSITION));
                xmlElem.SetAttribute("AudioEffectDuration", ((PlaylistElem)elem).AudioEffectDuration.ToString());
                xmlElem.SetAttribute("AudioEffectDuration_Str", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_AUDIO_TRANSITION_DURATION));

                xmlElem.SetAttribute("StillMode", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_STILL));
                xmlElem.SetAttribute("StillModeDuration", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_STILL_DURATION));

                xmlElem.SetAttribute("StartMode", elem.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.LIST_COLUMNS_STARTMODE));
                
                // StartModeParam holds the GPI number for GPI starts, or a date followed by a time
                // for timecode and parked starts. Other start modes get no StartModeParam
                // attribute.
                if (((PlaylistElem)elem).StartMode == CIPRemoteConstants.ElemPlsStartMode.PLS_START_GPI)
                {
                  if (!((PlaylistElem)elem).StartModeGPI.IsNull)
                    xmlElem.SetAttribute("StartModeParam", ((PlaylistElem)elem).StartModeGPI.Value.ToString());
                  else
                    xmlElem.SetAttribute("StartModeParam", "");
                }
                else if (((PlaylistElem)elem).StartMode == CIPRemoteConstants.ElemPlsStartMode.PLS_START_TIMECODE
                  || ((PlaylistElem)elem).StartMode == CIPRemoteConstants.ElemPlsStartMode.PLS_START_PARKED)
                {
                  string time =
                    RenlaNix.CUtilities.CUtil.DateTimeToDateString(((PlaylistElem)elem).StartModeTime.Value.ToDateTime());
                  time += " " + ((PlaylistElem)elem).StartModeTime.Value.ToString();
                  xmlElem.SetAttribute("StartModeParam", time);
                }

                xmlElem.SetAttribute("SpeedN", ((PlaylistElem)elem).SpeedN.ToString());
                xmlElem.SetAttribute("SpeedD", ((PlaylistElem)elem).SpeedD.ToString());

                // The clip's storage is looked up by serial number and a fixed storage type. If
                // LoadFromDB returns false, the clip gets no connection children.
                Storage storage = new Storage();
                storage.SerialNumber.Value = elem.LsmSerialNum.Value;
                storage.Type.Value = CIPRemoteConstants.StorageType.ST_XT;

                if (storage.LoadFromDB(false))
                {
                  XmlElement xmlStorage = null;
                  if (!storage.NumUser.IsNull)
                  {
                    xmlStorage = xmlEdlFile.CreateElement("XT_UserNb");
                    xmlStorage.InnerText = storage.NumUser.Value.ToString();
                    xmlElem.AppendChild(xmlStorage);
                  }

                  // If only the second address is set, it is written under the first-address
                  // element names. A consumer that reads only slot 1 then still gets an address.
                  if (storage.IpAddress.Value != string.Empty)
                  {
                    xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_IP_Address1");
                    xmlStorage.InnerText = storage.IpAddress.Value;
                    xmlElem.AppendChild(xmlStorage);

                    xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_Port1");
                    xmlStorage.InnerText = storage.Port.Value.ToString();
                    xmlElem.AppendChild(xmlStorage);

                    if (storage.IpAddress2.Value != string.Empty)
                    {
                      xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_IP_Address2");
                      xmlStorage.InnerText = storage.IpAddress2.Value;
                      xmlElem.AppendChild(xmlStorage);

                      xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_Port2");
                      xmlStorage.InnerText = storage.Port2.Value.ToString();
                      xmlElem.AppendChild(xmlStorage);
                    }
                  }
                  else if (storage.IpAddress2.Value != string.Empty)
                  {
                    xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_IP_Address1");
                    xmlStorage.InnerText = storage.IpAddress2.Value;
                    xmlElem.AppendChild(xmlStorage);

                    xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_Port1");
                    xmlStorage.InnerText = storage.Port2.Value.ToString();
                    xmlElem.AppendChild(xmlStorage);
                  }

                  xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_FTP_Login");
                  xmlStorage.InnerText = storage.User.Value;
                  xmlElem.AppendChild(xmlStorage);

                  xmlStorage = xmlEdlFile.CreateElement("Job_Src_XT_FTP_Password");
                  xmlStorage.InnerText = storage.Pass.Value;
                  xmlElem.AppendChild(xmlStorage);
                }


                // Only GPO, mute, hide and volume tags are exported. Tags with any other command
                // are left out.
                foreach (PlaylistTag tag in elem.tags)
                {
                  if (tag.Command.Value == (int)CIPRemoteConstants.ClipTagType.PLAYLIST_GPO
                    || tag.Command.Value == (int)CIPRemoteConstants.ClipTagType.PLAYLIST_MUTE
                    || tag.Command.Value == (int)CIPRemoteConstants.ClipTagType.PLAYLIST_HIDE)
                  {
                    // The first character of the tag parameter becomes the byte parameter, and a
                    // value of 0 means OFF. An empty parameter string would throw here; the
                    // method-wide catch then logs it and returns the partially built node.
                    char[] arrayParam = tag.Param.Value.ToCharArray();
                    byte bParam = (byte)arrayParam[0];
                    XmlElement xmlTag = xmlEdlFile.CreateElement("Tag");
                    xmlElem.AppendChild(xmlTag);
                    xmlTag.SetAttribute("Command", tag.Command.Value.ToString());
                    switch (tag.Command.Value)
                    {
                      case (int)CIPRemoteConstants.ClipTagType.PLAYLIST_GPO:
                        xmlTag.SetAttribute("Command_Str", "GPI OUT");
                        break;
                      case (int)CIPRemoteConstants.ClipTagType.PLAYLIST_MUTE:
                        if (bParam == (byte)0)
                          xmlTag.SetAttribute("Command_Str", "Mute OFF");
                        else
                          xmlTag.SetAttribute("Command_Str", "Mute ON");
                        break;
                      case (int)CIPRemoteConstants.ClipTagType.PLAYLIST_HIDE:
                        if (bParam == (byte)0)
                          xmlTag.SetAttribute("Command_Str", "Hide OFF");
                        else
                          xmlTag.SetAttribute("Command_Str", "Hide ON");
                        break;
                    }
                    xmlTag.SetAttribute("TcOffset", ((int)tag.TcField.Value).ToString());
                    // The tag's timecode is the clip's LTC IN plus the tag's offset from the
                    // clip's IN bound. For example, with an IN of 1000 IRQ, a TcField of 1250 and
                    // a VideoBorneIn of 1200, the result is 1050.
                    uint _iTcIn = (uint)((elem.VideoTCInLTC.Value.ToIRQ() + (((ulong)tag.TcField.Value) - ((PlaylistElem)elem).VideoBorneIn.Value)));
                    tmpTC = new TimeCode(bVideoFormat);
                    tmpTC.SetIRQ(_iTcIn);

                    xmlTag.SetAttribute("TagTC_Str", tmpTC.ToString());
                    xmlTag.SetAttribute("Param", bParam.ToString());
                  }

                  if (tag.Command.Value == (int)CIPRemoteConstants.ClipTagType.PLAYLIST_VOLUME)
                  {
                      char[] arrayParam = tag.Param.Value.ToCharArray();
                      // The first eight characters of the configuration string are checked. All
                      // zeros is exported as a mute-on command. The exact sequence 1 to 8 is
                      // exported as mute-off. Anything else keeps the volume command and is
                      // labelled as an audio swap.
                      string strConfig = CPlaylistControler.GetConfig(arrayParam);
                      XmlElement xmlTag = xmlEdlFile.CreateElement("Tag");
                      xmlElem.AppendChild(xmlTag);
                      
                      if(strConfig[0] == '0'
                        && strConfig[1] == '0'
                        && strConfig[2] == '0'
                        && strConfig[3] == '0'
                        && strConfig[4] == '0'
                        && strConfig[5] == '0'
                        && strConfig[6] == '0'
                        && strConfig[7] == '0') 
                      {
                        xmlTag.SetAttribute("Command", ((int)CIPRemoteConstants.ClipTagType.PLAYLIST_MUTE).ToString());
                        xmlTag.SetAttribute("Command_Str", "Mute ON");
                      }
                      else if (strConfig[0] == '1'
                        && strConfig[1] == '2'
                        && strConfig[2] == '3'
                        && strConfig[3] == '4'
                        && strConfig[4] == '5'
                        && strConfig[5] == '6'
                        && strConfig[6] == '7'
                        && strConfig[7] == '8')          
                      {
                        xmlTag.SetAttribute("Command", ((int)CIPRemoteConstants.ClipTagType.PLAYLIST_MUTE).ToString());
                        xmlTag.SetAttribute("Command_Str", "Mute OFF");
                      }
                      else
                      {
                        xmlTag.SetAttribute("Command", tag.Command.Value.ToString());
                        xmlTag.SetAttribute("Command_Str", "AUDIO SWAP");
                      }
                      
                      xmlTag.SetAttribute("TcOffset", ((int)tag.TcField.Value).ToString());
                      uint _iTcIn = (uint)((elem.VideoTCInLTC.Value.ToIRQ() + (((ulong)tag.TcField.Value) - ((PlaylistElem)elem).VideoBorneIn.Value)));
                      tmpTC = new TimeCode(bVideoFormat);
                      tmpTC.SetIRQ(_iTcIn);

                      xmlTag.SetAttribute("TagTC_Str", tmpTC.ToString());
                      xmlTag.SetAttribute("Param", strConfig);
                  }
                }

                //insertion keywords
                List<Keyword> lKeyword = CPlaylistControler.GetKeywordsOfAClip(((PlaylistElem)elem).AssetItemID.Value);

                // The Keywords wrapper is added only when the clip's asset item has at least one
                // keyword, so clips with none get no empty element.
                if (lKeyword.Count > 0)
                {
                  XmlElement xmlKeywords = xmlEdlFile.CreateElement("Keywords");

                  for (int k = 0; k < lKeyword.Count; k++)
                  {
                    XmlElement xmlKeyword = xmlEdlFile.CreateElement("Keyword");
                    xmlKeyword.SetAttribute("Type", lKeyword[k].Type.Value.ToString());
                    xmlKeyword.InnerText = lKeyword[k].Value.Value;

                    xmlKeywords.AppendChild(xmlKeyword);
                  }
                  xmlElem.AppendChild(xmlKeywords);
                }

                int iDur = 0;
                bool bDestinationsDefined = false;
                // GetDuration returns this clip's duration in iDur and updates width and height by
                // reference. The duration then moves the track timecode forward for the next clip.
                GetDuration(elem,
                  null,
                  false,
                  ref width,
                  ref height,
                  ref iDur, 
                  ref bDestinationsDefined);

                tmpTC = new TimeCode(bVideoFormat);
                tmpTC.SetIRQ((uint)iDur);
                // An empty running timecode is replaced rather than added to, so a playlist that
                // starts at TimeCode.Empty begins its track from the first clip's duration.
                if (tmpRelativeTC == TimeCode.Empty)
                  tmpRelativeTC = tmpTC;
                else
                  tmpRelativeTC += tmpTC;

                playlistDur.Add(elem);
              }
            }
          }
          
        }
        else
          Log.CLog.Log.AddError(m_LogType, "ClipListRecords for Playlist " + _playlistPK + " not found");

        // Update duration + element count in xml template files

        TimeCode plDur = new TimeCode(bVideoFormat);
        // The total is calculated from the collected clips, not from the running track timecode. A
        // result of -1 leaves plDur as it was constructed.
        int iPlDur = CPlaylistControler.calculDuration(playlistDur);
        if (iPlDur != -1)
          plDur.SetIRQ((uint)iPlDur);
        xmlPlaylistHeader.SetAttribute("Duration", plDur.ToIRQ().ToString());
        // If the duration is unknown or empty, a placeholder string is written instead. Drop-frame
        // 30 uses ';' before the frame field, following the usual drop-frame timecode notation.
        if (iPlDur != -1 && plDur != TimeCode.Empty)
          xmlPlaylistHeader.SetAttribute("Duration_Str", plDur.ToString());
        else
          if (bVideoFormat == (byte)CIPRemoteConstants.ClipVideoFormat.VF_SD_30_DF)
            xmlPlaylistHeader.SetAttribute("Duration_Str", "--:--:--;--");
          else
            xmlPlaylistHeader.SetAttribute("Duration_Str", "--:--:--:--");

        xmlPlaylistHeader.SetAttribute("NbrOfElements", iCountTorbetorElem.ToString().ToString());
      }
      catch (Exception e)
      {
        // Any exception stops the building of the node. It is logged, and the node built so far is
        // still returned.
        Log.CLog.Log.AddException(m_LogType, e);
      }

      return xmlPlaylist;
    }
    #endregion CreateEdlNode

    #endregion EDL
    #endregion Methods
  }
  #endregion class CPlaylistElemManager
}
