/*
 * Decodes one clip record from a byte buffer into this clip's fields and returns the offset just
 * after it. CodageStyle picks the layout. Outside the old-new mixed style, a 6-byte field selector
 * and an optional 2-byte unicode flag decide which fields follow; the mixed style reads one fixed
 * sequence with no selector. A single running counter threads through every read, including
 * TimeCode.FromByte calls that parse timecodes in place. Bits of m_UnicodeFlag pick each string's
 * encoding, and in and out timecodes are rebuilt from frame offsets where the layout carries them.
 * Any exception is logged and yields the buffer length.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Xml.Serialization;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System.Resources;

    internal partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip 
    {

        /// <summary><see cref="DataObjectBase{TInterface, TObject}"/></summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Decodes one clip record from _ByteData starting at _StartCounterSource and returns
            // the offset just past the bytes consumed, so the caller can decode the next record
            // from the same buffer. Every field is read at a running offset, so the order of the
            // blocks below is the wire order and must not be rearranged.
            int counter = _StartCounterSource;
            // The whole decode sits in one try block, so every failure ends in the single catch
            // below. That includes an index past the end of _ByteData, a copy longer than the
            // bytes that remain, a null string being trimmed, or a helper that throws. No partial
            // result is rolled back.
            try
            {
                // Each field below adds a log entry with its name and the offset where its bytes
                // start. When a buffer is cut short, the last entry written before the exception
                // shows which field was being read.
                AddLog("Start FromByte");

                #region " New Clip Codage "

                // Two layouts share this method. Here a 6-byte field selector says which fields
                // are present, and a field is read only when its bit is set. The else branch reads
                // a fixed layout in which every field is always present.
                if (CodageStyle != DACodageStyle.OldNewClipMIX)
                {
                    // The selector occupies 6 bytes, which gives 48 bits; bit 47 is the highest
                    // one tested.
                    Array.Copy(_ByteData, counter, m_FieldSelector, 0, 6);
                    // m_FieldSelector is a field of the object, not a local, so the copy
                    // overwrites it in place. It must already hold at least six bytes, or
                    // Array.Copy throws. After the call it still holds this record's selector,
                    // which later code on the same object can see.
                    counter += 6;

                    // The unicode flag is read only when bit 47 is set. Otherwise m_UnicodeFlag
                    // keeps whatever it held before, and each string below picks its encoding from
                    // one bit of it.
                    if (m_FieldSelector.IPD_IsBitRised(47))
                    {
                        // m_UnicodeFlag is also a field and must hold at least two bytes. These
                        // two bytes supply every encoding bit tested in this method: bits 0 to 4
                        // for the keywords and bits 8 to 13 for the louth IDs, names and VarID.
                        Array.Copy(_ByteData, counter, m_UnicodeFlag, 0, 2);
                        // Two bytes are consumed only when the flag is present. A record without
                        // bit 47 is therefore two bytes shorter at this point.
                        counter += 2;
                        AddLog("Decode:unicodeFlag");
                    }

                    // VarID is length-prefixed: one byte gives the length, 0 to 255, and that many
                    // bytes follow. A length of 0 gives an empty array and advances the counter
                    // only by the prefix byte.
                    if (m_FieldSelector.IPD_IsBitRised(2))
                    {
                        // VarID is the first optional field after the unicode flag, so its
                        // position is 6 bytes past the start, or 8 when the flag was present.
                        AddLog(String.Format("Decode:varID pos:{0}", counter));
                        // Converting the prefix byte to int keeps it unsigned. A prefix of 200
                        // reads as 200, never as a negative length.
                        int int32TempCalcul = Convert.ToInt32(_ByteData[counter]);
                        counter++;
                        // The array is sized to the announced length, so a zero prefix creates an
                        // empty array rather than skipping the decode call.
                        byte[] bAVarID = new byte[int32TempCalcul];
                        // If fewer bytes remain in the buffer than the prefix announces,
                        // Array.Copy throws here and control goes to the catch with VarID
                        // unchanged.
                        Array.Copy(_ByteData, counter, bAVarID, 0, int32TempCalcul);

                        // Bit 13 of the unicode flag selects the encoding of VarID.
                        VarID.ForceValue = bAVarID.IPD_ToString(m_UnicodeFlag.IPD_IsBitRised(13));

                        // The counter moves past the text only after the decode. For example, a
                        // prefix byte of 5 at offset 10 consumes offsets 10 to 15, and the next
                        // field starts at 16.
                        counter += int32TempCalcul;
                        // The decoded text can be null, so the trim is guarded.
                        if (VarID.Value != null)
                        {
                            // Trim removes whitespace at both ends of VarID. The clip name further
                            // down is trimmed only at its end.
                            VarID.Value = VarID.Value.Trim();

                        }
                    }

                    // The serial number travels as a 16-bit value and is stored times ten; a wire
                    // value of 12 becomes 120. A negative Int16 cast to uint wraps to a very large
                    // value.
                    if (m_FieldSelector.IPD_IsBitRised(46))
                    {
                        // The serial number takes exactly two bytes, whatever value they hold.
                        AddLog(String.Format("Decode:numMulticam pos:{0}", counter));

                        // The two bytes are copied into a small array so that IPD_ToInt16 can
                        // convert them. The byte order is whatever that helper applies.
                        byte[] int16TempCalcul = new byte[2];

                        int16TempCalcul[0] = _ByteData[counter];
                        int16TempCalcul[1] = _ByteData[counter + 1];
                        Int16 int16Num = int16TempCalcul.IPD_ToInt16();

                        // The counter advances before the value is stored. A failure in the store
                        // would still leave the offset past these two bytes, but the catch resets
                        // it anyway.
                        counter += 2;

                        // Multiplying an Int16 by the int literal 10 yields an int, so the product
                        // is formed without Int16 overflow before the uint cast. A wire value of
                        // 3000 gives 30000 rather than wrapping at 32767.
                        this.LsmSerialNum.ForceValue = (uint)(int16Num * 10);
                    }

                    if (m_FieldSelector.IPD_IsBitRised(45))
                    {
                        AddLog(String.Format("Decode:numClipLsm pos:{0}", counter));
                        // LsmID is a signed 16-bit value from the two bytes at counter. The
                        // field's current value is passed as the helper's first argument, a
                        // pattern the typed helpers below repeat. Its value is not used here in
                        // the selector layout, unlike the mixed layout where LsmID 0 changes how
                        // the video format is stored.
                        LsmID.ForceValue = Int16Extend.IPD_FromByteArray(LsmID.ForceValue, _ByteData[counter], _ByteData[counter + 1]);
                        counter += 2;
                    }

                    // The camera is a single byte turned into a one-character string and then into
                    // a char.
                    if (m_FieldSelector.IPD_IsBitRised(44))
                    {
                        // The camera occupies one whole byte in the selector layout. The mixed
                        // layout instead packs it into four bits of a shared byte.
                        AddLog(String.Format("Decode:camera pos:{0}", counter));
                        String camera = String.Empty;
                        // The false argument selects the non-unicode decoding for this byte,
                        // independent of m_UnicodeFlag.
                        camera = StringExtend.IPD_FromByteArray(camera, false, _ByteData[counter]);
                        // IPD_ToChar turns the decoded string into the single char that Camera
                        // stores.
                        Camera.ForceValue = camera.IPD_ToChar();
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(43))
                    {
                        AddLog(String.Format("Decode:camPref pos:{0}", counter));
                        // The camera preference is a whole byte here, stored as received. The
                        // mixed layout reduces it to two bits, giving only 0 to 3.
                        CameraPref.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    // The louth ID fields are read as 8 bytes but advance by
                    // CIPRemoteConstants.ClipLouthIdSize. These two only stay in step while that
                    // constant is 8.
                    if (m_FieldSelector.IPD_IsBitRised(42))
                    {
                        AddLog(String.Format("Decode:louthId pos:{0}", counter));
                        // Bit 8 of the unicode flag selects the encoding of the clip louth ID. The
                        // eight bytes are passed one by one to the string helper.
                        ClipLouthID.ForceValue = StringExtend.IPD_FromByteArray(ClipLouthID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(8), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]);
                        counter += CIPRemoteConstants.ClipLouthIdSize;
                    }

                    // The same 8 material-ID bytes are stored as text and also passed to the MXF
                    // wrapper to extract the material creation date.
                    if (m_FieldSelector.IPD_IsBitRised(41))
                    {
                        AddLog(String.Format("Decode:materialId pos:{0}", counter));
                        // The eight bytes are first gathered into materialId because the same
                        // array feeds both the text field and the date extraction below.
                        byte[] materialId = new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7] };
                        counter += CIPRemoteConstants.ClipMaterialIdSize;
                        // The text form of the material ID is decoded with unicode off, whatever
                        // the flag says.
                        ClipMaterialID.ForceValue = StringExtend.IPD_FromByteArray(ClipMaterialID.ForceValue, false, materialId);

                        // Only the ReturnValue of the wrapper's result is read, and it is stored
                        // without any further check here. The creation date is therefore set only
                        // when bit 41 brings a material ID.
                        DateTime creationDate = DAStatic.Instance.MXFWrapperStatic.ExtractCreationDateFromMaterialId(materialId).ReturnValue;
                        MaterialCreationDate.ForceValue = creationDate;
                    }

                    // In the new style the name length is ClipNameLongSize, doubled when bit 9
                    // marks it as unicode. The mixed and old-new style reads a fixed 24 bytes
                    // whatever the unicode bit says.
                    if (m_FieldSelector.IPD_IsBitRised(40))
                    {
                        AddLog(String.Format("Decode:name pos:{0}", counter));
                        // This test uses the CodageStyle property, while the timecode block and
                        // the new-style region below test the m_CodageStyle field.
                        if (CodageStyle == DACodageStyle.NewClipCodage)
                        {
                            // The name length depends on the encoding. For example, if
                            // ClipNameLongSize were 32, a unicode name would consume 64 bytes and
                            // a single-byte name 32.
                            int iTempCalcul = CIPRemoteConstants.ClipNameLongSize;

                            if (m_UnicodeFlag.IPD_IsBitRised(9))
                            {
                                iTempCalcul *= 2;
                            }
                            // This overload reads iTempCalcul bytes from the buffer starting at
                            // counter, rather than a fixed list of bytes, with bit 9 choosing the
                            // encoding.
                            IPClipName.ForceValue = StringExtend.IPD_FromByteArray(IPClipName.ForceValue, _ByteData, counter, iTempCalcul, m_UnicodeFlag.IPD_IsBitRised(9));
                            counter += iTempCalcul;
                        }
                        else
                        {
                            // Here exactly 24 bytes are passed, so with bit 9 set they are decoded
                            // as unicode from the same 24 bytes and not doubled.
                            IPClipName.ForceValue = StringExtend.IPD_FromByteArray(IPClipName.ForceValue, m_UnicodeFlag.IPD_IsBitRised(9),
                                                                          _ByteData[counter], _ByteData[counter + 1],
                                                                          _ByteData[counter + 2], _ByteData[counter + 3],
                                                                          _ByteData[counter + 4], _ByteData[counter + 5],
                                                                          _ByteData[counter + 6], _ByteData[counter + 7],
                                                                          _ByteData[counter + 8], _ByteData[counter + 9],
                                                                          _ByteData[counter + 10], _ByteData[counter + 11],
                                                                          _ByteData[counter + 12], _ByteData[counter + 13],
                                                                          _ByteData[counter + 14], _ByteData[counter + 15],
                                                                          _ByteData[counter + 16], _ByteData[counter + 17],
                                                                          _ByteData[counter + 18], _ByteData[counter + 19],
                                                                          _ByteData[counter + 20], _ByteData[counter + 21],
                                                                          _ByteData[counter + 22], _ByteData[counter + 23]);
                            // The fixed layout always advances by 24, keeping the next field's
                            // offset independent of the unicode bit.
                            counter += 24;
                        }
                        // Trailing padding is trimmed from the name. This assumes the decoded
                        // value is not null.
                        IPClipName.Value = IPClipName.Value.TrimEnd();
                    }

                    if (m_FieldSelector.IPD_IsBitRised(39))
                    {
                        AddLog(String.Format("Decode:sourceLouthId pos:{0}", counter));
                        // Bit 11 of the unicode flag selects the encoding of the source louth ID,
                        // which has the same 8-byte form as the clip louth ID.
                        SourceLouthID.ForceValue = StringExtend.IPD_FromByteArray(SourceLouthID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(11), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]);
                        counter += CIPRemoteConstants.ClipLouthIdSize;
                    }

                    // SourceName reads 24 bytes but advances by CIPRemoteConstants.ClipNameSize,
                    // so the two must agree.
                    if (m_FieldSelector.IPD_IsBitRised(38))
                    {
                        AddLog(String.Format("Decode:sourceName pos:{0}", counter));
                        // Bit 12 of the unicode flag selects the source name's encoding. The 24
                        // bytes are listed one by one, as in the short name form.
                        SourceName.ForceValue = StringExtend.IPD_FromByteArray(SourceName.ForceValue,
                                                                               m_UnicodeFlag.IPD_IsBitRised(12),
                                                                               _ByteData[counter], _ByteData[counter + 1],
                                                                               _ByteData[counter + 2],
                                                                               _ByteData[counter + 3],
                                                                               _ByteData[counter + 4],
                                                                               _ByteData[counter + 5],
                                                                               _ByteData[counter + 6],
                                                                               _ByteData[counter + 7],
                                                                               _ByteData[counter + 8],
                                                                               _ByteData[counter + 9],
                                                                               _ByteData[counter + 10],
                                                                               _ByteData[counter + 11],
                                                                               _ByteData[counter + 12],
                                                                               _ByteData[counter + 13],
                                                                               _ByteData[counter + 14],
                                                                               _ByteData[counter + 15],
                                                                               _ByteData[counter + 16],
                                                                               _ByteData[counter + 17],
                                                                               _ByteData[counter + 18],
                                                                               _ByteData[counter + 19],
                                                                               _ByteData[counter + 20],
                                                                               _ByteData[counter + 21],
                                                                               _ByteData[counter + 22],
                                                                               _ByteData[counter + 23]);
                        // The next field starts right after the name slot, so any mismatch between
                        // the 24 bytes read and the constant shifts every later field.
                        counter += CIPRemoteConstants.ClipNameSize;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(37))
                    {
                        AddLog(String.Format("Decode:fillAndKeyType pos:{0}", counter));
                        // The fill-and-key type is one raw byte, stored as received.
                        FillAndKeyType.ForceValue = _ByteData[counter];
                        counter ++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(36))
                    {
                        AddLog(String.Format("Decode:fillAndKeyClip pos:{0}", counter));
                        // Bit 10 of the unicode flag selects the encoding of the fill-and-key
                        // louth ID, another 8-byte identifier.
                        FillAndKeyLouthID.ForceValue = StringExtend.IPD_FromByteArray(FillAndKeyLouthID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(10), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]);
                        counter += CIPRemoteConstants.ClipLouthIdSize;
                    }

                    // The 4-byte session field is skipped without being decoded, so that the
                    // offset stays aligned for the fields that follow.
                    if (m_FieldSelector.IPD_IsBitRised(35))
                    {
                        AddLog(String.Format("Decode:session pos:{0}", counter));
                        counter += 4; // 4bytes pour ignorer le session ID qui ne sert plus en v3
                    }

                    if (m_FieldSelector.IPD_IsBitRised(34))
                    {
                        AddLog(String.Format("Decode:audioType pos:{0}", counter));
                        // The audio type takes a whole byte here, while the mixed layout packs it
                        // into three bits with a range of 0 to 7.
                        AudioType.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    // This byte is logged as VBI but stored as the DNxHD 10-bit flag, true only
                    // for exactly 0x01.
                    if (m_FieldSelector.IPD_IsBitRised(33))
                    {
                        AddLog(String.Format("Decode:VBI pos:{0}", counter));
                        // Any byte other than 0x01, for example 0x02 or 0xFF, leaves the 10-bit
                        // flag false.
                        byte temp33 = _ByteData[counter];
                        m_IsDNxHD10b.ForceValue = temp33 == 0x01;
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(32))
                    {
                        AddLog(String.Format("Decode:interestLevel pos:{0}", counter));
                        // The interest level is a whole byte here. In the mixed layout it is two
                        // bits, 0 to 3.
                        m_InterestLevel.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(31))
                    {
                        AddLog(String.Format("Decode:protectStatus pos:{0}", counter));
                        // The zero start value is only passed to the helper as its first argument.
                        // The two bytes at counter give the actual value.
                        Int16 temp32 = 0;
                        // The 16-bit value is cast straight to the protected-status enum, so a
                        // number with no named member still becomes an enum value.
                        m_ProtectedStatus.ForceValue = (CIPRemoteConstants.LsmClipProtectedStatus) Int16Extend.IPD_FromByteArray(temp32, _ByteData[counter], _ByteData[counter + 1]);
                        counter += 2;
                    }

                    // Bit 22 carries the timecode block, and its layout depends on the coding
                    // style.
                    if (m_FieldSelector.IPD_IsBitRised(22))
                    {
                        // In the new style, four absolute timecodes come first and are parsed into
                        // temporaries. The primary type byte that follows them decides whether
                        // they become TOD or USR values.
                        if (m_CodageStyle == DACodageStyle.NewClipCodage)
                        {
                            // In the new style the timecode block is four timecodes, a primary
                            // type byte, two source timecodes and a source primary type byte, read
                            // in that order.
                            AddLog(String.Format("Decode:valuesTc pos:{0}", counter));
                            // Fresh TimeCode objects receive the four parsed values. When the
                            // primary type matches neither branch below, the clip's existing limit
                            // and TC fields stay as they were.
                            TimeCode limitInTODTemp = new TimeCode();
                            TimeCode tcInTODTemp = new TimeCode();
                            TimeCode tcOutTODTemp = new TimeCode();
                            TimeCode limitOutTODTemp = new TimeCode();
                            // Each TimeCode.FromByte returns the offset after the bytes it read,
                            // so the counter is threaded through the four calls in the order limit
                            // in, TC in, TC out, limit out.
                            counter = limitInTODTemp.FromByte(counter, _ByteData);
                            counter = tcInTODTemp.FromByte(counter, _ByteData);
                            counter = tcOutTODTemp.FromByte(counter, _ByteData);
                            counter = limitOutTODTemp.FromByte(counter, _ByteData);
                            // ValueByte stores the raw byte. The branch below then reads
                            // PrimaryType.Value as a TC_PRIMARY to choose the target fields.
                            PrimaryType.ValueByte = _ByteData[counter];
                            counter++;

                            // The source timecodes are parsed in place into the existing TimeCode
                            // instances.
                            counter = m_TCSourceTOD.Value.FromByte(counter, _ByteData);
                            // FromByte is called on m_TCSourceTOD.Value and m_TCSourceUSR.Value,
                            // so both must already hold TimeCode objects. A null value throws and
                            // ends in the catch.
                            counter = m_TCSourceUSR.Value.FromByte(counter, _ByteData);
                            // The source primary type byte follows the two source timecodes and is
                            // stored raw, like PrimaryType.
                            m_PrimaryTypeTCSource.ValueByte = _ByteData[counter];
                            counter++;

                            // If the primary type is neither LTC nor USR, the four decoded
                            // timecodes are dropped, but the counter still moves past them.
                            if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_LTC)
                            {
                                // Clones are stored so that the fields do not share the temporary
                                // instances.
                                m_LimitInTOD.ForceValue = (TimeCode) limitInTODTemp.Clone();
                                m_TCInTOD.ForceValue = (TimeCode) tcInTODTemp.Clone();
                                m_TCOutTOD.ForceValue = (TimeCode) tcOutTODTemp.Clone();
                                m_LimitOutTOD.ForceValue = (TimeCode) limitOutTODTemp.Clone();
                            }
                            else if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.USR)
                            {
                                // For USR the same four temporaries fill the user fields instead.
                                // The wire carries a single set of four timecodes whose meaning
                                // the primary type byte decides.
                                m_LimitInUSR.ForceValue = (TimeCode) limitInTODTemp.Clone();
                                m_TCInUSR.ForceValue = (TimeCode) tcInTODTemp.Clone();
                                m_TCOutUSR.ForceValue = (TimeCode) tcOutTODTemp.Clone();
                                m_LimitOutUSR.ForceValue = (TimeCode) limitOutTODTemp.Clone();
                            }
                        }
                        else
                        {
                            // The other style sends frame offsets instead: protect in, borne in,
                            // borne out, protect out. Each is a 4-byte unsigned value, and
                            // uint.MaxValue marks an absent out point.
                            m_ProtectIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_ProtectIn.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            // Each UInt32 helper reads the four bytes starting at counter. The
                            // counter advances after each so the next offset follows directly.
                            counter += 4;

                            // BorneIn is stored unconditionally. Unlike the out offsets, it has no
                            // marker value that skips the assignment.
                            m_BorneIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_BorneIn.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            counter += 4;

                            // The out offset goes into a temporary first, so it can be compared
                            // with uint.MaxValue before any field is touched.
                            UInt32 int32Temp = 0;
                            int32Temp = UInt32Extend.IPD_FromByteArray(int32Temp, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            counter += 4;

                            // BorneOut and ProtectOut are assigned only when the value is not the
                            // uint.MaxValue marker; otherwise they keep their previous state.
                            if (int32Temp != uint.MaxValue)
                                m_BorneOut.Value = int32Temp;

                            // The temporary is reused for the protect-out offset. Its previous
                            // value is passed as the helper's first argument, and the four bytes
                            // at counter give the new one.
                            int32Temp = UInt32Extend.IPD_FromByteArray(int32Temp, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            counter += 4;

                            if (int32Temp != uint.MaxValue)
                                m_ProtectOut.ForceValue = int32Temp;

                            // Only the two limit-in timecodes travel in this layout. TC in, TC out
                            // and the limit outs are computed from them and the offsets below.
                            // Both objects are parsed in place and must already exist.
                            counter = m_LimitInTOD.Value.FromByte(counter, _ByteData);
                            counter = m_LimitInUSR.Value.FromByte(counter, _ByteData);
                            // The primary type byte is stored here, but the primary timecode bytes
                            // read after this block overwrite it, since that read runs for every
                            // style other than NewClipCodage.
                            PrimaryType.ValueByte = _ByteData[counter];
                            counter++;

                            // The source timecodes and their primary type byte follow, with the
                            // same form as in the new style.
                            counter = m_TCSourceTOD.Value.FromByte(counter, _ByteData);
                            counter = m_TCSourceUSR.Value.FromByte(counter, _ByteData);
                            m_PrimaryTypeTCSource.ValueByte = _ByteData[counter];
                            counter++;

                            // Each in and out timecode is LimitIn plus (offset minus ProtectIn).
                            // For example, LimitIn 1000, ProtectIn 50 and BorneIn 80 give TCIn
                            // 1030. The subtraction is unsigned, so an offset below ProtectIn
                            // wraps around.
                            if (!m_BorneIn.IsNull)
                            {
                                // The limit-in timecode is cloned so TCIn gets its own instance,
                                // and SetIRQ then moves that copy to the computed frame count.
                                m_TCInTOD.ForceValue = (TimeCode) m_LimitInTOD.Value.Clone();
                                m_TCInTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_BorneIn.Value - m_ProtectIn.Value));
                                m_TCInUSR.ForceValue = (TimeCode) m_LimitInUSR.Value.Clone();
                                // The USR in point uses the same offset difference as the TOD one,
                                // so both stay the same distance from their limits.
                                m_TCInUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_BorneIn.Value - m_ProtectIn.Value));
                            }

                            // The out points are built from LimitIn, not from any limit out. For
                            // example, LimitIn 1000, ProtectIn 50 and BorneOut 250 give TCOut
                            // 1200.
                            if (!m_BorneOut.IsNull && m_BorneOut.Value != UInt32.MaxValue)
                            {
                                // When BorneOut is null or the marker, TCOutTOD and TCOutUSR keep
                                // the values already on the clip.
                                m_TCOutTOD.ForceValue = (TimeCode) m_LimitInTOD.Value.Clone();
                                m_TCOutTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_BorneOut.Value - m_ProtectIn.Value));
                                m_TCOutUSR.ForceValue = (TimeCode) m_LimitInUSR.Value.Clone();
                                m_TCOutUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_BorneOut.Value - m_ProtectIn.Value));
                            }

                            // The durations are computed only here, once the limit-out values
                            // exist. TCDuration also uses the out timecodes from the block above.
                            if (!m_ProtectOut.IsNull && m_ProtectOut.Value != UInt32.MaxValue)
                            {
                                // The limit outs use the protect-out offset. With LimitIn 1000,
                                // ProtectIn 50 and ProtectOut 300, LimitOut is 1250.
                                m_LimitOutTOD.ForceValue = (TimeCode) m_LimitInTOD.Value.Clone();
                                m_LimitOutTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_ProtectOut.Value - m_ProtectIn.Value));
                                m_LimitOutUSR.ForceValue = (TimeCode) m_LimitInUSR.Value.Clone();
                                m_LimitOutUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_ProtectOut.Value - m_ProtectIn.Value));
                                // The difference comes from TimeCode's own minus operator.
                                // Convert.ToInt32 turns that result into the stored limit
                                // duration.
                                m_LimitDuration.ForceValue = Convert.ToInt32(m_LimitOutTOD.Value - m_LimitInTOD.Value);
                                // TCDuration reads m_TCOutTOD, which the block above sets only
                                // when a BorneOut is present. Otherwise the out timecode already
                                // on the clip enters the subtraction.
                                m_TCDuration.Value = Convert.ToInt32(m_TCOutTOD.Value - m_TCInTOD.Value);
                            }
                        }
                    }

                    // Two primary timecode bytes follow. They are always present outside the new
                    // style; in the new style they appear only when bit 21 is set.
                    if (m_FieldSelector.IPD_IsBitRised(21) || CodageStyle != DACodageStyle.NewClipCodage)
                    {
                        // The two bytes are the primary type and the source primary type, in that
                        // order.
                        AddLog(String.Format("Decode:primaryTc pos:{0}", counter));
						// The byte is cast straight to TC_PRIMARY, so any value is accepted. It
						// replaces a PrimaryType set inside the timecode block.
						PrimaryType.Value = (CIPRemoteConstants.TC_PRIMARY) _ByteData[counter];
                        counter++;
                        // The source primary type is likewise set through Value from the next
                        // byte.
                        PrimaryTypeTCSource.Value = (CIPRemoteConstants.TC_PRIMARY) _ByteData[counter];
                        counter ++;
                    }

                    // Old style keywords are 12 bytes each. Keyword n uses unicode bit 5 minus n,
                    // so keyword 1 uses bit 4 and keyword 5 uses bit 0.
                    if (CodageStyle == DACodageStyle.OldClipCodage)
                    {
                        // Bit 19 gates keyword 1 here, although the log label reads primaryTc.
                        if (m_FieldSelector.IPD_IsBitRised(19))
                        {
                            // Old style keywords come right after the primary timecode bytes. In
                            // the new style they appear later, after the list fields.
                            AddLog(String.Format("Decode:primaryTc pos:{0}", counter));
							// The 12 bytes are gathered into an array and decoded in one call,
							// with bit 4 choosing keyword 1's encoding.
							byte[] keyWord1 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]};
							m_Keywords[0].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[0].ForceValue, m_UnicodeFlag.IPD_IsBitRised(4), keyWord1);
                            // Each keyword slot advances the counter by 12, whatever length of
                            // text it decodes to.
                            counter += 12;
                        }

                        // A keyword whose selector bit is clear is not on the wire, and the
                        // keyword keeps the value it held before the call.
                        if (m_FieldSelector.IPD_IsBitRised(18))
                        {
                            AddLog(String.Format("Decode:keyword2 pos:{0}", counter));
							byte[] keyWord2 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]};
							// Keyword 2 is written to index 1 of m_Keywords, so the collection
							// must already hold at least five entries for the fifth keyword to
							// decode.
							m_Keywords[1].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[1].ForceValue, m_UnicodeFlag.IPD_IsBitRised(3), keyWord2);
                            counter += 12;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(17))
                        {
                            AddLog(String.Format("Decode:keyword3 pos:{0}", counter));
							byte[] keyWord3 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]};
							// Keyword 3 uses unicode bit 2.
							m_Keywords[2].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[2].ForceValue, m_UnicodeFlag.IPD_IsBitRised(2), keyWord3);
                            counter += 12;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(16))
                        {
                            AddLog(String.Format("Decode:keyword4 pos:{0}", counter));
							byte[] keyWord4 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]};
							// Keyword 4 uses unicode bit 1.
							m_Keywords[3].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[3].ForceValue, m_UnicodeFlag.IPD_IsBitRised(1), keyWord4);
                            counter += 12;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(15))
                        {
                            AddLog(String.Format("Decode:keyword5 pos:{0}", counter));
							byte[] keyWord5 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]};
							// Keyword 5 uses unicode bit 0, the last of the five keyword bits.
							m_Keywords[4].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[4].ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), keyWord5);
                            // With all five bits set, the old style keywords take 60 bytes in all.
                            counter += 12;
                        }
                    }

                    if (m_FieldSelector.IPD_IsBitRised(14))
                    {
                        AddLog(String.Format("Decode:aspectRatio pos:{0}", counter));
                        // Aspect ratio is one raw byte, stored as received.
                        m_AspectRatio.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(13))
                    {
                        AddLog(String.Format("Decode:videoFormat pos:{0}", counter));
                        // The video format byte is stored as received here. The mixed layout may
                        // rewrite its low three bits when LsmID is 0.
                        m_VideoFormat.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(12))
                    {
                        AddLog(String.Format("Decode:videoFrequency pos:{0}", counter));
                        // The video frequency is one raw byte.
                        m_VideoFrequency.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(11))
                    {
                        AddLog(String.Format("Decode:videoCompType pos:{0}", counter));
                        // The compression type is one raw byte.
                        m_VideoCompressionType.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(10))
                    {
                        AddLog(String.Format("Decode:videoCompRate pos:{0}", counter));
                        // The compression rate is the only unsigned 16-bit field in this run of
                        // single bytes.
                        m_VideoCompressionRate.ForceValue = UInt16Extend.IPD_FromByteArray(m_VideoCompressionRate.ForceValue, _ByteData[counter], _ByteData[counter + 1]);
                        counter += 2;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(9))
                    {
                        AddLog(String.Format("Decode:nbChannelAV pos:{0}", counter));
                        // NbChannelAV is set through ValueByte, which takes the raw byte.
                        m_NbChannelAV.ValueByte = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(8))
                    {
                        AddLog(String.Format("Decode:XFileStatus pos:{0}", counter));
                        // The XFileStatus byte is stored as received.
                        m_XFileStatus.ForceValue = _ByteData[counter];
                        counter++;
                    }

                    if (m_FieldSelector.IPD_IsBitRised(7))
                    {
                        AddLog(String.Format("Decode:diffStatus pos:{0}", counter));
                        byte tempByte = _ByteData[counter];
                        counter++;
                        // The status byte packs eight flags from the top bit down: 3D, dual
                        // stream, timeline, branch, train valid, else-case, local failure, base.
                        // For example, 0x94 sets 3D, branch and else-case.
                        byte tempIs3D = Convert.ToByte((tempByte & 0x80) >> 7);
                        byte tempDualStream = Convert.ToByte((tempByte & 0x40) >> 6);
                        byte tempForTimeLine = Convert.ToByte((tempByte & 0x20) >> 5);
                        m_CreatedForTimeLine.ForceValue = tempForTimeLine == 0x01;
                        byte tempBranch = Convert.ToByte((tempByte & 0x10) >> 4);
                        // Train valid is stored as a byte holding 0 or 1, not as a bool.
                        m_TrainValid.ForceValue = Convert.ToByte((tempByte & 0x08) >> 3);
                        byte tempElseCase = Convert.ToByte((tempByte & 0x04) >> 2);
                        byte tempLocalFailure = Convert.ToByte((tempByte & 0x02) >> 1);
                        byte tempBase = Convert.ToByte(tempByte & 0x01);

                        // Is3D and DualStream are both assigned on every status byte, so a clear
                        // bit resets a flag that was true before.
                        if (tempIs3D == 1)
                        {
                            Is3D.ForceValue = true;
                        }
                        else
                        {
                            Is3D.ForceValue = false;
                        }

                        if (tempDualStream == 1)
                        {
                            DualStream.ForceValue = true;
                        }
                        else
                        {
                            DualStream.ForceValue = false;
                        }

                        // DiffStatus takes the first set bit in the order else-case, base, local
                        // failure, branch. With 0x94 it becomes Elsecase even though branch is
                        // also set, and a byte with none of the four gives Undef.
                        if (tempElseCase == 1)
                        {
                            DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Elsecase;
                        }
                        else if (tempBase == 1)
                        {
                            DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Base;
                        }
                        else if (tempLocalFailure == 1)
                        {
                            DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Localfailure;
                        }
                        else if (tempBranch == 1)
                        {
                            DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Branch;
                        }
                        else
                        {
                            DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Undef;
                        }
                    }

                    if (m_FieldSelector.IPD_IsBitRised(6))
                    {
                        AddLog(String.Format("Decode:version pos:{0}", counter));
                        // The clip version is a signed 16-bit value read from two bytes.
                        m_CClipVersion.ForceValue = Int16Extend.IPD_FromByteArray(m_CClipVersion.ForceValue, _ByteData[counter], _ByteData[counter + 1]);
                        counter += 2;
                    }
                    #region " NS ONLY : from ThumbnailPath to MetadataWasChanged "
                    // The fields from here to the end of the region exist only in the new style,
                    // and they appear in this fixed order on the wire.
                    if (m_CodageStyle == DACodageStyle.NewClipCodage)
                    {
                        // The thumbnail path is the first field of the new-style-only region, and
                        // it is gated by bit 25.
                        if (m_FieldSelector.IPD_IsBitRised(25))
                        {
                            AddLog(String.Format("Decode:thumbnailPath pos:{0}", counter));
                            // The helper returns the path through this out variable. The empty
                            // start value is replaced by whatever it produces.
                            string value = String.Empty;
                            // The thumbnail path is a self-delimited string. The helper returns
                            // the new offset itself.
                            counter = _ByteData.IPD_ToString(counter, out value);
                            // The decoded path is stored as produced, with no trimming.
                            m_ThumbnailTCRefPath.ForceValue = value;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(4))
                        {
                            // The gang GUID is 16 bytes passed to the Guid(byte[]) constructor,
                            // which fixes how those bytes map to the GUID's fields. The sender
                            // must use the same layout.
                            AddLog(String.Format("Decode:MSListID pos:{0}", counter));
                            // The counter++ operators inside the array initializer run left to
                            // right, so the 16 GUID bytes are taken in wire order and the counter
                            // ends past them. The list ID follows directly.
                            m_GangGuid.Value = new Guid(new [] {_ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++]});
                            // The list ID is four bytes read as Int32 right after the gang GUID.
                            // Both sit under bit 4, so the 20 bytes are present or absent
                            // together.
                            m_MSListID.ForceValue = Int32Extend.IPD_FromByteArray(m_MSListID.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            counter += 4;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(3))
                        {
                            AddLog(String.Format("Decode:MSListPos pos:{0}", counter));
                            // MSListPos is a single byte, so a position ranges from 0 to 255.
                            m_MSListPos.ForceValue = _ByteData[counter];
                            counter ++;
                        }

                        // New style keywords are 64 bytes each and use the same unicode-bit
                        // mapping as the 12-byte form.
                        if (m_FieldSelector.IPD_IsBitRised(19))
                        {
                            // Keyword 1 is the first of five 64-byte slots. A keyword whose bit is
                            // clear keeps its previous value.
                            AddLog(String.Format("Decode:keyword1 pos:{0}", counter));
							byte[] keyWord1 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11],
                                                      _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14],
                                                      _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17],
                                                      _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20],
                                                      _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23],
                                                      _ByteData[counter + 24], _ByteData[counter + 25], _ByteData[counter + 26],
                                                      _ByteData[counter + 27], _ByteData[counter + 28], _ByteData[counter + 29],
                                                      _ByteData[counter + 30], _ByteData[counter + 31], _ByteData[counter + 32],
                                                      _ByteData[counter + 33], _ByteData[counter + 34], _ByteData[counter + 35],
                                                      _ByteData[counter + 36], _ByteData[counter + 37], _ByteData[counter + 38],
                                                      _ByteData[counter + 39], _ByteData[counter + 40], _ByteData[counter + 41],
                                                      _ByteData[counter + 42], _ByteData[counter + 43], _ByteData[counter + 44],
                                                      _ByteData[counter + 45], _ByteData[counter + 46], _ByteData[counter + 47],
                                                      _ByteData[counter + 48], _ByteData[counter + 49], _ByteData[counter + 50],
                                                      _ByteData[counter + 51], _ByteData[counter + 52], _ByteData[counter + 53],
                                                      _ByteData[counter + 54], _ByteData[counter + 55], _ByteData[counter + 56],
                                                      _ByteData[counter + 57], _ByteData[counter + 58], _ByteData[counter + 59],
                                                      _ByteData[counter + 60], _ByteData[counter + 61], _ByteData[counter + 62],
                                                      _ByteData[counter + 63]};
							// The helper receives all 64 bytes, and bit 4 selects keyword 1's
							// encoding.
							m_Keywords[0].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[0].ForceValue, m_UnicodeFlag.IPD_IsBitRised(4), keyWord1);
                            // With all five keyword bits set, the new style keywords add 320 bytes
                            // to the record.
                            counter += 64;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(18))
                        {
							// Keyword 2 is gathered the same way.
							byte[] keyWord2 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11],
                                                      _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14],
                                                      _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17],
                                                      _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20],
                                                      _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23],
                                                      _ByteData[counter + 24], _ByteData[counter + 25], _ByteData[counter + 26],
                                                      _ByteData[counter + 27], _ByteData[counter + 28], _ByteData[counter + 29],
                                                      _ByteData[counter + 30], _ByteData[counter + 31], _ByteData[counter + 32],
                                                      _ByteData[counter + 33], _ByteData[counter + 34], _ByteData[counter + 35],
                                                      _ByteData[counter + 36], _ByteData[counter + 37], _ByteData[counter + 38],
                                                      _ByteData[counter + 39], _ByteData[counter + 40], _ByteData[counter + 41],
                                                      _ByteData[counter + 42], _ByteData[counter + 43], _ByteData[counter + 44],
                                                      _ByteData[counter + 45], _ByteData[counter + 46], _ByteData[counter + 47],
                                                      _ByteData[counter + 48], _ByteData[counter + 49], _ByteData[counter + 50],
                                                      _ByteData[counter + 51], _ByteData[counter + 52], _ByteData[counter + 53],
                                                      _ByteData[counter + 54], _ByteData[counter + 55], _ByteData[counter + 56],
                                                      _ByteData[counter + 57], _ByteData[counter + 58], _ByteData[counter + 59],
                                                      _ByteData[counter + 60], _ByteData[counter + 61], _ByteData[counter + 62],
                                                      _ByteData[counter + 63]};
							// Keyword 2 uses unicode bit 3.
							m_Keywords[1].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[1].ForceValue, m_UnicodeFlag.IPD_IsBitRised(3), keyWord2);
                            counter += 64;
                            // This log entry is written after the counter has advanced, so its
                            // position is the end of keyword 2 rather than its start.
                            AddLog(String.Format("Decode:keyword2 pos:{0}", counter));
                        }

                        if (m_FieldSelector.IPD_IsBitRised(17))
                        {
                            AddLog(String.Format("Decode:keyword3 pos:{0}", counter));
							byte[] keyWord3 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11],
                                                      _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14],
                                                      _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17],
                                                      _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20],
                                                      _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23],
                                                      _ByteData[counter + 24], _ByteData[counter + 25], _ByteData[counter + 26],
                                                      _ByteData[counter + 27], _ByteData[counter + 28], _ByteData[counter + 29],
                                                      _ByteData[counter + 30], _ByteData[counter + 31], _ByteData[counter + 32],
                                                      _ByteData[counter + 33], _ByteData[counter + 34], _ByteData[counter + 35],
                                                      _ByteData[counter + 36], _ByteData[counter + 37], _ByteData[counter + 38],
                                                      _ByteData[counter + 39], _ByteData[counter + 40], _ByteData[counter + 41],
                                                      _ByteData[counter + 42], _ByteData[counter + 43], _ByteData[counter + 44],
                                                      _ByteData[counter + 45], _ByteData[counter + 46], _ByteData[counter + 47],
                                                      _ByteData[counter + 48], _ByteData[counter + 49], _ByteData[counter + 50],
                                                      _ByteData[counter + 51], _ByteData[counter + 52], _ByteData[counter + 53],
                                                      _ByteData[counter + 54], _ByteData[counter + 55], _ByteData[counter + 56],
                                                      _ByteData[counter + 57], _ByteData[counter + 58], _ByteData[counter + 59],
                                                      _ByteData[counter + 60], _ByteData[counter + 61], _ByteData[counter + 62],
                                                      _ByteData[counter + 63]};
							// Keyword 3 uses unicode bit 2 and is written to index 2.
							m_Keywords[2].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[2].ForceValue, m_UnicodeFlag.IPD_IsBitRised(2), keyWord3);
                            counter += 64;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(16))
                        {
                            AddLog(String.Format("Decode:keyword4 pos:{0}", counter));
							byte[] keyWord4 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11],
                                                      _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14],
                                                      _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17],
                                                      _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20],
                                                      _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23],
                                                      _ByteData[counter + 24], _ByteData[counter + 25], _ByteData[counter + 26],
                                                      _ByteData[counter + 27], _ByteData[counter + 28], _ByteData[counter + 29],
                                                      _ByteData[counter + 30], _ByteData[counter + 31], _ByteData[counter + 32],
                                                      _ByteData[counter + 33], _ByteData[counter + 34], _ByteData[counter + 35],
                                                      _ByteData[counter + 36], _ByteData[counter + 37], _ByteData[counter + 38],
                                                      _ByteData[counter + 39], _ByteData[counter + 40], _ByteData[counter + 41],
                                                      _ByteData[counter + 42], _ByteData[counter + 43], _ByteData[counter + 44],
                                                      _ByteData[counter + 45], _ByteData[counter + 46], _ByteData[counter + 47],
                                                      _ByteData[counter + 48], _ByteData[counter + 49], _ByteData[counter + 50],
                                                      _ByteData[counter + 51], _ByteData[counter + 52], _ByteData[counter + 53],
                                                      _ByteData[counter + 54], _ByteData[counter + 55], _ByteData[counter + 56],
                                                      _ByteData[counter + 57], _ByteData[counter + 58], _ByteData[counter + 59],
                                                      _ByteData[counter + 60], _ByteData[counter + 61], _ByteData[counter + 62],
                                                      _ByteData[counter + 63]};
							// Keyword 4 uses unicode bit 1.
							m_Keywords[3].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[3].ForceValue, m_UnicodeFlag.IPD_IsBitRised(1), keyWord4);
                            counter += 64;
                        }
                        if (m_FieldSelector.IPD_IsBitRised(15))
                        {
                            AddLog(String.Format("Decode:keyword5 pos:{0}", counter));
							byte[] keyWord5 = new [] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2],
                                                      _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5],
                                                      _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8],
                                                      _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11],
                                                      _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14],
                                                      _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17],
                                                      _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20],
                                                      _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23],
                                                      _ByteData[counter + 24], _ByteData[counter + 25], _ByteData[counter + 26],
                                                      _ByteData[counter + 27], _ByteData[counter + 28], _ByteData[counter + 29],
                                                      _ByteData[counter + 30], _ByteData[counter + 31], _ByteData[counter + 32],
                                                      _ByteData[counter + 33], _ByteData[counter + 34], _ByteData[counter + 35],
                                                      _ByteData[counter + 36], _ByteData[counter + 37], _ByteData[counter + 38],
                                                      _ByteData[counter + 39], _ByteData[counter + 40], _ByteData[counter + 41],
                                                      _ByteData[counter + 42], _ByteData[counter + 43], _ByteData[counter + 44],
                                                      _ByteData[counter + 45], _ByteData[counter + 46], _ByteData[counter + 47],
                                                      _ByteData[counter + 48], _ByteData[counter + 49], _ByteData[counter + 50],
                                                      _ByteData[counter + 51], _ByteData[counter + 52], _ByteData[counter + 53],
                                                      _ByteData[counter + 54], _ByteData[counter + 55], _ByteData[counter + 56],
                                                      _ByteData[counter + 57], _ByteData[counter + 58], _ByteData[counter + 59],
                                                      _ByteData[counter + 60], _ByteData[counter + 61], _ByteData[counter + 62],
                                                      _ByteData[counter + 63]};
							// Keyword 5 uses unicode bit 0 and fills the last of the five keyword
							// entries.
							m_Keywords[4].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[4].ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), keyWord5);
                            counter += 64;
                        }
                        if (m_FieldSelector.IPD_IsBitRised(1))
                        {
                            AddLog(String.Format("Decode:ipClipID pos:{0}", counter));
                            // The clip ID is a four-byte Int32 that exists only in the new style.
                            // The mixed layout has no IP clip ID.
                            m_IPClipID.ForceValue = Int32Extend.IPD_FromByteArray(m_IPClipID.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                            counter += 4;
                        }

                        if (m_FieldSelector.IPD_IsBitRised(26))
                        {
                            AddLog(String.Format("Decode:fillKeyGuid pos:{0}", counter));
                            // The counter advances inside the initializer, so no separate counter
                            // step follows. The fill-key GUID is 16 bytes.
                            m_FillAndKeyGuid.Value = new Guid(new [] {_ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++]});
                        }

                        // From here on the fields are unconditional in the new style. Only a byte
                        // equal to 1 counts as true.
                        AddLog(String.Format("Decode:MetadataWasChanged pos:{0}", counter));
                        // The unconditional tail is 35 bytes: the metadata flag, the asset item
                        // type, two 16-byte GUIDs and the IsLight byte. A new-style buffer must
                        // hold all of them after the optional fields, or the read fails into the
                        // catch.
                        if (_ByteData[counter++] == 1)
                        {
                            // m_MetadataWasChanged is assigned a bool directly rather than through
                            // ForceValue as the wrapped fields are.
                            m_MetadataWasChanged = true;
                        }
                        else
                        {
                            m_MetadataWasChanged = false;
                        }

                        AddLog(String.Format("Decode:AssetItemType pos:{0}", counter));
                        // The byte is cast to AssetItemType with no range check, so any number
                        // becomes an enum value.
                        AssetItemType.ForceValue = (CIPRemoteConstants.AssetItemType) _ByteData[counter];
                        counter ++;

                        AddLog(String.Format("Decode:AssetGuid pos:{0}", counter));
                        // Two 16-byte GUIDs follow back to back: the asset GUID, then the clip
                        // GUID.
                        m_AssetGuid.Value = new Guid(new [] {_ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++]});
                        AddLog(String.Format("Decode:Guid pos:{0}", counter));
                        // The clip GUID's 16 bytes start right where the asset GUID's ended,
                        // because the post-increments inside the first initializer already moved
                        // the counter.
                        m_Guid.Value = new Guid(new [] {_ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++], _ByteData[counter++]});

                        AddLog(String.Format("Decode:IsLight pos:{0}", counter));
                        // IsLight is true only for a byte equal to 1. Any other value, such as 2,
                        // gives false.
                        if (_ByteData[counter++] == 1)
                        {
                            m_IsLight.ForceValue = true;
                        }
                        else
                        {
                            m_IsLight.ForceValue = false;
                        }
                    }
                    #endregion

                    // AudioMode comes after the new-style-only block in wire order, for every
                    // style.
                    if (m_FieldSelector.IPD_IsBitRised(5))
                    {
                        // AudioMode is gated by bit 5 in both the new and the old style.
                        AddLog(String.Format("Decode:AudioMode pos:{0}", counter));
                        // The audio mode is one raw byte, and it is the last field the selector
                        // layout reads.
                        m_AudioMode.ForceValue = _ByteData[counter];
                        counter++;
                    }
                }

                #endregion

                #region " Old Clip Codage or Old-New Clip Codage"

                else
                {
                    // Old and new mixed style: a fixed layout with no selector. The unicode flag
                    // is always the first two bytes.
                    m_UnicodeFlag[0] = _ByteData[counter];
                    // The two unicode flag bytes are copied one at a time into m_UnicodeFlag,
                    // which must already hold at least two entries.
                    m_UnicodeFlag[1] = _ByteData[counter + 1];
                    counter += 2;

                    // VarID is length-prefixed exactly as in the selector layout: one length byte,
                    // then that many bytes of text.
                    int int32TempCalcul = Convert.ToInt32(_ByteData[counter]);
                    counter++;
                    byte[] bAVarID = new byte[int32TempCalcul];
                    Array.Copy(_ByteData, counter, bAVarID, 0, int32TempCalcul);

                    // This overload takes the byte array directly, with bit 13 choosing the
                    // encoding, as the selector layout does through IPD_ToString.
                    VarID.ForceValue = StringExtend.IPD_FromByteArray(VarID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(13), bAVarID);

                    counter += int32TempCalcul;
                    if (VarID.Value != null)
                    {
                        // Whitespace is trimmed at both ends, as in the selector layout.
                        VarID.Value = VarID.Value.Trim();

                    }

                    // As in the new style, the stored serial number is the wire value times ten.
                    LsmSerialNum.ForceValue = (uint)(Int16Extend.IPD_FromByteArray((Int16)0, _ByteData[counter], _ByteData[counter + 1]) * 10);
                    // The Int16 is multiplied as an int before the uint cast. A wire value of 12
                    // gives 120, as in the other layout.
                    counter += 2;

                    // LsmID is read here, before the video format. Its value later decides whether
                    // the low bits of the video format are rewritten.
                    LsmID.ForceValue = Int16Extend.IPD_FromByteArray((Int16)0, _ByteData[counter], _ByteData[counter + 1]);
                    counter += 2;

                    // One byte packs two fields. Bits 7 and 6 give the camera preference, and bits
                    // 5 to 2 give the camera letter counted from 'A' (65). For example, 0x4C gives
                    // preference 1 and camera 'D'.
                    byte tempByte = _ByteData[counter];
                    // This single byte replaces the separate camera and preference bytes of the
                    // selector layout.
                    counter++;
                    // Two bits give a preference from 0 to 3.
                    m_CameraPref.Value = Convert.ToByte((tempByte & 0xC0) >> 6);
                    // Four bits give an offset from 0 to 15, so the camera ranges from 'A' to 'P'.
                    m_Camera.ForceValue = Convert.ToChar(((tempByte & 0x3C) >> 2) + 65);

                    // The louth ID and material ID each advance by a literal 8 here, not by the
                    // size constants the selector layout uses.
                    m_ClipLouthID.Value = StringExtend.IPD_FromByteArray(m_ClipLouthID.Value, m_UnicodeFlag.IPD_IsBitRised(8), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]); counter += 8;
                    // The eight material bytes are kept in dateTemp because they feed both the
                    // text field and the creation-date extraction.
                    byte[] dateTemp = new byte[] {_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]}; counter += 8;
                    m_ClipMaterialID.ForceValue = StringExtend.IPD_FromByteArray(m_ClipMaterialID.ForceValue, false, dateTemp);

                    // As in the selector layout, only ReturnValue is read. Here the creation date
                    // is set on every record, since the material ID is always present.
                    DateTime creationDate = DAStatic.Instance.MXFWrapperStatic.ExtractCreationDateFromMaterialId(dateTemp).ReturnValue;
                    m_MaterialCreationDate.ForceValue = creationDate;

                    // The name is a fixed 24-byte slot decoded with bit 9, without the long-name
                    // form of the new style.
                    m_IPClipName.ForceValue = StringExtend.IPD_FromByteArray(m_IPClipName.ForceValue, m_UnicodeFlag.IPD_IsBitRised(9), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11], _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14], _ByteData[counter + 15], _ByteData[counter + 16], _ByteData[counter + 17], _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20], _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23]);
                    counter += 24;
                    // Only trailing whitespace is removed from the name, as in the selector
                    // layout.
                    IPClipName.Value = IPClipName.Value.TrimEnd();

                    // Bit 11 selects the source louth ID's encoding over its eight bytes.
                    m_SourceLouthID.ForceValue = StringExtend.IPD_FromByteArray(m_SourceLouthID.ForceValue,
                                                                                    m_UnicodeFlag.IPD_IsBitRised(11),
                                                                                    _ByteData[counter], _ByteData[counter + 1],
                                                                                    _ByteData[counter + 2],
                                                                                    _ByteData[counter + 3],
                                                                                    _ByteData[counter + 4],
                                                                                    _ByteData[counter + 5],
                                                                                    _ByteData[counter + 6],
                                                                                    _ByteData[counter + 7]);
                    // The source louth ID advances by a literal 8.
                    counter += 8;

                    // Bit 12 selects the source name's encoding over its 24 bytes.
                    m_SourceName.ForceValue = StringExtend.IPD_FromByteArray(m_SourceName.ForceValue,
                                                                               m_UnicodeFlag.IPD_IsBitRised(12),
                                                                               _ByteData[counter], _ByteData[counter + 1],
                                                                               _ByteData[counter + 2],
                                                                               _ByteData[counter + 3],
                                                                               _ByteData[counter + 4],
                                                                               _ByteData[counter + 5],
                                                                               _ByteData[counter + 6],
                                                                               _ByteData[counter + 7],
                                                                               _ByteData[counter + 8],
                                                                               _ByteData[counter + 9],
                                                                               _ByteData[counter + 10],
                                                                               _ByteData[counter + 11],
                                                                               _ByteData[counter + 12],
                                                                               _ByteData[counter + 13],
                                                                               _ByteData[counter + 14],
                                                                               _ByteData[counter + 15],
                                                                               _ByteData[counter + 16],
                                                                               _ByteData[counter + 17],
                                                                               _ByteData[counter + 18],
                                                                               _ByteData[counter + 19],
                                                                               _ByteData[counter + 20],
                                                                               _ByteData[counter + 21],
                                                                               _ByteData[counter + 22],
                                                                               _ByteData[counter + 23]);
                    // The source name slot advances by a literal 24.
                    counter += 24;

                    // The fill-and-key type byte comes before the fill-and-key louth ID, the same
                    // order as in the selector layout.
                    m_FillAndKeyType.ForceValue = _ByteData[counter];
                    counter ++;
                    // Bit 10 selects the encoding of the fill-and-key louth ID.
                    m_FillAndKeyLouthID.ForceValue = StringExtend.IPD_FromByteArray(m_FillAndKeyLouthID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(10), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]); counter += 8;
                    // These 4 bytes are the session field, skipped as in the new style.
                    counter += 4;
                    // A 16-bit word packs several flags. Bit 9 is the DNxHD 10-bit flag, bits 8
                    // and 7 give the interest level from 0 to 3, bits 6 to 4 give the audio type
                    // from 0 to 7, and bit 3 is the train-valid flag.
                    Int16 int16Temp = Int16Extend.IPD_FromByteArray((Int16)0, _ByteData[counter], _ByteData[counter + 1]);
                    counter += 2;
                    // For example, a word of 0x02E8 gives DNxHD 10-bit true, interest level 1,
                    // audio type 6 and train valid 1.
                    byte tempByte24 = Convert.ToByte((int16Temp & 0x200) >> 9);
                    m_IsDNxHD10b.ForceValue = tempByte24 == 0x01;

                    // The mask 0x180 keeps bits 8 and 7, so the shift by 7 leaves a value from 0
                    // to 3.
                    m_InterestLevel.ForceValue = Convert.ToByte((int16Temp & 0x180) >> 7);
                    // The mask 0x70 keeps bits 6 to 4, so the shift by 4 leaves a value from 0 to
                    // 7.
                    m_AudioType.ForceValue = Convert.ToByte((int16Temp & 0x70) >> 4);
                    m_TrainValid.ForceValue = Convert.ToByte((int16Temp & 0x8) >> 3);

                    // The status byte follows. Its bit 3 overwrites TrainValid, which was just set
                    // from the word above.
                    tempByte = _ByteData[counter];
                    // The status byte follows the 16-bit word directly.
                    counter ++;
                    // The status byte has the same layout and the same decoding as in the selector
                    // branch.
                    byte tempIs3D = Convert.ToByte((tempByte & 0x80) >> 7);
                    byte tempDualStream = Convert.ToByte((tempByte & 0x40) >> 6);
                    byte tempForTimeLine = Convert.ToByte((tempByte & 0x20) >> 5);
                    m_CreatedForTimeLine.ForceValue = tempForTimeLine == 0x01;
                    byte tempBranch = Convert.ToByte((tempByte & 0x10) >> 4);
                    m_TrainValid.ForceValue = Convert.ToByte((tempByte & 0x08) >> 3);
                    byte tempElseCase = Convert.ToByte((tempByte & 0x04) >> 2);
                    byte tempLocalFailure = Convert.ToByte((tempByte & 0x02) >> 1);
                    byte tempBase = Convert.ToByte(tempByte & 0x01);

                    if (tempIs3D == 1)
                    {
                        Is3D.ForceValue = true;
                    }
                    else
                    {
                        Is3D.ForceValue = false;
                    }

                    if (tempDualStream == 1)
                    {
                        DualStream.ForceValue = true;
                    }
                    else
                    {
                        DualStream.ForceValue = false;
                    }

                    // The status flags are tested in priority order: else-case, then base, then
                    // local failure, then branch. The first set bit wins.
                    if (tempElseCase == 1)
                    {
                        DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Elsecase;
                    }
                    else if (tempBase == 1)
                    {
                        DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Base;
                    }
                    else if (tempLocalFailure == 1)
                    {
                        DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Localfailure;
                    }
                    else if (tempBranch == 1)
                    {
                        DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Branch;
                    }
                    else
                    {
                        DiffStatus.ForceValue = CIPRemoteConstants.LsmClipStatus.Undef;
                    }

                    // The order here is protect in, protect out, borne in, borne out. This differs
                    // from the new-style offset order, so the two must not be unified.
                    m_ProtectIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_ProtectIn.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                    // In this layout the four offsets are always present, with no selector bit and
                    // no skipped assignment.
                    counter += 4;

                    // ProtectOut is stored even when it holds uint.MaxValue. The marker is tested
                    // later, when the limit outs are computed.
                    m_ProtectOut.ForceValue = UInt32Extend.IPD_FromByteArray(m_ProtectOut.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                    counter += 4;

                    m_BorneIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_BorneIn.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                    counter += 4;

                    // BorneOut is likewise stored whatever its value. The marker test below only
                    // decides whether the out timecodes and TCDuration are computed.
                    m_BorneOut.ForceValue = UInt32Extend.IPD_FromByteArray(m_BorneOut.ForceValue, _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                    counter += 4;

                    // The two limit-in timecodes are parsed in place, so both objects must already
                    // exist on the clip.
                    counter = m_LimitInTOD.Value.FromByte(counter, _ByteData); 
                    counter = m_LimitInUSR.Value.FromByte(counter, _ByteData);
                    // The primary type byte follows the limit-in timecodes, as in the selector
                    // layout's offset form.
                    PrimaryType.ValueByte = _ByteData[counter];
                    counter++;

                    counter = m_TCSourceTOD.Value.FromByte(counter, _ByteData);
                    counter = m_TCSourceUSR.Value.FromByte(counter, _ByteData);
                    // The source primary type byte ends the timecode section.
                    m_PrimaryTypeTCSource.ValueByte = _ByteData[counter];
                    counter++;

                    // The same rule applies: LimitIn plus (offset minus ProtectIn). Here the out
                    // and duration values are set only when the out offset is not uint.MaxValue.
                    m_TCInTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_BorneIn.Value - m_ProtectIn);
                    // Unlike the offset branch above, this adds a long to a TimeCode with its plus
                    // operator instead of cloning and calling SetIRQ.
                    m_TCInUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_BorneIn.Value - m_ProtectIn);
                    // TCIn is set unconditionally, while TCOut needs an out offset other than the
                    // marker.
                    if (m_BorneOut.Value != UInt32.MaxValue)
                    {
                        // With LimitIn 1000, ProtectIn 50 and BorneOut 250, TCOut is 1200.
                        m_TCOutTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_BorneOut.Value - m_ProtectIn);
                        m_TCOutUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_BorneOut.Value - m_ProtectIn);
                        // TCDuration is computed inside the out-point test here. The offset branch
                        // computes it inside the protect-out test instead.
                        m_TCDuration.ForceValue = Convert.ToInt32(m_TCOutTOD.Value - m_TCInTOD.Value);
                    }

                    // When ProtectOut holds the marker, the limit outs and LimitDuration keep the
                    // values already on the clip.
                    if (m_ProtectOut.Value != UInt32.MaxValue)
                    {
                        // With LimitIn 1000, ProtectIn 50 and ProtectOut 300, LimitOut is 1250.
                        m_LimitOutTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_ProtectOut.Value - m_ProtectIn);
                        m_LimitOutUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_ProtectOut.Value - m_ProtectIn);
                        // LimitDuration comes from TimeCode's minus operator converted to int.
                        m_LimitDuration.ForceValue = Convert.ToInt32(m_LimitOutTOD.Value - m_LimitInTOD.Value);
                    }

                    // The five keywords follow as fixed 12-byte slots with no selector bits, each
                    // taking its encoding from the same unicode bit as in the selector layout.
                    m_Keywords[0].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[0].ForceValue, m_UnicodeFlag.IPD_IsBitRised(4), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]);
                    counter += 12;
                    m_Keywords[1].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[1].ForceValue, m_UnicodeFlag.IPD_IsBitRised(3), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]);
                    counter += 12;
                    m_Keywords[2].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[2].ForceValue, m_UnicodeFlag.IPD_IsBitRised(2), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]);
                    counter += 12;
                    m_Keywords[3].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[3].ForceValue, m_UnicodeFlag.IPD_IsBitRised(1), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]);
                    counter += 12;
                    m_Keywords[4].ForceValue = StringExtend.IPD_FromByteArray(m_Keywords[4].ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8], _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11]);
                    // The five slots take 60 bytes in all, whatever their content.
                    counter += 12;

                    // Aspect ratio is one raw byte, as in the selector layout.
                    m_AspectRatio.ForceValue = _ByteData[counter];
                    counter++;

                    // The video format byte goes into tempByte first, so it can be adjusted before
                    // it is stored.
                    tempByte = _ByteData[counter];
                    counter++;
                    // For clips whose LsmID is 0, any format whose low 3 bits are not MPEG has
                    // those bits replaced by DV NTSC or DV PAL, chosen by the TCNoDrop value; the
                    // upper bits are kept.
                    if (m_LsmID.Value == 0)
                    {
						// Only the low three bits are tested. For example, 0x2A has low bits 2,
						// and unless 2 is the MPEG code, the mask leaves 0x28 before the DV code
						// is added.
						if ((tempByte & 0x7) != (byte) CIPRemoteConstants.LsmClipVideoFormat.MPEG)
                        {
                            tempByte = (Byte)(tempByte & 0xF8);
                            // TCNoDrop is not read from this record, so the value already on the
                            // clip decides. Any value other than 1 selects DV NTSC, and 1 selects
                            // DV PAL.
                            if (m_TCNoDrop.Value != 1)
                            {
								tempByte = (Byte) (tempByte | (byte) CIPRemoteConstants.LsmClipVideoFormat.DVNTSC);
                            }
                            else
                            {
								tempByte = (Byte) (tempByte | (byte) CIPRemoteConstants.LsmClipVideoFormat.DVPAL);
                            }
                        }
                        m_VideoFormat.ForceValue = tempByte;
                    }
                    else
                    {
                        // A clip with a nonzero LsmID keeps the format byte as received.
                        m_VideoFormat.ForceValue = tempByte;
                    }

                    // The video format byte was consumed into tempByte above, so the frequency
                    // byte follows directly.
                    m_VideoFrequency.ForceValue = _ByteData[counter];
                    counter++;
                    m_VideoCompressionType.ForceValue = _ByteData[counter];
                    counter++;
                    // The compression rate is two bytes read as UInt16, as in the selector layout.
                    m_VideoCompressionRate.ForceValue = UInt16Extend.IPD_FromByteArray(m_VideoCompressionRate.ForceValue, _ByteData[counter], _ByteData[counter + 1]);
                    counter += 2;	
                    // NbChannelAV takes the raw byte through ValueByte.
                    m_NbChannelAV.ValueByte = _ByteData[counter];
                    counter++;
                    m_XFileStatus.ForceValue = _ByteData[counter];
                    counter++;
                    // The clip version is a signed 16-bit value.
                    m_CClipVersion.ForceValue = Int16Extend.IPD_FromByteArray(m_CClipVersion.ForceValue, _ByteData[counter], _ByteData[counter + 1]);
                    counter += 2;
                    int16Temp = 0;
                    // The protected status is cast straight to its enum from the 16-bit value.
                    m_ProtectedStatus.ForceValue = (CIPRemoteConstants.LsmClipProtectedStatus) Int16Extend.IPD_FromByteArray(int16Temp, _ByteData[counter], _ByteData[counter + 1]);
                    counter += 2;
                    // AudioMode is the last byte of the mixed layout, so the counter now points
                    // just past the record.
                    m_AudioMode.ForceValue = _ByteData[counter];
                    counter++;
                }

                #endregion

                // This entry is written only when the decode reaches its end without an exception.
                AddLog("Stop FromByte");
            }
            catch (System.Exception exception)
            {
                // On any failure, including a read past the end of the buffer, the exception is
                // logged and the counter jumps to the buffer end, so the caller stops decoding.
                // Fields set before the failure are left in place.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // For example, a 500-byte buffer that fails at offset 300 returns 500, not 300, so
                // the caller sees the whole buffer as consumed.
                counter = _ByteData.Length;
            }
            // On success this is _StartCounterSource plus the bytes of this record. A record
            // starting at 100 that consumes 250 bytes returns 350.
            return counter;
        }
    }
}
