/*
 * Converts EDL effect tags to and from XML elements, and holds edit-level metadata for an EDL as
 * plain get/set properties. ToXML writes one effect element: a type attribute, a tag offset, and a
 * parameter block of key/value pairs whose content depends on the effect type and the EDL type. In
 * STANDARD mode the written type and matrix come from the effect's Param string. In other modes
 * the enum name is written as is and values are read from ParamByte. TryParse reads that layout
 * back, then rebuilds Param and ParamByte for the parsed type, using StrToTagType and
 * StrToTagLinkType to map case-insensitive names to enum values. Both methods catch every
 * exception and log it; ToXML still returns the element built so far, while TryParse adds an error
 * code and returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CAVSP;
using CLog = Log.CLog;
using IpdDataObject;
using StatusPollingII;
using TimeLineObjects;
using RenlaNix;
using MonitoringManager;
using MetadataII;
using System.Windows.Forms;
using BinManager;

namespace EdlManager
{
    public partial class EdlManager
    {
        #region MEMBERS

        #region MEMBERS

        public partial class CEdlEffect
        {
            /// <summary>
            /// Character codes in this string are read as bytes by ToXML: index 0 for video_hide,
            /// and the first eight for the silenced-channel matrix. TryParse rebuilds it per type.
            /// An empty value makes those index reads throw, which ToXML catches and logs.
            /// </summary>
            private string m_param = "";
            /// <summary>
            /// ToXML writes a description pair only when this is non-null and not just whitespace.
            /// </summary>
            private string m_description = "";
            private byte m_videoFormat = 1;

            /// <summary>
            /// ToXML writes the freeze marker only when this equals ElemFreezeModeFreeze, and
            /// TryParse sets that value when it finds the freeze key. Any other value produces a
            /// freeze element with no parameter block.
            /// </summary>
            private CIPRemoteConstants.ElemFreezeMode m_freezeType = CIPRemoteConstants.ElemFreezeMode.ElemFreezeModeNone;

            #region METHODES

            /// <summary>
            /// Procedure permettant de sérialiser un effet
            /// </summary>
            /// <param name="_doc"></param>
            /// <returns></returns>
            public static System.Xml.XmlElement ToXML(System.Xml.XmlDocument _doc, CEdlEffect _effect, EdlTypeEnum _Type)
            {
                // Created before the try block so that it can be returned even when a later step
                // throws; the caller then gets an element holding only the children appended
                // before the failure.
                XmlElement xmlNode = _doc.CreateElement(XML_TORBETOR_EFFECT);
                try
                {
                    if (_Type == EdlTypeEnum.STANDARD)
                    {
                        // These flags are filled only for audio_swap effects, so for every other
                        // type they stay false and the type attribute is chosen by Type alone.
                        bool isSwap = false;
                        bool isUnMute = false;
                        bool isSilencedChannelFlag = false;

                        if (_effect.Type == effectType.audio_swap)
                        {
                            // Fills the three flags by reference from the characters of Param.
                            PlaylistControler.CPlaylistControler.GetIsMuteTag(_effect.Param.ToCharArray(), ref isSwap, ref isUnMute, ref isSilencedChannelFlag);
                        }

                        // The order of checks matters: the unmute flag is tested before the swap
                        // flag, so an audio_swap effect is written as audio_mute_off or
                        // audio_mute_on when a flag is set, and as audio_swap only when neither
                        // is. Types with no branch below, such as audio_out_level, get no type
                        // attribute in STANDARD mode.
                        if (isUnMute == true)
                        {
                            xmlNode.SetAttribute("type", effectType.audio_mute_off.ToString());
                        }
                        else if ((isSwap == true) || (_effect.Type == effectType.audio_mute_on))
                        {
                            xmlNode.SetAttribute("type", effectType.audio_mute_on.ToString());
                        }
                        else if (_effect.Type == effectType.video_hide)
                        {
                            char[] param = _effect.Param.ToCharArray();
                            // Only a first character of exactly 0x01 gives video_hide_on; any
                            // other value, including 0x00, gives video_hide_off. This matches
                            // TryParse, which puts 0x01 or 0x00 at index 0.
                            if (param[0] == Convert.ToChar(0x01))
                            {
                                xmlNode.SetAttribute("type", effectType.video_hide_on.ToString());
                            }
                            else
                            {
                                xmlNode.SetAttribute("type", effectType.video_hide_off.ToString());
                            }
                        }
                        else if (_effect.Type == effectType.audio_swap)
                        {
                            xmlNode.SetAttribute("type", effectType.audio_swap.ToString());
                        }
                        else if (_effect.Type == effectType.audio_in_level)
                        {
                            xmlNode.SetAttribute("type", effectType.audio_in_level.ToString());
                        }
                        else if (_effect.Type == effectType.freeze)
                        {
                            xmlNode.SetAttribute("type", effectType.freeze.ToString());
                        }

                        // Freeze effects skip the tag offset and the key/value block entirely;
                        // they get at most the freeze marker in the else branch.
                        if (_effect.Type != effectType.freeze)
                        {
                            // Written as decimal text; TryParse reads it back with
                            // Convert.ToUInt32.
                            XmlElement xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TAGOFFSET);
                            xmlTempElem.InnerText = _effect.TcOffset.ToString();
                            xmlNode.AppendChild(xmlTempElem);


                            // The parameter element holds a flat sequence in which each key
                            // element is followed directly by its typed value element. TryParse
                            // depends on this: it reads the value at the index right after the
                            // key.
                            XmlElement xmlTempElemFirstParameter = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);
                            xmlNode.AppendChild(xmlTempElemFirstParameter);

                            // The position is written as the enum name in a string value, and
                            // StrToTagLinkType maps it back case-insensitively.
                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                            xmlTempElem.InnerText = XML_TORBETOR_EDL_TAGPOSITION;
                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                            xmlTempElem.InnerText = _effect.Position.ToString();
                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                            // This pair is written only when a delay is set, and its key text is
                            // the delay type's own enum name. TryParse has no branch for such a
                            // key, so the delay type and advance are not set from XML.
                            if (_effect.DelayType != CIPRemoteConstants.MacroCommandeDelayType.TAG_LINK_DELAY_NONE)
                            {
                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = _effect.DelayType.ToString();
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElem.InnerText = _effect.DelayAdvance.ToString();
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            }

                            // Whitespace-only descriptions are skipped. TryParse does not read a
                            // description key back.
                            if ((_effect.Description != null) && (_effect.Description.Trim() != ""))
                            {
                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_DESCRIPTION;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                                xmlTempElem.InnerText = _effect.Description;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            }

                            // For audio_swap the duration is decoded from the Param characters by
                            // GetFiedEffectDurationOfTag, not taken from the Duration property.
                            if (_effect.Type == effectType.audio_swap)
                            {

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_DURATION;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElem.InnerText = PlaylistControler.CPlaylistControler.GetFiedEffectDurationOfTag(_effect.Param.ToCharArray()).ToString();
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            }
                            else if (_effect.Type == effectType.audio_mute_on)
                            {
                                // For audio_mute_on the duration comes from the Duration property.
                                // TryParse also stores this value in Param positions 16 and 17
                                // when it rebuilds a mute-on effect.
                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_DURATION;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElem.InnerText = _effect.Duration.ToString();
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            }
                            else if (_effect.Type == effectType.freeze)
                            {
                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_DURATION;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElem.InnerText = _effect.Duration.ToString();
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            }

                            // The flag can only be true for audio_swap effects. The matrix is the
                            // first eight Param characters, each cast to byte, which keeps only
                            // the low 8 bits (char 0x0105 becomes 5). A Param shorter than eight
                            // characters throws, and the exception is caught and logged.
                            if (isSilencedChannelFlag == true)
                            {

                                char[] param = _effect.Param.ToCharArray();

                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_MATRIX;

                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                                XmlElement xmlTempElemMatrix = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);

                                XmlElement xmlTempElemMatrixRow = null;
                                for (int i = 0; i < 8; i++)
                                {
                                    xmlTempElemMatrixRow = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                    xmlTempElemMatrixRow.InnerText = ((byte)param[i]).ToString();
                                    xmlTempElemMatrix.AppendChild(xmlTempElemMatrixRow);
                                }

                                xmlTempElemFirstParameter.AppendChild(xmlTempElemMatrix);
                            }
                            else if (_effect.Type == effectType.audio_in_level)
                            {
                                // A silenced-channel matrix takes priority. Otherwise an
                                // audio_in_level effect writes its levels as a matrix of eight
                                // integers.
                                xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem.InnerText = XML_TORBETOR_EDL_MATRIX;

                                xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                                XmlElement xmlTempElemMatrix = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);

                                XmlElement xmlTempElemMatrixRow = null;
                                // ParamByte is overwritten here from Param, so serialising an
                                // audio_in_level effect also changes the effect object passed in.
                                _effect.ParamByte = PlaylistControler.CPlaylistControler.ParamStrToByteArray(_effect.Param);

                                // i advances by two each pass (0, 2, …, 14), so the 16 bytes are
                                // read as eight pairs (0,1), (2,3) … (14,15), each pair giving one
                                // Int16. ParamByte needs at least 16 bytes, or the indexing throws
                                // and is logged.
                                for (int i = 0; i < 16; i++, i++)
                                {
                                    xmlTempElemMatrixRow = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                    xmlTempElemMatrixRow.InnerText = CConvert.Converter.ByteArrayToInt16(new byte[] { _effect.ParamByte[i], _effect.ParamByte[i + 1] }).ToString();
                                    xmlTempElemMatrix.AppendChild(xmlTempElemMatrixRow);
                                }

                                xmlTempElemFirstParameter.AppendChild(xmlTempElemMatrix);
                            }
                        }
                        else
                        {
                            // Only the freeze mode gets a parameter block. It holds the freeze key
                            // followed by an element whose name is "true", with no text. TryParse
                            // sets the freeze mode from the key alone and does not look at the
                            // element after it.
                            if (_effect.FreezeType == CIPRemoteConstants.ElemFreezeMode.ElemFreezeModeFreeze)
                            {

                                XmlElement xmlTempElemFirstParameter = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);
                                xmlNode.AppendChild(xmlTempElemFirstParameter);

                                XmlElement xmlTempElem2 = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                xmlTempElem2.InnerText = XML_TORBETOR_FREEZE_TYPE;
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem2);

                                xmlTempElem2 = _doc.CreateElement("true");
                                xmlTempElemFirstParameter.AppendChild(xmlTempElem2);
                            }
                        }
                    }
                    else
                    {
                        // Outside STANDARD mode the type is written as the enum name unchanged, so
                        // every type, including audio_out_level, gets a type attribute, and freeze
                        // effects also get an offset and position.
                        xmlNode.SetAttribute("type", _effect.Type.ToString());

                        // Same offset and position layout as the STANDARD path. No delay or
                        // description pairs are written here.
                        XmlElement xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TAGOFFSET);
                        xmlTempElem.InnerText = _effect.TcOffset.ToString();
                        xmlNode.AppendChild(xmlTempElem);

                        XmlElement xmlTempElemFirstParameter = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);
                        xmlNode.AppendChild(xmlTempElemFirstParameter);

                        xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        xmlTempElem.InnerText = XML_TORBETOR_EDL_TAGPOSITION;
                        xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                        xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                        xmlTempElem.InnerText = _effect.Position.ToString();
                        xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                        if (_effect.Type == effectType.audio_swap)
                        {
                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                            xmlTempElem.InnerText = XML_TORBETOR_EDL_DURATION;
                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);

                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                            // The swap duration is taken from ParamByte positions 16 and 17 as one
                            // Int16, so ParamByte must hold at least 18 bytes.
                            xmlTempElem.InnerText = CConvert.Converter.ByteArrayToInt16(new byte[] { _effect.ParamByte[16], _effect.ParamByte[17] }).ToString();
                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                        }

                        // Unlike the STANDARD silenced-channel path, which reads Param characters,
                        // this matrix writes the first eight ParamByte values as they are.
                        if (_effect.Type == effectType.audio_swap)
                        {
                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                            xmlTempElem.InnerText = XML_TORBETOR_EDL_MATRIX;

                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            XmlElement xmlTempElemMatrix = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);

                            XmlElement xmlTempElemMatrixRow = null;
                            for (int i = 0; i < 8; i++)
                            {
                                xmlTempElemMatrixRow = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElemMatrixRow.InnerText = _effect.ParamByte[i].ToString();
                                xmlTempElemMatrix.AppendChild(xmlTempElemMatrixRow);
                            }

                            xmlTempElemFirstParameter.AppendChild(xmlTempElemMatrix);
                        }
                        else if ((_effect.Type == effectType.audio_in_level) || (_effect.Type == effectType.audio_out_level))
                        {
                            xmlTempElem = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                            xmlTempElem.InnerText = XML_TORBETOR_EDL_MATRIX;

                            xmlTempElemFirstParameter.AppendChild(xmlTempElem);
                            XmlElement xmlTempElemMatrix = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);

                            XmlElement xmlTempElemMatrixRow = null;
                            for (int i = 0; i < 16; i++, i++)
                            {
                                xmlTempElemMatrixRow = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                                xmlTempElemMatrixRow.InnerText = CConvert.Converter.ByteArrayToInt16(new byte[] { _effect.ParamByte[i], _effect.ParamByte[i + 1] }).ToString();
                                xmlTempElemMatrix.AppendChild(xmlTempElemMatrixRow);
                            }

                            xmlTempElemFirstParameter.AppendChild(xmlTempElemMatrix);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logged only; the caller gets no error signal. For example, if the matrix
                    // step throws, the returned element keeps its type, offset and position but
                    // has no matrix.
                    CLog.Log.AddException(m_LogType, e);
                }

                return xmlNode;
            }

            /// <summary>
            /// Parse un elem XML, CEffet
            /// </summary>
            /// <param name="_xmlElem">element a parser</param>
            /// <param name="_errors">retour des erreurs</param>
            /// <returns>Renvoi true en cas de sucès, false sinon</returns>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, out CEdlEffect _effect, out List<XMLReturnCode> _errors)
            {
                // retValue is set to false when parsing throws; the exception is logged and
                // reported in _errors, leaving the effect partly filled or null.
                bool retValue = true;
                System.Xml.XmlElement xmlTagElement;
                List<XMLReturnCode> _errs = new List<RenlaNix.XMLReturnCode>();

                // Both outputs are assigned before the try so that they are set on every return
                // path, including when an exception is caught.
                _effect = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // If the constructor throws, _effect stays null and the method returns false.
                    _effect = new CEdlEffect();
                    String tagType = "";
                    // Stays 0 when no duration pair is present, and is still used below to fill
                    // the duration bytes of mute and swap parameters.
                    int durationValue = 0;
                    // Stays null unless a matrix pair with an array value is found. The rebuild
                    // steps below check for null and for an empty list before using it.
                    List<int> matrix = null;
                    // Type is assigned only when the attribute exists; otherwise it keeps whatever
                    // value the new effect started with.
                    if (_xmlElem.HasAttribute("type"))
                    {
                        tagType = _xmlElem.GetAttribute("type");
                        _effect.Type = _effect.StrToTagType(tagType);
                    }

                    if (_xmlElem.ChildNodes != null)
                    {
                        for (int i = 0; i < _xmlElem.ChildNodes.Count; i++)
                        {
                            // Every child is cast to XmlElement. A comment or text child throws
                            // InvalidCastException, which is caught, so the whole parse returns
                            // false.
                            xmlTagElement = (XmlElement)_xmlElem.ChildNodes[i];
                            // Element names are compared in lower case on both sides; children
                            // with any other name are ignored.
                            if (xmlTagElement.LocalName.ToLower() == XML_TORBETOR_EDL_TAGOFFSET.ToLower())
                            {
                                // Non-numeric or negative text makes Convert.ToUInt32 throw
                                // (FormatException or OverflowException), which ends the parse
                                // with false.
                                _effect.TcOffset = Convert.ToUInt32(xmlTagElement.InnerText);
                            }
                            else if (xmlTagElement.LocalName.ToLower() == XML_TORBETOR_EDL_PARAMETER.ToLower())
                            {
                                // Walks the key/value sequence. When a key is recognised and its
                                // value has the expected element name, j++ consumes the value. The
                                // value of an unrecognised key is not consumed and is examined on
                                // the next pass as a non-key element.
                                for (int j = 0; j < xmlTagElement.ChildNodes.Count; j++)
                                {
                                    XmlElement xmlParamElem = (XmlElement)xmlTagElement.ChildNodes[j];

                                    if (xmlParamElem.LocalName.ToLower() == XML_TORBETOR_EDL_KEY.ToLower())
                                    {
                                        if (xmlParamElem.InnerText.ToLower() == XML_TORBETOR_EDL_TAGPOSITION.ToLower())
                                        {
                                            // When the key is the last child, ChildNodes[j + 1] is
                                            // null and reading LocalName throws, which is caught.
                                            // If the value is not a string element, Position keeps
                                            // its previous value.
                                            XmlElement xmlTypeElem = (XmlElement)xmlTagElement.ChildNodes[j + 1];
                                            if (xmlTypeElem.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_STRING.ToLower())
                                            {
                                                _effect.Position = _effect.StrToTagLinkType(xmlTypeElem.InnerText);
                                                j++;
                                            }

                                        }
                                        else if (xmlParamElem.InnerText.ToLower() == XML_TORBETOR_EDL_DURATION.ToLower())
                                        {
                                            XmlElement xmlTypeElem = (XmlElement)xmlTagElement.ChildNodes[j + 1];
                                            if (xmlTypeElem.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                            {
                                                // durationValue keeps the signed value for the
                                                // parameter bytes built below, while Duration
                                                // receives it cast to uint.
                                                durationValue = Convert.ToInt32(xmlTypeElem.InnerText);
                                                _effect.Duration = (uint)durationValue;
                                                j++;
                                            }
                                        }
                                        else if (xmlParamElem.InnerText.ToLower() == XML_TORBETOR_EDL_MATRIX.ToLower())
                                        {
                                            XmlElement xmlTypeElem = (XmlElement)xmlTagElement.ChildNodes[j + 1];
                                            if (xmlTypeElem.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_ARRAY.ToLower())
                                            {
                                                // A later matrix pair replaces an earlier one. Only
                                                // integer elements are collected, so children with
                                                // other names are skipped, and each integer's text
                                                // must parse as Int32.
                                                matrix = new List<int>();
                                                foreach (XmlNode node in xmlTypeElem.ChildNodes)
                                                {
                                                    if (node is XmlElement && node.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                                    {
                                                        matrix.Add(Convert.ToInt32(node.InnerText));
                                                    }
                                                }

                                                j++;
                                            }

                                        }
                                        else if (xmlParamElem.InnerText.ToLower() == XML_TORBETOR_FREEZE_TYPE.ToLower())
                                        {
                                            // Nothing is consumed here, so the element after the
                                            // freeze key is left to the next pass of the loop.
                                            _effect.FreezeType = CIPRemoteConstants.ElemFreezeMode.ElemFreezeModeFreeze;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // With every pair read, Param and ParamByte are rebuilt according to the type.
                    // Types with no branch here, such as freeze, audio_level_change and unknown,
                    // keep the parameters they already had.
                    if (_effect.Type == effectType.video_hide_off)
                    {

                        // Eleven zeroed positions. Index 0 is the on/off flag that ToXML tests,
                        // and for hide-off it stays 0x00.
                        char[] paramLeft = new char[11];
                        byte[] paramByteLeft = new byte[11];
                        for (int i = 0; i < paramLeft.Length; i++)
                        {
                            paramLeft[i] = Convert.ToChar(0x00);
                            paramByteLeft[i] = Convert.ToByte(0x00);
                        }
                        paramLeft[0] = Convert.ToChar(0x00);
                        paramByteLeft[0] = Convert.ToByte(0x00);

                        _effect.Param = new string(paramLeft);
                        _effect.ParamByte = paramByteLeft;
                    }
                    else if (_effect.Type == effectType.video_hide_on)
                    {

                        char[] paramLeft = new char[11];
                        byte[] paramByteLeft = new byte[11];
                        for (int i = 0; i < paramLeft.Length; i++)
                        {
                            paramLeft[i] = Convert.ToChar(0x00);
                            paramByteLeft[i] = Convert.ToByte(0x00);
                        }
                        // 0x01 at index 0 is exactly the value ToXML's video_hide check treats as
                        // on.
                        paramLeft[0] = Convert.ToChar(0x01);
                        paramByteLeft[0] = Convert.ToByte(0x01);

                        _effect.Param = new string(paramLeft);
                        _effect.ParamByte = paramByteLeft;
                    }
                    else if (_effect.Type == effectType.audio_mute_on)
                    {

                        // Eighteen zeroed positions, with the duration stored in the last two.
                        char[] paramFreeze = new char[18];
                        byte[] paramByteFreeze = new byte[18];
                        for (int y = 0; y < paramFreeze.Length; y++)
                        {
                            paramFreeze[y] = Convert.ToChar(0x00);
                            paramByteFreeze[y] = Convert.ToByte(0x00);
                        }

                        // The low byte goes to index 16 and the next byte to index 17; bits above
                        // 16 are dropped. For example, 300 (0x012C) stores 0x2C and 0x01, while
                        // 70000 (0x11170) stores 0x70 and 0x11, which reads back as 4464.
                        paramFreeze[16] = Convert.ToChar((durationValue & 0x00ff));
                        paramFreeze[17] = Convert.ToChar(((durationValue & 0xff00) >> 8));

                        _effect.Param = new string(paramFreeze);
                        _effect.ParamByte = paramByteFreeze;
                    }
                    else if (_effect.Type == effectType.audio_mute_off)
                    {

                        // Positions 0–7 are set to the values 1 to 8 in order, positions 8–15 stay
                        // zero, and 16–17 take the duration low byte then high byte, as in the
                        // mute-on case.
                        char[] paramLeft = new char[18];
                        byte[] paramByteLeft = new byte[18];
                        for (int i = 0; i < paramLeft.Length; i++)
                        {
                            paramLeft[i] = Convert.ToChar(0x00);
                            paramByteLeft[i] = Convert.ToByte(0x00);
                        }

                        paramLeft[0] = Convert.ToChar(0x01);
                        paramByteLeft[0] = Convert.ToByte(0x01);
                        paramLeft[1] = Convert.ToChar(0x02);
                        paramByteLeft[1] = Convert.ToByte(0x02);
                        paramLeft[2] = Convert.ToChar(0x03);
                        paramByteLeft[2] = Convert.ToByte(0x03);
                        paramLeft[3] = Convert.ToChar(0x04);
                        paramByteLeft[3] = Convert.ToByte(0x04);
                        paramLeft[4] = Convert.ToChar(0x05);
                        paramByteLeft[4] = Convert.ToByte(0x05);
                        paramLeft[5] = Convert.ToChar(0x06);
                        paramByteLeft[5] = Convert.ToByte(0x06);
                        paramLeft[6] = Convert.ToChar(0x07);
                        paramByteLeft[6] = Convert.ToByte(0x07);
                        paramLeft[7] = Convert.ToChar(0x08);
                        paramByteLeft[7] = Convert.ToByte(0x08);

                        paramLeft[16] = Convert.ToChar((durationValue & 0x00ff));
                        paramLeft[17] = Convert.ToChar(((durationValue & 0xff00) >> 8));

                        _effect.Param = new string(paramLeft);
                        _effect.ParamByte = paramByteLeft;
                    }
                    else if (_effect.Type == effectType.audio_swap)
                    {
                        string paramLeft = "";
                        string paramLeftMatrix = "";
                        // Param and ParamByte are rebuilt only when a non-empty matrix was parsed;
                        // otherwise the swap effect keeps its previous parameters.
                        if ((matrix != null) && (matrix.Count > 0))
                        {
                            // Sized by TAG_MAX_PARAM_SIZE. More matrix entries than that throws
                            // IndexOutOfRangeException, and any value outside 0–255 makes
                            // Convert.ToByte throw OverflowException; both end the parse with
                            // false.
                            byte[] paramByteLeft = new byte[(int)IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE];
                            int k = 0;
                            foreach (int matrixValue in matrix)
                            {
                                // Each entry adds "A", its value and "*". For example, values 1 to
                                // 8 give "A1*A2*A3*A4*A5*A6*A7*A8*".
                                paramLeft += "A" + matrixValue.ToString() + "*";
                                paramByteLeft[k] = Convert.ToByte(matrixValue);
                                k++;
                            }

                            // With eight single-digit values the string is 24 characters long, so
                            // keeping 23 drops only the trailing "*". A string shorter than 23
                            // characters, such as one from fewer than eight entries, makes
                            // Substring throw, and the parse returns false.
                            paramLeftMatrix = paramLeft.Substring(0, 23);

                            // The string passed on is the matrix, "*", then the duration, for
                            // example "A1*A2*A3*A4*A5*A6*A7*A8*300". The character array that
                            // getSwapAudio returns becomes the new Param.
                            _effect.Param = new string(PlaylistControler.CPlaylistControler.getSwapAudio(paramLeftMatrix + '*' + durationValue));
                            _effect.ParamByte = paramByteLeft;
                        }

                    }
                    else if (_effect.Type == effectType.audio_in_level)
                    {
                        if ((matrix != null) && (matrix.Count > 0))
                        {
                            // Only the first matrix value is used, cast to short. ParamByte is
                            // built from it, and Param is then derived from ParamByte so the two
                            // stay in step.
                            _effect.ParamByte = TimeLineUtil.ShortToByteParam((short)matrix[0]);
                            _effect.Param = PlaylistControler.CPlaylistControler.ParamByteToString(_effect.ParamByte);
                        }
                    }
                    else if (_effect.Type == effectType.audio_out_level)
                    {
                        if ((matrix != null) && (matrix.Count > 0))
                        {
                            // Only ParamByte is set for output levels; this is the array the
                            // non-standard ToXML path reads the levels from.
                            _effect.ParamByte = TimeLineUtil.ShortToByteParam((short)matrix[0]);
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                    // The error carries the exception message and the effect element name. _effect
                    // is returned as far as it was filled before the exception.
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, e.Message, XML_TORBETOR_EFFECT, string.Empty));
                    retValue = false;
                }

                return retValue;
            }

            /// <summary>
            /// Procedure permettant de convertir un string en type d'un tag
            /// </summary>
            /// <returns></returns>
            private effectType StrToTagType(string _Type)
            {
                // This default is returned only when _Type is null, because ToLower then throws
                // and the exception is caught. Any non-null name that matches none of the branches
                // gives unknown.
                effectType TagType = effectType.audio_swap;

                try
                {

                    // Each branch compares the lower-cased input with the lower-cased enum name,
                    // and the first match wins, so "Audio_Swap" and "audio_swap" both map to
                    // audio_swap.
                    if (_Type.ToLower() == effectType.video_hide_off.ToString().ToLower())
                    {
                        TagType = effectType.video_hide_off;
                    }
                    else if (_Type.ToLower() == effectType.video_hide_on.ToString().ToLower())
                    {
                        TagType = effectType.video_hide_on;
                    }
                    else if (_Type.ToLower() == effectType.audio_mute_off.ToString().ToLower())
                    {
                        TagType = effectType.audio_mute_off;
                    }
                    else if (_Type.ToLower() == effectType.audio_mute_on.ToString().ToLower())
                    {
                        TagType = effectType.audio_mute_on;
                    }
                    else if (_Type.ToLower() == effectType.audio_swap.ToString().ToLower())
                    {
                        TagType = effectType.audio_swap;
                    }
                    else if (_Type.ToLower() == effectType.audio_in_level.ToString().ToLower())
                    {
                        TagType = effectType.audio_in_level;
                    }
                    else if (_Type.ToLower() == effectType.audio_level_change.ToString().ToLower())
                    {
                        TagType = effectType.audio_level_change;
                    }
                    else if (_Type.ToLower() == effectType.audio_out_level.ToString().ToLower())
                    {
                        TagType = effectType.audio_out_level;
                    }
                    else if (_Type.ToLower() == effectType.freeze.ToString().ToLower())
                    {
                        TagType = effectType.freeze;
                    }
                    else
                    {
                        TagType = effectType.unknown;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return TagType;
            }
            /// <summary>
            /// Procedure permettant de convertir un string en type d'un linktag
            /// </summary>
            /// <returns></returns>
            private CIPRemoteConstants.MacroCommandeLinkType StrToTagLinkType(string _Type)
            {
                // Returned for null input and for any name that is not one of the three link
                // types, so an unrecognised position is read as the beginning.
                CIPRemoteConstants.MacroCommandeLinkType LinkType = CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_BEGINNING;
                try
                {
                    if (_Type.ToLower() == CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_BEGINNING.ToString().ToLower())
                    {
                        LinkType = CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_BEGINNING;
                    }
                    else if (_Type.ToLower() == CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_END.ToString().ToLower())
                    {
                        LinkType = CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_END;
                    }
                    else if (_Type.ToLower() == CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_RELEASE.ToString().ToLower())
                    {
                        LinkType = CIPRemoteConstants.MacroCommandeLinkType.TAG_LINK_RELEASE;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return LinkType;
            }



            #endregion
        }

        public partial class CEdlEditInfoMetadata
        {
            /// <summary>
            /// Every list property below returns and accepts the list object itself, so changes a
            /// caller makes to a returned list are seen by this metadata object too.
            /// </summary>
            private List<int> m_xtList;
            private List<Keyword> m_keywordList;
            private int m_profileID;
            private string m_tapeId;
            private string m_owner;
            private int m_gangPosition;
            private CIPRemoteConstants.FillAndKeyType m_fillAndKeyType;
            private List<Bin> m_bins;
            private int m_estimatedDuration;
            private List<CBin> m_cbins;
            private MetadataController m_metadataCtrl;
            private CIPRemoteConstants.EdlExportMode m_exportMode;
            private EdlTypeEnum m_edlType;


            public List<int> XtList
            {
                get { return m_xtList; }
                set { m_xtList = value; }
            }

            public List<CBin> Cbins
            {
                get { return m_cbins; }
                set { m_cbins = value; }
            }

            public List<Keyword> KeywordList
            {
                get { return m_keywordList; }
                set { m_keywordList = value; }
            }

            public int ProfileID
            {
                get { return m_profileID; }
                set { m_profileID = value; }
            }

            public string TapeId
            {
                get { return m_tapeId; }
                set { m_tapeId = value; }
            }

            public string Owner
            {
                get { return m_owner; }
                set { m_owner = value; }
            }

            public Guid GangGuid
            {
                get { return m_gangGuid; }
                set { m_gangGuid = value; }
            }

            public int GangPosition
            {
                get { return m_gangPosition; }
                set { m_gangPosition = value; }
            }

            public Guid FillAndKeyGuid
            {
                get { return m_fillAndKeyGuid; }
                set { m_fillAndKeyGuid = value; }
            }

            public CIPRemoteConstants.FillAndKeyType FillAndKeyType
            {
                get { return m_fillAndKeyType; }
                set { m_fillAndKeyType = value; }
            }

            public List<Bin> Bins
            {
                get { return m_bins; }
                set { m_bins = value; }
            }

            public int EstimatedDuration
            {
                get { return m_estimatedDuration; }
                set { m_estimatedDuration = value; }
            }

            public DateTime LastModificationDate
            {
                get { return m_lastModificationDate; }
                set { m_lastModificationDate = value; }
            }

            public MetadataController MetadataCtrl
            {
                get { return m_metadataCtrl; }
                set { m_metadataCtrl = value; }
            }

            public int PlaylistID
            {
                get { return m_playlistID; }
                set { m_playlistID = value; }
            }

            public CIPRemoteConstants.EdlExportMode ExportMode
            {
                get { return m_exportMode; }
                set { m_exportMode = value; }
            }

            /// <summary>
            /// Reads and writes m_publishGroupName directly, so null or a shared list are stored as
            /// given.
            /// </summary>
            public List<string> PublishGroupNames
            {
                get { return m_publishGroupName; }
                set { m_publishGroupName = value; }
            }

            public EdlTypeEnum EdlType
            {
                get { return m_edlType; }
                set { m_edlType = value; }
            }
        }
        #endregion

        #endregion
    }
}
