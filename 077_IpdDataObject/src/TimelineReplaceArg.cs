/*
 * Extends the base timeline argument with the settings of a replace edit and serialises them after
 * the base bytes: roll and guard-band lengths, in and out points, per-track timecode offsets, mute
 * and overwrite options, a growing-clip description and a variable number of tag records. ToByte
 * and FromByte walk the same field order, and FromByte lets the base class consume its part first.
 * The clip name's width depends on the coding style and on bit 0 of the Unicode flag, which ToByte
 * raises and FromByte consults. Tags are nested TimelineReplaceTagArg records counted by NbrTag.
 */
using System;
using System.Collections.Generic;

using CConvert = RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CUtilities;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineReplaceArg : TimelineArgBase
    {
        #region fields
        /// <summary>
        /// Number of timecode offsets that FromByte always reads, and the number of zero offsets
        /// that ToByte writes when OffsetTC is null.
        /// </summary>
        public static readonly byte NOMBRE_TRACK = 5;

        protected DataPrimitif<byte> m_replaceMode = new DataPrimitif<byte>();

        protected DataPrimitif<UInt16> m_preRoll = new DataPrimitif<UInt16>();

        protected DataPrimitif<UInt16> m_postRoll = new DataPrimitif<UInt16>();

        protected DataPrimitif<UInt16> m_editGuardBand = new DataPrimitif<ushort>();

        protected DataPrimitif<UInt32> m_inPointIrq = new DataPrimitif<UInt32>();

        protected DataPrimitif<UInt32> m_outPointIrq = new DataPrimitif<UInt32>();

        /// <summary>
        /// This is a plain list, not a wrapper, so it has no changed state, and ToByte writes every
        /// entry it holds.
        /// </summary>
        private List<UInt16>   m_offsetTC = new List<UInt16>();


        protected DataPrimitif<byte>    m_MuteOnSelectedTrack = new DataPrimitif<byte>();

        protected DataPrimitif<UInt16> m_MuteTracks = new DataPrimitif<ushort>();

        protected DataPrimitif<byte> m_UseOverwrite = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_UseGrowingClip = new DataPrimitif<byte>();

        protected DataPrimitif<string> m_GrowingClipName = new DataPrimitif<string>();

        protected DataPrimitif<UInt16> m_GrowingNumClipLsm = new DataPrimitif<ushort>();

        protected DataPrimitif<byte> m_GrowingClipCam = new DataPrimitif<byte>();

        /// <summary>
        /// The count written to and read from the stream. It sets how many tag records FromByte
        /// reads, whatever number of entries Tags holds.
        /// </summary>
        protected DataPrimitif<byte> m_nbrTag = new DataPrimitif<byte>();

        /// <summary>
        /// Replaced by a fresh list on each FromByte call.
        /// </summary>
        private List<TimelineReplaceTagArg> m_Tags = new List<TimelineReplaceTagArg>();

        #endregion

        #region publicProperties



        [FieldDBName(false, "replaceMode", false, false, false, true, true)]
        public DataPrimitif<byte> ReplaceMode
        {
            get { return m_replaceMode; }

        }

        [FieldDBName(false, "preRoll", false, false, false, true, true)]
        public DataPrimitif<UInt16> PreRoll
        {
            get { return m_preRoll; }

        }

        [FieldDBName(false, "postRoll", false, false, false, true, true)]
        public DataPrimitif<UInt16> PostRoll
        {
            get { return m_postRoll; }

        }

        [FieldDBName(false, "EditGuardBand", false, false, false, true, true)]
        public DataPrimitif<UInt16> EditGuardBand
        {
            get { return m_editGuardBand; }

        }

        [FieldDBName(false, "InPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> InPointIrq
        {
            get { return m_inPointIrq; }

        }

        [FieldDBName(false, "OutPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> OutPointIrq
        {
            get { return m_outPointIrq; }

        }

        /// <summary>
        /// The setter may store null, in which case ToByte writes NOMBRE_TRACK zero offsets. The
        /// reader takes exactly NOMBRE_TRACK values, so a list of any other length will not
        /// round-trip.
        /// </summary>
        public List<UInt16> OffsetTC
        {
            get { return m_offsetTC; }
            set { m_offsetTC = value; }
        }

        [FieldDBName(false, "MuteOnSelectedTrack", false, false, false, true, true)]
        public DataPrimitif<byte> MuteOnSelectedTrack
        {
            get { return m_MuteOnSelectedTrack; }

        }

        [FieldDBName(false, "MuteTracks", false, false, false, true, true)]
        public DataPrimitif<UInt16> MuteTracks
        {
            get { return m_MuteTracks; }

        }

        [FieldDBName(false, "UseOverwrite", false, false, false, true, true)]
        public DataPrimitif<byte> UseOverwrite
        {
            get { return m_UseOverwrite; }

        }

        [FieldDBName(false, "UseGrowingClip", false, false, false, true, true)]
        public DataPrimitif<byte> UseGrowingClip
        {
            get { return m_UseGrowingClip; }

        }

        [FieldDBName(false, "GrowingClipName", false, false, false, true, true)]
        public DataPrimitif<string> GrowingClipName
        {
            get { return m_GrowingClipName; }

        }

        [FieldDBName(false, "GrowingNumClipLsm", false, false, false, true, true)]
        public DataPrimitif<UInt16> GrowingNumClipLsm
        {
            get { return m_GrowingNumClipLsm; }

        }

        [FieldDBName(false, "GrowingClipCam", false, false, false, true, true)]
        public DataPrimitif<byte> GrowingClipCam
        {
            get { return m_GrowingClipCam; }

        }

        [FieldDBName(false, "NbrTag", false, false, false, true, true)]
        public DataPrimitif<Byte> NbrTag
        {
            get { return m_nbrTag; }

        }

        /// <summary>
        /// Keep NbrTag equal to the number of entries here. ToByte writes NbrTag as the count and
        /// then every tag in the list, and FromByte reads back exactly NbrTag records.
        /// </summary>
        public List<TimelineReplaceTagArg> Tags
        {
            get { return m_Tags; }
            set { m_Tags = value; }
        }

        #endregion



        #region constructors
        public TimelineReplaceArg()
        {
            
        }
        #endregion

        /// <summary>
        /// Appends the replace fields to the base bytes. With five offsets, the fixed part before
        /// the clip name is 30 bytes (1+2+2+2+4+4+10+1+2+1+1). The name follows, then 4 more bytes
        /// (2+1+1), then the tag records.
        /// </summary>
        public override byte[] ToByte()
        {
            Boolean lbStringIsUnicode = false;
            UInt16 lusValue = 0;
            UInt32 luiValue = 0;
            String lsValue = "";


            // The base part is built before the try, so an exception thrown by base.ToByte is not
            // handled by the catch below.
            List<byte> lResult = new List<byte>(base.ToByte());

            try
            {

                lResult.Add((Byte)m_replaceMode);

                // Integer fields that were never set go out as 0. Single-byte fields such as the
                // replace mode are written through their byte conversion without that check.
                if (m_preRoll.WasChanged)
                {
                    lusValue = m_preRoll.Value;
                }
                else
                {
                    lusValue = 0;
                }
                
              
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));


                if (m_postRoll.WasChanged)
                {
                    lusValue = m_postRoll.Value;
                }
                else
                {
                    lusValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));
                

                if (m_editGuardBand.WasChanged)
                {
                    lusValue = m_editGuardBand.Value;
                }
                else
                {
                    lusValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));
                

                if (m_inPointIrq.WasChanged)
                {
                    luiValue = m_inPointIrq.Value;
                }
                else
                {
                    luiValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt32ToByteArray(luiValue));
                

                if (m_outPointIrq.WasChanged)
                {
                    luiValue = m_outPointIrq.Value;
                }
                else
                {
                    luiValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt32ToByteArray(luiValue));


                // Writes two bytes per entry, in list order.
                if (m_offsetTC != null)
                {
                    foreach (UInt16 lusOffset in m_offsetTC)
                    {
                        lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusOffset));
                    }
                }
                else
                {
                    for (int i = 0; i < NOMBRE_TRACK; i++)
                    {
                        lResult.AddRange(CConvert.Converter.UInt16ToByteArray((UInt16)0));
                    }
                }

                lResult.Add((Byte)m_MuteOnSelectedTrack);

                if (m_MuteTracks.WasChanged)
                {
                    lusValue = m_MuteTracks.Value;
                }
                else
                {
                    lusValue = 0;
                }
                
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));

                lResult.Add((Byte)m_UseOverwrite);

                lResult.Add((Byte)m_UseGrowingClip);



                // Default width, used for non-IPCLIENT coding, where the width does not depend on
                // the name's content.
                int liSize = CIPRemoteConstants.ClipNameSize;


                // Under IPCLIENT coding, a set name gets the long width, doubled when it contains
                // any Unicode character. An unset name is written as an empty string padded to the
                // long width. For example, a plain ASCII name gets exactly ClipNameLongSize bytes.
                if (m_GrowingClipName.WasChanged)
                {
                    if (m_CodageStyle == CodageStyle.IPCLIENT)
                    {
                        if (CUtil.StringContainsUnicodeChar(m_GrowingClipName.Value))
                        {
                            liSize = CIPRemoteConstants.ClipNameLongSize * 2;
                        }
                        else
                        {
                            liSize = CIPRemoteConstants.ClipNameLongSize;
                        }
                    }
                    lsValue = m_GrowingClipName.Value;
                }
                else
                {
                    lsValue = "";
                    if (m_CodageStyle == CodageStyle.IPCLIENT)
                    {
                        liSize = CIPRemoteConstants.ClipNameLongSize;
                    }
                }


                // The converter fits the string into liSize bytes and reports whether it encoded
                // the string as Unicode.
                lResult.AddRange(CConvert.Converter.StringToByteArray(lsValue, liSize, out lbStringIsUnicode));
                // Bit 0 tells the reader to decode the name as Unicode and, under IPCLIENT coding,
                // to read twice the long width. This method only raises the bit and never clears
                // it.
                if (lbStringIsUnicode)
                {
                    ManageBitmap.riseBit(0, m_UnicodeFlag);
                }


                if (m_GrowingNumClipLsm.WasChanged)
                {
                    lusValue = m_GrowingNumClipLsm.Value;
                }
                else
                {
                    lusValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));



                lResult.Add((Byte)m_GrowingClipCam);
                lResult.Add((Byte)m_nbrTag);

                // With NbrTag at 0, or with a null or empty list, no tag bytes follow. Each tag
                // writes 11 bytes plus TimelineTag.TAG_MAX_PARAM_SIZE.
                if ((Byte)m_nbrTag > 0 && m_Tags != null && m_Tags.Count > 0)
                {
                    foreach (TimelineReplaceTagArg ltagArg in m_Tags)
                    {
                        lResult.AddRange(ltagArg.ToByte());
                    }
                }

            }



            catch (System.Exception e)
            {
                // Any failure drops everything built so far, base bytes included, and returns an
                // empty array.
                global::Log.CLog.Log.AddException(m_LogType, e);
                lResult.Clear();
            }

            return lResult.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the absolute index past the last tag record, advancing through each field in the
        /// order ToByte writes them.
        /// </summary>
        public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            // The base class reads its part first and returns the index where the replace fields
            // begin.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);

            Int32 liCounterRead = _StartCounterSource;

            try
            {

                m_replaceMode.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                m_preRoll.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;

                m_postRoll.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;

                m_editGuardBand.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;

                m_inPointIrq.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                        _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                m_outPointIrq.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                        _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                // Rebuilt on each call, so after a successful read the list holds exactly
                // NOMBRE_TRACK values.
                m_offsetTC = new List<UInt16>();
                UInt16 lusValue = 0;
                for (int i = 0; i < NOMBRE_TRACK; i++)
                {
                    lusValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                    liCounterRead += 2;
                    m_offsetTC.Add(lusValue);
                }

                m_MuteOnSelectedTrack.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                m_MuteTracks.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;

                m_UseOverwrite.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                m_UseGrowingClip.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                // The name width is ClipNameSize, or for IPCLIENT coding ClipNameLongSize, doubled when bit 0 of m_UnicodeFlag is
                // raised. The flag must already hold the sender's value before this read.
                Int32 liSize = (m_CodageStyle == CodageStyle.IPCLIENT) ? CIPRemoteConstants.ClipNameLongSize : CIPRemoteConstants.ClipNameSize;
                if (m_CodageStyle == CodageStyle.IPCLIENT && ManageBitmap.isBitRised(0, m_UnicodeFlag))
                {
                    liSize *= 2;
                }
                // The name is decoded as Unicode whenever bit 0 is raised, whatever the coding
                // style. The position then advances by the full width, not by the length of the
                // decoded text.
                m_GrowingClipName.ForceValue = CConvert.Converter.ByteArrayToString(_ByteData, liCounterRead,
                                            liSize, ManageBitmap.isBitRised(0, m_UnicodeFlag));
                liCounterRead += liSize;


                m_GrowingNumClipLsm.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;


                m_GrowingClipCam.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                m_nbrTag.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                
                m_Tags = new List<TimelineReplaceTagArg>();

                // Reads exactly NbrTag records. For example, NbrTag 2 advances the position by
                // twice (11 + TAG_MAX_PARAM_SIZE).
                for (int i = 0; i < (Byte)m_nbrTag; i++)
                {
                    TimelineReplaceTagArg ltag = new TimelineReplaceTagArg();
                    // TimelineReplaceTagArg.FromByte returns the number of bytes it consumed, not
                    // an end index, which is why the result is added to the position here.
                    Int32 liRead = ltag.FromByte(liCounterRead, _ByteData);
                    liCounterRead += liRead;

                    m_Tags.Add(ltag);
                }

            }
            catch (System.Exception e)
            {
                // On a short or malformed buffer this returns the array length so a caller stops
                // reading. Fields already read keep their new values.
                global::Log.CLog.Log.AddException(m_LogType, e);
                liCounterRead = _ByteData.Length;
            }

            return liCounterRead;
        }
    }
}
