/*
 * Serializes a clip's changed fields into one byte message. Each field whose WasChanged is set is
 * appended to a payload in a fixed order, and its bit is raised in m_FieldSelector so a reader
 * knows which fields follow. String fields that encode as Unicode also raise a bit in
 * m_UnicodeFlag. The coding style sets some field widths and decides which extra fields are
 * written. Once the payload is built, the selector bytes, and the Unicode flag bytes when any flag
 * bit is set, are put in front of it. FromByte with data alone forwards to its two-argument
 * overload with 0 as the first argument.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Linq;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip
    {
        /// <summary>
        /// Builds the payload field by field, then prepends the header. Field order here is the
        /// wire order, so a reader must walk the same sequence under the same coding style. Moving
        /// a block or changing a width shifts every later field. Any exception yields an empty
        /// array, never a partial message.
        /// </summary>
        public override byte[] ToByte()
        {
            // Runs before any bit is raised below, so the selector bits set afterwards describe
            // only the fields this call writes.
            ResetFieldSelector();
            // Holds the payload only until the end, when the header bytes are inserted at its
            // front. Offsets logged by AddLog are therefore payload offsets, not offsets in the
            // final array.
            List<byte> m_LResult = new List<byte>();

            try
            {
                // Shared output of every IPD_ToByteArray string call. Each check reads it right
                // after its own encode, because the next string field overwrites it.
                bool IsUnicode = false;

                uint l_numMulticam = 0;
                UInt16 l_numClipBin = 0;

                // Reused as the index of both keyword loops and of the two header insert loops.
                int iCounter = 0;

                AddLog("Start ToByte");
                if (m_VarID.WasChanged)
                {
                    AddLog(String.Format("Encode:varID pos{0}", m_LResult.Count));
                    // Length byte for VarID: trimmed character count doubled for Unicode, else
                    // halved back to one byte per character. Example: "AB12" gives 8, then 4 if
                    // not Unicode, so byte 4 and the first 4 encoded bytes are written.
                    // Convert.ToByte throws for a count above 255, which lands in the catch and
                    // returns an empty array.
                    int _NbCar = m_VarID.Value.Trim().Length * 2;
                    byte[] _ToAdd = m_VarID.Value.Trim().IPD_ToByteArray(_NbCar, out IsUnicode);
                    if (IsUnicode)
                    {
                        m_LResult.Add(Convert.ToByte(_NbCar));
                        m_LResult.AddRange(_ToAdd);
                    }
                    else
                    {
                        // In the single-byte case only the first _NbCar bytes of the wider encoded
                        // buffer are copied.
                        _NbCar /= 2;
                        m_LResult.Add(Convert.ToByte(_NbCar));
                        for (int j = 0; j < _NbCar; j++)
                        {
                            m_LResult.Add(_ToAdd[j]);
                        }
                    }
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.VarID);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VarID);
                }
                if (LsmSerialNum.WasChanged)
                {
                    AddLog(String.Format("Encode:numMulticam pos{0}", m_LResult.Count));
                    l_numMulticam = LsmSerialNum.Value;
                    // Only the serial number divided by ten is sent, with integer division, as a
                    // 16-bit value. Example: 12345 gives 1234. A value of 655360 or more overflows
                    // Convert.ToUInt16 and ends in the catch.
                    l_numClipBin = Convert.ToUInt16(l_numMulticam / 10u);
                    m_LResult.AddRange(UInt16Extend.IPD_ToByteArray(l_numClipBin));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.LsmSerialNum);
                }
                // A null LsmID is skipped even when changed, so it leaves no bytes and no selector
                // bit. Camera below follows the same rule.
                if (LsmID.WasChanged && !LsmID.IsNull)
                {
                    AddLog(String.Format("Encode:numClipLsm pos{0}", m_LResult.Count));
                    m_LResult.AddRange(Int16Extend.IPD_ToByteArray(LsmID.Value));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.LsmID);
                }
                if (Camera.WasChanged && !Camera.IsNull)
                {
                    AddLog(String.Format("Encode:camera pos{0}", m_LResult.Count));
                    // Camera is written through its string form with a width of 1.
                    m_LResult.AddRange(Camera.Value.ToString().IPD_ToByteArray(1, out IsUnicode));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.Camera);
                }
                if (CameraPref.WasChanged)
                {
                    AddLog(String.Format("Encode:camPref pos{0}", m_LResult.Count));
                    m_LResult.Add(CameraPref.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.CameraPref);
                }
                if (ClipLouthID.WasChanged)
                {
                    AddLog(String.Format("Encode:louthId pos{0}", m_LResult.Count));
                    m_LResult.AddRange(ClipLouthID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out IsUnicode));
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.ClipLouthID);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipLouthID);
                }
                if (ClipMaterialID.WasChanged)
                {
                    AddLog(String.Format("Encode:materialId pos{0}", m_LResult.Count));
                    m_LResult.AddRange(ClipMaterialID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipMaterialIdSize, out IsUnicode));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipMaterialID);
                }
                if (IPClipName.WasChanged)
                {
                    AddLog(String.Format("Encode:name pos{0}", m_LResult.Count));
                    int l_SizeString = CIPRemoteConstants.ClipNameSize;
                    // CCliplId uses the long name width, doubled for two bytes per character when
                    // the name holds a Unicode character. Other styles keep the short
                    // ClipNameSize.
                    if (m_CodageStyle == DACodageStyle.CCliplId)
                    {
                        if (IPClipName.Value.IPD_ContainsUnicodeChar())
                        {
                            l_SizeString = CIPRemoteConstants.ClipNameLongSize * sizeof(UInt16);
                        }
                        else
                        {
                            l_SizeString = CIPRemoteConstants.ClipNameLongSize;
                        }
                    }
                    m_LResult.AddRange(IPClipName.Value.IPD_ToByteArray(l_SizeString, out IsUnicode));
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.ClipName);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipName);
                }
                if (SourceLouthID.WasChanged)
                {
                    AddLog(String.Format("Encode:sourceLouthId pos{0}", m_LResult.Count));
                    m_LResult.AddRange(SourceLouthID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out IsUnicode));
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.SourceLouthID);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.SourceLouthID);
                }
                if (SourceName.WasChanged)
                {
                    AddLog(String.Format("Encode:sourceName pos{0}", m_LResult.Count));
                    m_LResult.AddRange(SourceName.Value.IPD_ToByteArray(CIPRemoteConstants.ClipNameSize, out IsUnicode));
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.SourceName);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.SourceName);
                }
                if (FillAndKeyType.WasChanged)
                {
                    AddLog(String.Format("Encode:fillAndKeyType pos{0}", m_LResult.Count));
                    m_LResult.Add(FillAndKeyType.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.FillAndKeyType);
                }
                if (FillAndKeyLouthID.WasChanged)
                {
                    AddLog(String.Format("Encode:fillAndKeyClip pos{0}", m_LResult.Count));
                    m_LResult.AddRange(FillAndKeyLouthID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out IsUnicode));
                    if (IsUnicode)
                    {
                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.FillAndKeyLouthID);
                    }
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.FillAndKeyLouthID);
                }
                if (m_AudioType.WasChanged)
                {
                    AddLog(String.Format("Encode:audioType pos{0}", m_LResult.Count));
                    m_LResult.Add(m_AudioType.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.AudioType);
                }
                if (m_VBI.WasChanged)
                {
                    AddLog(String.Format("Encode:VBI pos{0}", m_LResult.Count));
                    m_LResult.Add(m_VBI.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VBI);
                }
                if (m_InterestLevel.WasChanged)
                {
                    AddLog(String.Format("Encode:interestLevel pos{0}", m_LResult.Count));
                    m_LResult.Add(m_InterestLevel.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.InterestLevel);
                }
                if (m_ProtectedStatus.WasChanged)
                {
                    AddLog(String.Format("Encode:protectStatus pos{0}", m_LResult.Count));
                    m_LResult.AddRange(Int16Extend.IPD_ToByteArray((Int16)(int)m_ProtectedStatus.Value));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ProtectedStatus);
                }
                // Any TOD change writes all four TOD values, then a 0 flag byte. In the CCliplId
                // style it also writes the source TOD and USR timecodes and a second flag byte.
                // Because of the else-if, USR changes are ignored whenever a TOD field changed.
                if ((m_LimitInTOD.WasChanged)
                    || (m_TCInTOD.WasChanged)
                    || (m_TCOutTOD.WasChanged)
                    || (m_LimitOutTOD.WasChanged))
                {
                    AddLog(String.Format("Encode:valuesTc pos{0}", m_LResult.Count));
                    m_LResult.AddRange(m_LimitInTOD.Value.ToByte());
                    m_LResult.AddRange(m_TCInTOD.Value.ToByte());
                    m_LResult.AddRange(m_TCOutTOD.Value.ToByte());
                    m_LResult.AddRange(m_LimitOutTOD.Value.ToByte());

                    // On anticipe les Byes UserTimeValid, LimitInTOD, TCSOURCE TOD et USR (pas utilisée pour le TOD)
                    m_LResult.Add((byte)0);
                    // The source timecodes and the repeated flag byte belong only to the CCliplId
                    // layout, so the Timecodes block length depends on the style.
                    if (CodageStyle == DACodageStyle.CCliplId)
                    {
                        m_LResult.AddRange(m_TCSourceTOD.Value.ToByte());
                        m_LResult.AddRange(m_TCSourceUSR.Value.ToByte());
                        m_LResult.Add((byte)0);
                    }

                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.Timecodes);
                }
                else if ((m_LimitInUSR.WasChanged)
                    || (m_TCInUSR.WasChanged)
                    || (m_TCOutUSR.WasChanged)
                    || (m_LimitOutUSR.WasChanged))
                {
                    // USR variant of the same layout with flag byte 1. Both branches raise the
                    // same Timecodes bit, so a reader tells them apart only by the flag byte.
                    AddLog(String.Format("Encode:valuesTc pos{0}", m_LResult.Count));
                    m_LResult.AddRange(m_LimitInUSR.Value.ToByte());
                    m_LResult.AddRange(m_TCInUSR.Value.ToByte());
                    m_LResult.AddRange(m_TCOutUSR.Value.ToByte());
                    m_LResult.AddRange(m_LimitOutUSR.Value.ToByte());

                    // On anticipe les Byes UserTimeValid, LimitInTOD, TCSOURCE TOD et USR (pas utilisée pour le TOD)
                    m_LResult.Add((byte)1);
                    if (CodageStyle == DACodageStyle.CCliplId)
                    {
                        m_LResult.AddRange(m_TCSourceTOD.Value.ToByte());
                        m_LResult.AddRange(m_TCSourceUSR.Value.ToByte());
                        m_LResult.Add((byte)1);
                    }

                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.Timecodes);
                }
                // Outside the CCliplId style a change to either primary type field writes nothing
                // and raises no bit.
                if (PrimaryType.WasChanged || PrimaryTypeTCSource.WasChanged)
                {
                    // on ne code le champ que dans le cas de clptyp C_VISION, pas en context TORBETOR
                    if (CodageStyle == DACodageStyle.CCliplId)
                    {
                        AddLog(String.Format("Encode:primaryTc pos{0}", m_LResult.Count));
                        m_LResult.Add((byte)(int)PrimaryType.Value);
                        m_LResult.Add((byte)(int)PrimaryTypeTCSource.Value);
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.PrimaryType);
                    }
                }
                // Short keyword layout: 12 bytes per keyword, placed here before AspectRatio.
                // CCliplId writes keywords later at 64 bytes. The two styles are different values,
                // so at most one keyword loop runs. Both loops read m_Keywords[0] through [4].
                if (CodageStyle == DACodageStyle.CClipType)
                {
                    for (iCounter = 0; iCounter < 5; iCounter++)
                    {
                        if (m_Keywords[iCounter].WasChanged)
                        {
                            AddLog(String.Format("Encode:keyword pos{0}", m_LResult.Count));
                            // Each keyword is sized on its own, so an unchanged slot takes no
                            // bytes and its selector bit stays down.
                            m_LResult.AddRange(m_Keywords[iCounter].Value.IPD_ToByteArray(12, out IsUnicode));
                            if (IsUnicode)
                            {
                                switch (iCounter)
                                {
                                    case 0:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword1);
                                        break;
                                    case 1:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword2);
                                        break;
                                    case 2:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword3);
                                        break;
                                    case 3:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword4);
                                        break;
                                    case 4:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword5);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Maps slot index 0 to 4 onto ClipKeywords1 to 5. An index outside 0
                            // to 4 would raise no bit.
                            switch (iCounter)
                            {
                                case 0:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords1);
                                    break;
                                case 1:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords2);
                                    break;
                                case 2:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords3);
                                    break;
                                case 3:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords4);
                                    break;
                                case 4:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords5);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                if (m_AspectRatio.WasChanged)
                {
                    AddLog(String.Format("Encode:aspectRatio pos{0}", m_LResult.Count));
                    m_LResult.Add(m_AspectRatio.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.AspectRatio);
                }
                if (m_VideoFormat.WasChanged)
                {
                    AddLog(String.Format("Encode:videoFormat pos{0}", m_LResult.Count));
                    m_LResult.Add(m_VideoFormat.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VideoFormat);
                }
                if (m_VideoFrequency.WasChanged)
                {
                    AddLog(String.Format("Encode:videoFrequency pos{0}", m_LResult.Count));
                    m_LResult.Add(m_VideoFrequency.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VideoFrequency);
                }
                if (m_VideoCompressionType.WasChanged)
                {
                    AddLog(String.Format("Encode:videoCompType pos{0}", m_LResult.Count));
                    m_LResult.Add(m_VideoCompressionType.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VideoCompressionType);
                }
                if (m_VideoCompressionRate.WasChanged)
                {
                    AddLog(String.Format("Encode:videoCompRate pos{0}", m_LResult.Count));
                    m_LResult.AddRange(m_VideoCompressionRate.Value.IPD_ToByteArray());
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.VideoCompressionRate);
                }
                if (m_NbChannelAV.WasChanged)
                {
                    AddLog(String.Format("Encode:nbChannelAV pos{0}", m_LResult.Count));
                    m_LResult.Add((byte)(int)m_NbChannelAV.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.NbChannelAV);
                }
                if (m_XFileStatus.WasChanged)
                {
                    AddLog(String.Format("Encode:XFileStatus pos{0}", m_LResult.Count));
                    m_LResult.Add(m_XFileStatus.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.XFileStatus);
                }

                if (m_DiffStatus.WasChanged)
                {
                    AddLog(String.Format("Encode:diffStatus pos{0}", m_LResult.Count));
                    m_LResult.Add((byte)(int)m_DiffStatus.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.DiffStatus);
                }
                if (m_CClipVersion.WasChanged)
                {
                    AddLog(String.Format("Encode:version pos{0}", m_LResult.Count));
                    m_LResult.AddRange(Int16Extend.IPD_ToByteArray(m_CClipVersion.Value));
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipVersion);
                }
                // Block written only in the CCliplId style. Its last five items (metadata flag,
                // AssetItemType, AssetGuid, Guid and IsLight) are written every time, with no
                // selector bit, so a reader must expect them whenever this style is used.
                if (m_CodageStyle == DACodageStyle.CCliplId)
                {
                    if (m_ThumbnailTCRefPath.WasChanged)
                    {
                        AddLog(String.Format("Encode:thumbnailPath pos{0}", m_LResult.Count));
                        m_LResult.AddRange(m_ThumbnailTCRefPath.Value.IPD_ToByteArray());
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ThumbnailPath);
                    }

                    if (m_MSListID.WasChanged)
                    {
                        AddLog(String.Format("Encode:keyword MSListID{0}", m_LResult.Count));
                        // A change to MSListID writes the gang Guid's 16 bytes before the list id,
                        // both under the one MSListID bit.
                        m_LResult.AddRange(m_GangGuid.Value.ToByteArray());
                        m_LResult.AddRange(m_MSListID.Value.IPD_ToByteArray());
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.MSListID);
                    }

                    if (m_MSListPos.WasChanged)
                    {
                        AddLog(String.Format("Encode:MSListPos pos{0}", m_LResult.Count));
                        m_LResult.Add(m_MSListPos.Value);
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.MSListPos);
                    }



                    // Long keyword layout: 64 bytes each, placed after MSListPos. The Unicode and
                    // selector bits are the same as in the short layout.
                    for (iCounter = 0; iCounter < 5; iCounter++)
                    {
                        if (m_Keywords[iCounter].WasChanged)
                        {
                            AddLog(String.Format("Encode:keyword pos{0}", m_LResult.Count));
                            m_LResult.AddRange(m_Keywords[iCounter].Value.IPD_ToByteArray(64, out IsUnicode));
                            
                            if (IsUnicode)
                            {
                                switch (iCounter)
                                {
                                    case 0:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword1);
                                        break;
                                    case 1:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword2);
                                        break;
                                    case 2:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword3);
                                        break;
                                    case 3:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword4);
                                        break;
                                    case 4:
                                        m_UnicodeFlag.IPD_RiseBit((int)ListUnicodeField.Keyword5);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            switch (iCounter)
                            {
                                case 0:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords1);
                                    break;
                                case 1:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords2);
                                    break;
                                case 2:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords3);
                                    break;
                                case 3:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords4);
                                    break;
                                case 4:
                                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.ClipKeywords5);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    if (m_IPClipID.WasChanged)
                    {
                        AddLog(String.Format("Encode:ipClipID pos{0}", m_LResult.Count));
                        m_LResult.AddRange(m_IPClipID.Value.IPD_ToByteArray());
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.IPClipID);
                    }

                    if (m_FillAndKeyGuid.WasChanged)
                    {
                        AddLog(String.Format("Encode:fillKeyGuid pos{0}", m_LResult.Count));
                        m_LResult.AddRange(m_FillAndKeyGuid.Value.ToByteArray());
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.FillAndKeyGuid);
                    }

                    // One byte: 1 when m_MetadataWasChanged is set, otherwise 0.
                    AddLog(String.Format("Encode:metada pos{0}",  m_LResult.Count));
                    if (m_MetadataWasChanged)
                    {
                        m_LResult.Add(1);
                    }
                    else
                    {
                        m_LResult.Add(0);
                    }

                    // Cast to a single byte, so only the low 8 bits of the item type value reach
                    // the message.
                    AddLog(String.Format("Encode:AssetItemType pos{0}", m_LResult.Count));
                    m_LResult.Add((byte)this.AssetItemType.Value);

                    AddLog(String.Format("Encode:AssetGuid pos{0}", m_LResult.Count));
                    m_LResult.AddRange(this.AssetGuid.Value.ToByteArray());

                    // Guid.ToByteArray always gives 16 bytes, so the asset and clip Guids are
                    // fixed width.
                    AddLog(String.Format("Encode:Guid pos{0}", m_LResult.Count));
                    m_LResult.AddRange(m_Guid.Value.ToByteArray());

                    AddLog(String.Format("Encode:IsLight pos{0}", m_LResult.Count));
                    if (m_IsLight.Value)
                    {
                        m_LResult.Add(1);
                    }
                    else
                    {
                        m_LResult.Add(0);
                    }
                }

                // AudioMode is the last field. In the CCliplId style it comes after the fixed
                // trailing bytes written above.
                if (m_AudioMode.WasChanged)
                {
                    AddLog(String.Format("Encode:keyword pos{0}", m_LResult.Count));
                    m_LResult.Add(m_AudioMode.Value);
                    m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.AudioMode);
                }

                // With no changed fields and no CCliplId block the payload is empty, and the
                // method returns an empty array with no header at all.
                if (m_LResult.Count > 0)
                {
                    bool Pos47UsedByte = false;
                    // Unicode flag bytes are sent only if at least one of them is non-zero.
                    foreach (byte b in m_UnicodeFlag)
                    {
                        if (b != 0)
                        {
                            Pos47UsedByte = true;
                            break;
                        }
                    }
                    if (Pos47UsedByte)
                    {
                        // Inserting each byte at its own index keeps the flag bytes in their order
                        // at the front of the payload.
                        for (iCounter = 0; iCounter < m_UnicodeFlag.Length; iCounter++ )
                        {
                            m_LResult.Insert(iCounter, m_UnicodeFlag[iCounter]);
                        }
                        // UsedByte is raised before the selector is copied in the next loop, so
                        // the copied bytes already show that Unicode flags are present.
                        m_FieldSelector.IPD_RiseBit((int)ListFieldSelector.UsedByte);
                    }
                    // These inserts run after the Unicode flags and push them back. Final layout:
                    // selector bytes, then Unicode flag bytes if any, then the payload. For
                    // example, with a 4-byte selector and 2 flag bytes, the flags sit at offsets 4
                    // and 5 and the payload starts at 6.
                    for (iCounter = 0; iCounter < m_FieldSelector.Length; iCounter++)
                    {
                        m_LResult.Insert(iCounter, m_FieldSelector[iCounter]);
                    }
                }
                AddLog("Stop ToByte");
            }
            catch (Exception e)
            {
                // Failures are logged under m_LogType and not rethrown, so callers see only an
                // empty result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Clearing drops any partly built payload, so the returned array is empty rather
                // than cut off.
                m_LResult.Clear();
            }
            // Returns a new array copied from the list.
            return m_LResult.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
	        // The single-argument form passes 0 as the first argument of the other FromByte
	        // overload and returns that overload's result.
	        return FromByte(0, _ByteData);
        }
    }
}
