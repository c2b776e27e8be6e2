/*
 * Represents one tag attached to a playlist element, with database column mappings and a byte
 * encoding. ToByte and FromByte share one layout: tag number, command, timecode field and a fixed
 * 32-byte Param. Only when CodageStyle is IPCLIENT does it go on with the two IDs, the link and
 * delay settings, a comment and the tag GUID. Writer and reader must use the same CodageStyle, or
 * one side stops after 41 bytes while the other keeps going. The enums name values of the Command,
 * LinkTo and AdvanceDelay bytes, and Clone copies values into a fresh tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("PlaylistTag")]
    public class PlaylistTag : DataObjectBase, IEquatable<PlaylistTag>
    {
        // the values of Command, LinkTo and AdvanceDelay that the playlist editor names
        public enum eCommandType : byte { ADD = 0, VOLUME = RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_IN_SET, MUTE = RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_MUTE, GPIOUT = RenlaNix.CIPRemoteConstants.PlaylistTagCommand.CMD_GPI, HIDE = RenlaNix.CIPRemoteConstants.PlaylistTagCommand.CMD_HIDE, }
        /// <summary>
        /// fromIn and fromOut share their values with StartOfClip and EndOfClip, so a switch cannot
        /// tell them apart and ToString may return either name.
        /// </summary>
        public enum eLinkTo : byte { StartOfClip = RenlaNix.CIPRemoteConstants.CTagLinkTypes.VIDEO_IN, EndOfClip = RenlaNix.CIPRemoteConstants.CTagLinkTypes.VIDEO_OUT, fromIn = StartOfClip, fromOut = EndOfClip, fromStart = 3, }
        public enum eAdvanceDelay : byte { NoDelay = 0, AddDelay = RenlaNix.CIPRemoteConstants.CTagPrerollModes.DELAY_TIMECODE, SubDelay = RenlaNix.CIPRemoteConstants.CTagPrerollModes.ADVANCE_TIMECODE, }
        public enum eTag : byte { TAG_VAR_ID = RenlaNix.CIPRemoteConstants.CCommandTag.CtrlPlaylistTagID, TAG_VIRTUAL_NAME = RenlaNix.CIPRemoteConstants.CCommandTag.CtrlPlaylistTagName, }
        public enum TypeTag : byte { PrerollBegin = 30, CollectSegPref = 31, CollectionSegment = 32, }
        #region Attributs

        /// <summary>
        /// Static backing fields mean every PlaylistTag instance shares these binding tables, and
        /// the TableName value too.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return PlaylistTag.s_PropertiesBinding;
            }
            set
            {
                PlaylistTag.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return PlaylistTag.s_DBPropertiesBinding;
            }
            set
            {
                PlaylistTag.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
            // The cast is a user-defined conversion, so the setter copies the value out of the
            // given wrapper into the existing m_ID instead of replacing the field object; the
            // setters below work the same way.
            set { m_ID.Value = (int)value; }
        }

        [FieldDBName(true, "PlaylistElemID", false, false, false, false, true)]
        public DataPrimitif<int> PlaylistElemID
        {
            get { return m_PlaylistElemID; }
            set { m_PlaylistElemID.Value = (int)value; }
        }

        [FieldDBName(true, "LsmTagNum", false, true, false, false, true)]
        public DataPrimitif<int> LsmTagNum
        {
            get { return m_LsmTagNum; }
            set { m_LsmTagNum.Value = (int)value; }
        }

        [FieldDBName(true, "Command", false, false, false, false, false)]
        public DataPrimitif<byte> Command
        {
            get { return m_Command; }
            set { m_Command.Value = (byte)value; }
        }

        [FieldDBName(true, "TcField", false, false, false, false, false)]
        public DataPrimitif<uint> TcField
        {
            get { return m_TcField; }
            set { m_TcField.Value = (uint)value; }
        }

        [FieldDBName(true, "Param", false, false, false, false, false)]
        public DataPrimitif<string> Param
        {
            get { return m_Param; }
            set { m_Param.Value = (string)value; }
        }

        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataPrimitif<byte> SQLStatus
        {
            get { return m_SQLStatus; }
            set { m_SQLStatus.Value = (byte)value; }
        }

        [FieldDBName(true, "LinkTo", false, true, false, false, false)]
        public DataPrimitif<byte> LinkTo
        {
            get { return m_LinkTo; }
            set { m_LinkTo.Value = (byte)value; }
        }

        [FieldDBName(true, "AdvanceDelay", false, true, false, false, false)]
        public DataPrimitif<byte> AdvanceDelay
        {
            get { return m_AdvanceDelay; }
            set { m_AdvanceDelay.Value = (byte)value; }
        }

        [FieldDBName(true, "AdvanceDelayDuration", false, true, false, false, false)]
        public DataPrimitif<uint> AdvanceDelayDuration
        {
            get { return m_AdvanceDelayDuration; }
            set { m_AdvanceDelayDuration.Value = (uint)value; }
        }

        [FieldDBName(true, "Comment", false, true, false, false, false)]
        public DataPrimitif<string> Comment
        {
            get { return m_Comment; }
            set { m_Comment.Value = (string)value; }
        }

        /// <summary>
        /// TagGuid and Guid have getters only, so they are changed through the wrapper they return.
        /// </summary>
        [FieldDBName(true, "TagGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> TagGuid
        {
            get { return m_TagGuid; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_PlaylistElemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LsmTagNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Command = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_TcField = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_Param = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_SQLStatus = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_LinkTo = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AdvanceDelay = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_AdvanceDelayDuration = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_Comment = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_TagGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #endregion

        #region Accesseurs

        public override string TableName
        {
            get
            {
                return PlaylistTag.s_TableName;
            }
            set
            {
                PlaylistTag.s_TableName = value;
            }
        }

        #endregion

        #region Constructeurs

        public PlaylistTag()
            : base("PlaylistTag", 0, 0)
        {

        }

        #endregion
        #region Fonctions

        /// <summary>
        /// A field's value is written only when its WasChanged is true; otherwise zero or an empty
        /// string takes its place, so unchanged fields read back as zero. TagGuid is written from
        /// its current value either way. On an exception the list is cleared and an empty array is
        /// returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> fluxByte = new List<byte>();

            try
            {
                byte tmpByte;
                string tmpString = "";
                byte[] tmpByteTab = null;
                int tmpInt;
                uint tmpUint;

                if (m_LsmTagNum.WasChanged == true)
                {
                    tmpInt = m_LsmTagNum.Value;
                }
                else
                {
                    tmpInt = 0;
                }
                fluxByte.AddRange(Converter.Int32ToByteArray(tmpInt));

                if (m_Command.WasChanged == true)
                {
                    tmpByte = m_Command.Value;
                }
                else
                {
                    tmpByte = 0;
                }
                fluxByte.Add(tmpByte);

                if (m_TcField.WasChanged == true)
                {
                    tmpUint = m_TcField.Value;
                }
                else
                {
                    tmpUint = 0;
                }
                fluxByte.AddRange(Converter.UInt32ToByteArray(tmpUint));

                if (m_Param.WasChanged == true)
                {
                    tmpString = m_Param.Value;
                }
                else
                {
                    tmpString = "";
                }
                // If Param was changed to null, this Length check throws, and the whole output
                // becomes empty.
                if (tmpString.Length > 0)
                {
                    tmpByteTab = new byte[tmpString.Length * 2];
                    Encoding.Unicode.GetBytes(tmpString, 0, tmpString.Length, tmpByteTab, 0);
                }

                // Encoding.Unicode is UTF-16 little-endian, so each char takes two bytes, low byte
                // first. The loop keeps the low byte of each of the first 32 chars and pads with
                // zeros, e.g. "Cam1" gives 43 61 6D 31 and then 28 zero bytes. A char above U+00FF
                // loses its high byte, and chars after the 32nd are dropped.
                for (int cpt = 0; cpt < 32; cpt++)
                {
                    if (tmpByteTab != null && (cpt * 2) < tmpByteTab.Length)
                    {
                        fluxByte.Add(tmpByteTab[cpt * 2]);
                    }
                    else
                    {
                        fluxByte.Add((byte)0);
                    }
                }

                // The first 41 bytes above are the whole output unless CodageStyle is IPCLIENT.
                if (CodageStyle == CodageStyle.IPCLIENT)
                {
                    if (m_ID.WasChanged == true)
                    {
                        tmpInt = m_ID.Value;
                    }
                    else
                    {
                        tmpInt = 0;
                    }
                    fluxByte.AddRange(Converter.Int32ToByteArray(tmpInt));

                    if (m_PlaylistElemID.WasChanged == true)
                    {
                        tmpInt = m_PlaylistElemID.Value;
                    }
                    else
                    {
                        tmpInt = 0;
                    }
                    fluxByte.AddRange(Converter.Int32ToByteArray(tmpInt));

                    if (m_LinkTo.WasChanged == true)
                    {
                        tmpByte = m_LinkTo.Value;
                    }
                    else
                    {
                        tmpByte = 0;
                    }
                    fluxByte.Add(tmpByte);
                    if (m_AdvanceDelay.WasChanged == true)
                    {
                        tmpByte = m_AdvanceDelay.Value;
                    }
                    else
                    {
                        tmpByte = 0;
                    }
                    fluxByte.Add(tmpByte);
                    if (m_AdvanceDelayDuration.WasChanged == true)
                    {
                        tmpUint = m_AdvanceDelayDuration.Value;
                    }
                    else
                    {
                        tmpUint = 0;
                    }
                    fluxByte.AddRange(Converter.UInt32ToByteArray(tmpUint));

                    if (m_Comment.WasChanged == true)
                    {
                        tmpString = m_Comment.Value;
                    }
                    else
                    {
                        tmpString = "";
                    }
                    // Converter.StringToByteArray sets the comment's byte length; FromByte reads
                    // it back with ByteArrayToString.
                    byte[] comment = Converter.StringToByteArray(tmpString);
                    fluxByte.AddRange(comment);

                    // Always 16 bytes from Guid.ToByteArray.
                    fluxByte.AddRange(m_TagGuid.Value.ToByteArray());
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                fluxByte.Clear();
            }

            return fluxByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the layout ToByte writes, starting at _StartCounterSource, and returns the offset
        /// after the last byte read: the start plus 41 without IPCLIENT, or further, past the
        /// comment and GUID, with it. A buffer that is too short throws; fields already read keep
        /// their new values, and the array length is returned so the caller's cursor ends at the
        /// end.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int index = _StartCounterSource;

            try
            {
                m_LsmTagNum.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                index += 4;
                m_Command.ForceValue = _ByteData[index];
                index += 1;
                m_TcField.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                index += 4;
                // Builds Param from all 32 bytes, one char per byte, and drops the trailing zero
                // padding. The index moves by 32 to stay aligned.
                char[] tmpChars = new char[32];
                for (int cpt = 0; cpt < 32; cpt++) tmpChars[cpt] = (char)_ByteData[index + cpt];
                m_Param.ForceValue = new string(tmpChars).TrimEnd('\0');
                index += 32;

                // Must match the CodageStyle the writer used, or the remaining bytes are skipped
                // or misread.
                if (this.CodageStyle == CodageStyle.IPCLIENT)
                {
                    m_ID.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                    index += 4;
                    m_PlaylistElemID.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                    index += 4;
                    m_LinkTo.ForceValue = _ByteData[index];
                    index += 1;
                    m_AdvanceDelay.ForceValue = _ByteData[index];
                    index += 1;
                    m_AdvanceDelayDuration.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                    index += 4;

                    string tmpString;
                    // ByteArrayToString hands back the index just after the comment, which becomes
                    // the start of the GUID.
                    index = Converter.ByteArrayToString(out tmpString, index, _ByteData);
                    m_Comment.ForceValue = tmpString;
                    // C# evaluates array initializers left to right, so the sixteen index++ reads
                    // take consecutive bytes in order and leave index just past the GUID.
                    m_TagGuid.Value = new Guid(new byte[] {
					                                            _ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]
					                                            ,_ByteData[index++]});
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                index = _ByteData.Length;
            }
            return index;
        }

        #region IEquatable<PlaylistTag> Membres

        /// <summary>
        /// Routes through the virtual Equals(object), so typed and untyped comparisons of two tags
        /// give the same answer.
        /// </summary>
        public bool Equals(PlaylistTag other)
        {
            return Equals((object)other);
        }

        #endregion
        #endregion

        /// <summary>
        /// Creates a new tag and copies each listed value into it through ForceValue. If a copy
        /// throws, the exception is logged and the partly filled clone is returned; null comes back
        /// only if the constructor itself throws.
        /// </summary>
        public override object Clone()
        {
            PlaylistTag clone = null;
            try
            {
                clone = new PlaylistTag();
                clone.ID.ForceValue = this.ID.Value;
                clone.PlaylistElemID.ForceValue = this.PlaylistElemID.Value;
                clone.LsmTagNum.ForceValue = this.LsmTagNum.Value;
                clone.Command.ForceValue = this.Command.Value;
                clone.TcField.ForceValue = this.TcField.Value;
                clone.Param.ForceValue = this.Param.Value;
                clone.SQLStatus.ForceValue = this.SQLStatus.Value;
                clone.AdvanceDelay.ForceValue = this.AdvanceDelay.Value;
                clone.AdvanceDelayDuration.ForceValue = this.AdvanceDelayDuration.Value;
                clone.Comment.ForceValue = this.Comment.Value;
                clone.LinkTo.ForceValue = this.LinkTo.Value;
                clone.TagGuid.ForceValue = this.TagGuid.Value;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return clone;
        }
    }
}
