/*
 * Reads and writes the metadata block of an EDL as XML, where each field is stored as a key
 * element naming the field followed by a value element. TryParse walks the children of the block
 * and matches each key's text to a field. It reads the value element that follows and skips past
 * it, collecting per-field faults as XMLReturnCode entries rather than stopping. A profile and its
 * user field data are held until the walk ends. The profile is then found in the database by guid
 * or imported, and the data is decoded through a MetadataController. ToXML does the reverse and
 * emits only fields that differ from their empty values, and a second nested class holds
 * foreground and background RGB bytes for commentary metadata.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Cryptography;

using RenlaNix;
using static RenlaNix.CUtilities;

using CIpRemoteDb;

using IpdDataObject;

// Ne pas supprimer
using CLog = Log.CLog;
using Log.CLog;

using MetadataII;

namespace EdlManager
{
    public partial class EdlManager
    {
        #region Classe CEdlEditInfoMetadata

        public partial class CEdlEditInfoMetadata
        {
            #region Membres Privés

            private Guid m_gangGuid = Guid.Empty;
            private Guid m_fillAndKeyGuid = Guid.Empty;
            private DateTime m_lastModificationDate = DateTime.MinValue;
            /// <summary>
            /// -1 is the starting playlist id; nothing in TryParse changes the playlist.
            /// </summary>
            private int m_playlistID = -1;

            /// <summary>
            /// Starts as an empty list, not null.
            /// </summary>
            private List<String> m_publishGroupName = new List<string>();
            #endregion

            #region Méthodes Publiques
            /// <summary>
            /// Builds a new metadata object from the children of _xmlElem, which must alternate key
            /// and value elements; _edlType only picks the profile type used when decoding user
            /// field data. Returns true unless an exception escapes, so a true result can still
            /// come with entries in _errors, and a faulty field simply keeps the new object's
            /// default.
            /// </summary>
            public static Boolean TryParse(XmlElement _xmlElem, EdlTypeEnum _edlType, out CEdlEditInfoMetadata _metadata, out List<XMLReturnCode> _errors)
            {
                // Only the outer catch sets this to false.
                Boolean _bRes = true;
                List<XMLReturnCode> _subErrors = new List<XMLReturnCode>();
                _metadata = null;
                _errors = new List<XMLReturnCode>();
                // Held until the walk ends, because the profile and its user field data may come
                // in either order and are processed only when both have been found.
                XmlElement _xmlProfileClone = null;
                XmlElement _xmlMetadataClone = null;
                try
                {
                    _metadata = new CEdlEditInfoMetadata();
                    Int32 _xmlParserCpt = 0;

                    // The counter is also advanced inside a branch once a value element has been
                    // consumed, so a matched pair uses two children. Example: children [key
                    // XtList, array, key Owner, string] are examined as keys at indexes 0 and 2
                    // only.
                    for (_xmlParserCpt = 0; _xmlParserCpt < _xmlElem.ChildNodes.Count; _xmlParserCpt++)
                    {
                        // Every child is cast to XmlElement, so a text or comment node among the
                        // children throws InvalidCastException and the whole parse ends in the
                        // outer catch.
                        XmlElement _ssElem_1 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt];
                        // Names and key texts are compared case-insensitively by lowercasing both
                        // sides. A child that is not a key element, or a key whose text matches no
                        // branch, is passed over and the next child is examined as a key.
                        if (_ssElem_1.LocalName.ToLower() == XML_TORBETOR_EDL_KEY.ToLower())
                        {
                            if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_XTLIST.ToLower())
                            {
                                // A key that is the last child has no sibling, so indexing at +1
                                // throws; the outer catch logs and reports it and the method
                                // returns false with a partly filled object.
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // When the sibling is not an array, an error is recorded and the
                                // counter is not advanced, so that sibling is examined next as a
                                // possible key; most branches below follow the same rule.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_ARRAY.ToLower())
                                {
                                    // An array with no children leaves XtList as the new object
                                    // holds it rather than setting an empty list.
                                    if (_ssElem_2.ChildNodes != null && _ssElem_2.ChildNodes.Count > 0)
                                    {
                                        _metadata.XtList = new List<int>();
                                        foreach (XmlNode _child in _ssElem_2.ChildNodes)
                                        {
                                            if (_child is XmlElement)
                                            {
                                                // A child that is not an integer element is reported
                                                // and skipped; the rest of the array is still read.
                                                if (_child.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                                {
                                                    int? _xt = 0;
                                                    // A value that does not parse is reported with its
                                                    // raw text and left out, so XtList can end shorter
                                                    // than the array: integers 3, x, 5 give XtList [3,
                                                    // 5] and one error.
                                                    if (!CConvert.TryParseNullable<Int32>(_child.InnerText, out _xt, int.TryParse))
                                                    {
                                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_INVALID_ATTRIBUTE_VALUE, _child.InnerText, XML_TORBETOR_EDL_XTLIST, string.Empty));
                                                    }
                                                    else
                                                    {
                                                        _metadata.XtList.Add((int)_xt);
                                                    }
                                                }
                                                else
                                                {
                                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _child.Name, XML_TORBETOR_EDL_XTLIST, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                    // Skips the array element just consumed.
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_XTLIST, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_KEYWORDS.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // For keywords, the value element carries the same name as the key
                                // text and holds keyword elements.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_KEYWORDS.ToLower())
                                {
                                    if (_ssElem_2.ChildNodes != null && _ssElem_2.ChildNodes.Count > 0)
                                    {
                                        _metadata.KeywordList = new List<Keyword>();
                                        foreach (XmlNode _child in _ssElem_2.ChildNodes)
                                        {
                                            if (_child is XmlElement)
                                            {
                                                XmlElement _xmlChildElement = (XmlElement)_child;
                                                if (_child.LocalName.ToLower() == XML_TORBETOR_EDL_KEYWORD.ToLower())
                                                {
                                                    // A missing type attribute leaves this empty, which
                                                    // falls into the invalid branch below.
                                                    String _sType = "";
                                                    
                                                    String _sValue = "";

                                                    // Type used when the attribute text is neither
                                                    // participant nor keyword.
                                                    RenlaNix.CIPRemoteConstants.KeywordType _keywordType = RenlaNix.CIPRemoteConstants.KeywordType.Keyword;
                                                    if (_xmlChildElement.HasAttribute(XML_TORBETOR_EDL_KEYWORD_TYPE))
                                                    {
                                                        _sType = _xmlChildElement.GetAttribute(XML_TORBETOR_EDL_KEYWORD_TYPE);
                                                    }
                                                    // Matched case-insensitively, so type="PARTICIPANT"
                                                    // gives Participant. Any other text, a missing
                                                    // attribute included, adds MDT_INVALID_KEYWORD, but
                                                    // the keyword is still added with type Keyword.
                                                    if (_sType.ToLower() == "participant")
                                                    {
                                                        _keywordType = RenlaNix.CIPRemoteConstants.KeywordType.Participant;
                                                    }
                                                    else if (_sType.ToLower() == "keyword")
                                                    {
                                                        _keywordType = RenlaNix.CIPRemoteConstants.KeywordType.Keyword;
                                                    }
                                                    else
                                                    {
                                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.MDT_INVALID_KEYWORD, _sType, XML_TORBETOR_EDL_KEYWORDS, string.Empty));
                                                    }
                                                    _sValue = _xmlChildElement.InnerText;
                                                    // The text and resolved type are passed to
                                                    // Keyword.GetByValue, and whatever it returns is
                                                    // added to the list.
                                                    Keyword _keyword = Keyword.GetByValue(_sValue, _keywordType);

                                                    _metadata.KeywordList.Add(_keyword);
                                                }
                                                else
                                                {
                                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _child.Name, XML_TORBETOR_EDL_KEYWORDS, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_KEYWORDS, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_PROFILE.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_PROFILE.ToLower())
                                {
                                    // Cloned so the step after the walk works on a copy rather
                                    // than on the node inside the source document.
                                    _xmlProfileClone = (XmlElement)_ssElem_2.Clone();
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_PROFILE, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_USERFIELD.ToLower())
                            {
                                // User field data needs a profile, so it is only held here and
                                // decoded after the walk.
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_USERFIELD.ToLower())
                                {
                                    // Kept by reference, not cloned, unlike the profile element.
                                    _xmlMetadataClone = _ssElem_2;
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_USERFIELD, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_TAPEID.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // TapeId and Owner take the inner text of a string element as is,
                                // without trimming.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_STRING.ToLower())
                                {
                                    _metadata.TapeId = _ssElem_2.InnerText;
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_TAPEID, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_OWNER.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_STRING.ToLower())
                                {
                                    _metadata.Owner = _ssElem_2.InnerText;
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_OWNER, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_GANGED.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // For the gang block, a wrong sibling is neither reported nor
                                // consumed, and child elements other than the guid and position
                                // are ignored.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_GANGED.ToLower())
                                {
                                    foreach (XmlNode _childDesc in _ssElem_2.ChildNodes)
                                    {
                                        if (_childDesc is XmlElement)
                                        {
                                            if (_childDesc.LocalName.ToLower() == XML_TORBETOR_EDL_GANGEDLISTGUID.ToLower())
                                            {
                                                // Empty guid text leaves GangGuid unchanged; text
                                                // that is not a guid makes the Guid constructor
                                                // throw, ending the parse in the outer catch.
                                                if (_childDesc.InnerText != "")
                                                    _metadata.GangGuid = new Guid(_childDesc.InnerText);
                                            }
                                            else if (_childDesc.LocalName.ToLower() == XML_TORBETOR_EDL_GANGEDLISTPOSITION.ToLower())
                                            {
                                                // Convert.ToInt32 throws on empty or non-numeric
                                                // text, which also ends the parse in the outer
                                                // catch.
                                                _metadata.GangPosition = Convert.ToInt32(_childDesc.InnerText);
                                            }
                                        }
                                    }
                                    _xmlParserCpt++;
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_FILLANDKEY.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // The fill and key block has the same shape as the gang block: no
                                // error for a wrong sibling, and unknown children ignored.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_FILLANDKEY.ToLower())
                                {
                                    foreach (XmlNode _childDesc in _ssElem_2.ChildNodes)
                                    {
                                        if (_childDesc is XmlElement)
                                        {
                                            if (_childDesc.LocalName.ToLower() == XML_TORBETOR_EDL_FILLANDKEYGUID.ToLower())
                                            {
                                                if (_childDesc.InnerText != "")
                                                    _metadata.FillAndKeyGuid = new Guid(_childDesc.InnerText);
                                            }
                                            else if (_childDesc.LocalName.ToLower() == XML_TORBETOR_EDL_FILLANDKEYTYPE.ToLower())
                                            {
                                                // The type text is mapped by StrToFillKeyType; ToXML
                                                // writes this value with the enum's ToString.
                                                _metadata.FillAndKeyType = StrToFillKeyType(_childDesc.InnerText);
                                            }
                                        }
                                    }
                                    _xmlParserCpt++;
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_BINS.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // A wrong sibling after the bins key is passed over without an
                                // error.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_BINS.ToLower())
                                {
                                    List<XMLReturnCode> _errs = new List<XMLReturnCode>();
                                    CBin _bin = null;

                                    // The bin list is always replaced, even when the block is
                                    // empty. Errors from each bin parse are reported, and only a
                                    // bin that parsed is added.
                                    _metadata.Cbins = new List<CBin>();
                                    if (_ssElem_2.ChildNodes != null && _ssElem_2.ChildNodes.Count > 0)
                                    {
                                        foreach (XmlNode _node in _ssElem_2.ChildNodes)
                                        {
                                            // Only elements named as a bin are parsed; other
                                            // children are skipped without an error.
                                            if (_node is XmlElement && _node.LocalName.ToLower() == XML_TORBETOR_EDL_BIN.ToLower())
                                            {
                                                _bin = new CBin();
                                                // The bin is added only when the parse succeeds
                                                // and returns a bin.
                                                if (CBin.TryParse((XmlElement)_node, out _bin, out _errs) && _bin != null)
                                                    _metadata.Cbins.Add(_bin);
                                                _errors.AddRange(_errs);
                                            }
                                        }
                                    }
                                    _xmlParserCpt++;
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_ESTIMATEDDURATION.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                // The value must be an integer element. An unparsable value is
                                // reported and EstimatedDuration keeps its default, but the pair
                                // is still consumed.
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                {
                                    Int32? _iVal = 0;
                                    if (!CConvert.TryParseNullable<Int32>(_ssElem_2.InnerText, out _iVal, Int32.TryParse))
                                    {
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_INVALID_ATTRIBUTE_VALUE, _ssElem_2.InnerText, XML_TORBETOR_EDL_ESTIMATEDDURATION, string.Empty));
                                    }
                                    else
                                    {
                                        _metadata.EstimatedDuration = (Int32)_iVal;
                                    }
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_ESTIMATEDDURATION, string.Empty));
                                }
                            }
                            else if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_LASTMODIFICATION.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_DATETIME.ToLower())
                                {
                                    // The text is converted by CUtil.XmlDateTimeToDateTime; ToXML
                                    // writes this value with CUtil.DateTimeToXmlString.
                                    _metadata.LastModificationDate = CUtil.XmlDateTimeToDateTime(_ssElem_2.InnerText);
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_LASTMODIFICATION, string.Empty));
                                }
                            }

                            // This is a separate if, not part of the else-if chain above, so it is
                            // tested for every key and reads the sibling at the counter's current
                            // value.
                            if (_ssElem_1.InnerText.ToLower() == XML_TORBETOR_EDL_PUBLISHEDGROUP.ToLower())
                            {
                                XmlElement _ssElem_2 = (XmlElement)_xmlElem.ChildNodes[_xmlParserCpt + 1];
                                if (_ssElem_2.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_ARRAY.ToLower())
                                {
                                    if (_ssElem_2.ChildNodes != null && _ssElem_2.ChildNodes.Count > 0)
                                    {
                                        // The list is replaced only when the array has children,
                                        // so an empty array leaves the new object's list in place.
                                        _metadata.PublishGroupNames = new List<string>();
                                        foreach (XmlNode _child in _ssElem_2.ChildNodes)
                                        {
                                            if (_child is XmlElement)
                                            {
                                                if (_child.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_STRING.ToLower())
                                                {
                                                    // Names are trimmed on read; ToXML trims them on
                                                    // write as well.
                                                    _metadata.PublishGroupNames.Add(_child.InnerText.Trim());
                                                }
                                                else
                                                {
                                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _child.Name, XML_TORBETOR_EDL_PUBLISHEDGROUP, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                    _xmlParserCpt++;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_WRONG_ELEMENT, _ssElem_2.Name, XML_TORBETOR_EDL_PUBLISHEDGROUP, string.Empty));
                                }
                            }

                        }
                    }

                    // Runs only when both a profile and a user field element were found; with just
                    // one of them, neither ProfileID nor MetadataCtrl is set here.
                    if (_xmlProfileClone != null && _xmlMetadataClone != null)
                    {
                        // Created before the try so the finally block can always destroy it.
                        CIpRemoteDb.CIpRemoteDb _db = new CIpRemoteDb.CIpRemoteDb("GetProfile", EdlManager.m_LogType);
                        try
                        {
                            List<XMLReturnCode> _profileErrors = new List<XMLReturnCode>();
                            // The guid attribute decides the database lookup. Its text must parse
                            // as a guid, or the Guid constructor throws and the outer catch ends
                            // the parse.
                            String sProfileGuid = CUtil.GetAttributeValue(_xmlProfileClone, XML_TORBETOR_EDL_GUID);
                            List<Profile> _profiles = new List<Profile>();
                            // An attribute equal to the empty guid's text skips the lookup, leaves
                            // the list empty and falls through to import.
                            if (sProfileGuid != Guid.Empty.ToString())
                            {
                                Profile _tmpProfile = new Profile()
                                {
                                    Guid = { Value = new Guid(sProfileGuid) }
                                };
                                _profiles = _tmpProfile.SelectFromDB<Profile>(_db, false);
                            }
                            // When the lookup finds profiles, the id of the first one is used and
                            // no import is tried.
                            if (_profiles.Count > 0)
                            {
                                _metadata.ProfileID = (Int32)_profiles[0].ID.Value;
                            }
                            else
                            {
                                Int32 _importedProfileID = -1;
                                // Otherwise the profile is imported from the cloned XML. Its id is
                                // used only when the import succeeds, while its errors are
                                // reported in both cases.
                                if (MetadataII.MetadataManager.ImportProfile(_xmlProfileClone, out _profileErrors, new List<string>(), out _importedProfileID))
                                {
                                    _metadata.ProfileID = _importedProfileID;
                                }
                                _errors.AddRange(_profileErrors);
                            }
                            // With no profile id found or imported, the user field data is not
                            // decoded.
                            if (_metadata.ProfileID != -1)
                            {
                                RenlaNix.CIPRemoteConstants.ProfileType _profileType = RenlaNix.CIPRemoteConstants.ProfileType.MasterClip;
                                // Timeline EDLs load the profile as a timeline clip profile and
                                // all other types as a master clip profile; ToXML makes the same
                                // choice from EdlType.
                                if(_edlType == EdlTypeEnum.timeline)
                                {
                                    _profileType = RenlaNix.CIPRemoteConstants.ProfileType.TimeLineClip;
                                }

                                MetadataController _mdCtrl = new MetadataController();
                                // Loads the profile by the id found or imported above, with the
                                // type chosen from _edlType.
                                _mdCtrl.LoadProfile(_metadata.ProfileID, _profileType);

                                List<XMLReturnCode> _decodeErrors = new List<XMLReturnCode>();
                                // MetadataCtrl is set only when a profile was loaded and the data
                                // decoded. Decode errors are reported either way, and a null
                                // CurrentProfile leaves MetadataCtrl unset with no error added
                                // here.
                                if (_mdCtrl.CurrentProfile != null && _mdCtrl.CurrentProfile.DecodeDataXMLV2(_xmlMetadataClone, out _decodeErrors))
                                {
                                    _metadata.MetadataCtrl = _mdCtrl;
                                }
                                _errors.AddRange(_decodeErrors);
                            }
                        }
                        finally
                        {
                            // A failure in Destroy is logged and swallowed here, so it does not
                            // replace an exception already leaving the try block.
                            try
                            {
                                _db.Destroy();
                                _db = null;
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                        }

                        
                    }

                }
                catch(Exception ex)
                {
                    // Any exception from the walk or the profile step is logged, then reported
                    // with its message under the metadata element name.
                    CLog.Log.AddException(m_LogType, ex);
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, ex.Message, XML_TORBETOR_EDL_METADATA, string.Empty));
                    _bRes = false;
                }
                // This is false after a logged exception, which is also reported in _errors, when
                // _metadata may be partly filled.
                return _bRes;
            }

            /// <summary>
            /// Builds a metadata element in _doc holding key and value pairs in the layout TryParse
            /// reads. A field is written only when set: non-empty lists, non-blank tape id,
            /// non-zero duration, a date other than DateTime.MinValue, non-empty owner, a gang guid
            /// other than Guid.Empty, and a fill and key type other than None. Any exception is
            /// logged and the element built so far is returned with no error signal, so a null
            /// _metadata gives an empty element.
            /// </summary>
            public static XmlElement ToXML(XmlDocument _doc, CEdlEditInfoMetadata _metadata)
            {
                // Created first and outside the try, so it can be returned even when building its
                // children fails.
                XmlElement _xmlRes = _doc.CreateElement(XML_TORBETOR_EDL_METADATA);
                try
                {
                    // Reused for each key element and then for its value element.
                    XmlElement _xmlKey = null;

                    if (_metadata.XtList != null && _metadata.XtList.Count > 0)
                    {
                        // Each field is written as a pair: a key element whose text names the
                        // field, then the value element.
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_XTLIST;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);
                        XmlElement _xmlInt = null;
                        foreach (int _xt in _metadata.XtList)
                        {
                            _xmlInt = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                            // Each integer is written in its default string form, one integer
                            // element per entry.
                            _xmlInt.InnerText = _xt.ToString().Trim();
                            _xmlKey.AppendChild(_xmlInt);
                        }
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    if (_metadata.KeywordList != null && _metadata.KeywordList.Count > 0)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_KEYWORDS;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEYWORDS);
                        XmlElement _xmlKeyword = null;
                        String sKeywordType;
                        foreach (Keyword _keyword in _metadata.KeywordList)
                        {
                            // Keyword elements get the namespaceMetadata prefix and the evsmd
                            // namespace; TryParse matches on LocalName, so the prefix does not
                            // affect reading.
                            _xmlKeyword = _doc.CreateElement(namespaceMetadata, XML_TORBETOR_EDL_KEYWORD, evsmd);
                            // A keyword whose type is neither Keyword nor Participant gets an
                            // empty type attribute, which TryParse reports as MDT_INVALID_KEYWORD
                            // while still reading the keyword as type Keyword.
                            sKeywordType = "";
                            if (_keyword.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Keyword)
                            {
                                sKeywordType = XML_TORBETOR_EDL_KEYWORD;
                            }
                            else if (_keyword.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant)
                            {
                                sKeywordType = "Participant";
                            }
                            _xmlKeyword.SetAttribute(XML_TORBETOR_EDL_KEYWORD_TYPE, sKeywordType);
                            _xmlKeyword.InnerText = _keyword.Value.Value;
                            _xmlKey.AppendChild(_xmlKeyword);
                        }
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // A null or whitespace tape id is left out; a non-blank one is written
                    // untrimmed.
                    if (_metadata.TapeId != null && _metadata.TapeId.Trim() != "")
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_TAPEID;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                        _xmlKey.InnerText = _metadata.TapeId;
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // Zero means no duration and is left out; negative values are still written.
                    if (_metadata.EstimatedDuration != 0)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_ESTIMATEDDURATION;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                        _xmlKey.InnerText = _metadata.EstimatedDuration.ToString();
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    if (_metadata.LastModificationDate != DateTime.MinValue)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_LASTMODIFICATION;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_DATETIME);
                        _xmlKey.InnerText = CUtil.DateTimeToXmlString(_metadata.LastModificationDate);
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // Only the empty string is left out here.
                    if (_metadata.Owner != "")
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_OWNER;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                        _xmlKey.InnerText = _metadata.Owner;
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    if (_metadata.GangGuid != Guid.Empty)
                    {

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_GANGED;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_GANGED);
                        // Gang children are namespaced like keywords. The position is written
                        // whenever the guid is set, including a position of 0.
                        XmlElement _childDesc = _doc.CreateElement(namespaceMetadata, XML_TORBETOR_EDL_GANGEDLISTGUID, evsmd);
                        _childDesc.InnerText = _metadata.GangGuid.ToString();
                        _xmlKey.AppendChild(_childDesc);

                        _childDesc = _doc.CreateElement(namespaceMetadata, XML_TORBETOR_EDL_GANGEDLISTPOSITION, evsmd);
                        _childDesc.InnerText = _metadata.GangPosition.ToString();
                        _xmlKey.AppendChild(_childDesc);

                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // Written whenever the type is not None, even when FillAndKeyGuid is
                    // Guid.Empty. Unlike the gang block, these children carry no namespace.
                    if (_metadata.FillAndKeyType != RenlaNix.CIPRemoteConstants.FillAndKeyType.None)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_FILLANDKEY;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_FILLANDKEY);
                        XmlElement _childDesc = _doc.CreateElement(XML_TORBETOR_EDL_FILLANDKEYGUID);
                        _childDesc.InnerText = _metadata.FillAndKeyGuid.ToString();
                        _xmlKey.AppendChild(_childDesc);

                        _childDesc = _doc.CreateElement(XML_TORBETOR_EDL_FILLANDKEYTYPE);
                        _childDesc.InnerText = _metadata.FillAndKeyType.ToString();
                        _xmlKey.AppendChild(_childDesc);

                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // Writing reads Bins, a list of Bin, while TryParse fills Cbins.
                    if (_metadata.Bins != null && _metadata.Bins.Count > 0)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_BINS;
                        _xmlRes.AppendChild(_xmlKey);
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_BINS);
                        foreach (Bin _b in _metadata.Bins)
                        {
                            // Each Bin is converted to a CBin so CBin.ToXML can write it.
                            CBin _cBin = CBin.binToCBin(_b);
                            _xmlKey.AppendChild(CBin.ToXML(_doc, _cBin));
                        }
                        _xmlRes.AppendChild(_xmlKey);
                    }

                    // The profile and user field pair is written only when ExportMode is not Empty
                    // and ProfileID is positive.
                    if (_metadata.ExportMode != RenlaNix.CIPRemoteConstants.EdlExportMode.Empty)
                    {
                        if (_metadata.ProfileID > 0)
                        {
                            RenlaNix.CIPRemoteConstants.ProfileType _profileType = RenlaNix.CIPRemoteConstants.ProfileType.MasterClip;
                            if (_metadata.EdlType == EdlTypeEnum.timeline)
                            {
                                _profileType = RenlaNix.CIPRemoteConstants.ProfileType.TimeLineClip;
                            }

                            MetadataController _profileController = new MetadataController();
                            // LoadValues runs only when LoadProfile succeeded, because &&
                            // short-circuits. If either fails, neither part of the pair is
                            // written, and TryParse needs both together.
                            if (_profileController.LoadProfile(_metadata.ProfileID, _profileType) &&
                                _profileController.LoadValues(_metadata.PlaylistID))
                            {
                                _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                _xmlKey.InnerText = XML_TORBETOR_EDL_PROFILE;
                                _xmlRes.AppendChild(_xmlKey);

                                // The profile is written before the user field data, though
                                // TryParse accepts them in either order because it resolves them
                                // after its walk.
                                _xmlRes.AppendChild(_profileController.CurrentProfile.EncodeXMLV2(_profileController, _doc, true));

                                _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                _xmlKey.InnerText = XML_TORBETOR_EDL_USERFIELD;
                                _xmlRes.AppendChild(_xmlKey);

                                // The data is encoded from the values loaded for PlaylistID, with
                                // the same namespace prefix and URI as the keywords.
                                XmlNode _xmlMetadata = _profileController.CurrentProfile.EncodeDataXMLV2(_profileController, _doc, namespaceMetadata, evsmd, true, true);
                                _xmlRes.AppendChild(_xmlMetadata);
                            }
                        }
                    }

                    // Null or blank names are skipped and the rest trimmed. If every name is
                    // blank, an empty array is still written, and TryParse, seeing no children,
                    // leaves PublishGroupNames as a new object has it.
                    if (_metadata.PublishGroupNames != null && _metadata.PublishGroupNames.Count > 0)
                    {
                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _xmlKey.InnerText = XML_TORBETOR_EDL_PUBLISHEDGROUP;
                        _xmlRes.AppendChild(_xmlKey);

                        _xmlKey = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_ARRAY);
                        XmlElement _xmlKeyword = null;
                        foreach (String _group in _metadata.PublishGroupNames)
                        {
                            if (_group != null && _group.Trim() != "")
                            {
                                _xmlKeyword = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                                _xmlKeyword.InnerText = _group.Trim();
                                _xmlKey.AppendChild(_xmlKeyword);
                            }
                        }
                        _xmlRes.AppendChild(_xmlKey);
                    }
                }
                catch(Exception ex)
                {
                    // Errors are only logged; the caller receives whatever was appended before the
                    // failure.
                    CLog.Log.AddException(m_LogType, ex);
                }
                return _xmlRes;
            }
            #endregion
        }

        #endregion


        #region Classe CEdlCommentaryMetadata

        public partial class CEdlCommentaryMetadata
        {
            #region Private Member

            #region Font_Color

            /// <summary>
            /// Foreground colour held as three byte components, each 0 to 255; nothing here checks
            /// or combines them.
            /// </summary>
            private byte m_foreColor_R;
            private byte m_foreColor_G;
            private byte m_foreColor_B;

            #endregion

            #region Background Color

            /// <summary>
            /// Background colour, stored the same way as the foreground.
            /// </summary>
            private byte m_BackColor_R;
            private byte m_BackColor_G;
            private byte m_BackColor_B;

            #endregion

            #endregion

            #region Public Property

            #region Font_Color

            /// <summary>
            /// Plain pass-through properties with no validation; the byte type alone limits each
            /// component to 0 to 255.
            /// </summary>
            public byte ForeColor_R
            {
                get { return this.m_foreColor_R; }
                set { this.m_foreColor_R = value; }
            }

            public byte ForeColor_G
            {
                get { return this.m_foreColor_G; }
                set { this.m_foreColor_G = value; }
            }

            public byte ForeColor_B
            {
                get { return this.m_foreColor_B; }
                set { this.m_foreColor_B = value; }
            }

             #endregion

            #region Background Color

            /// <summary>
            /// Same pass-through pattern for the background components.
            /// </summary>
            public byte BackColor_R
            {
                get { return this.m_BackColor_R; }
                set { this.m_BackColor_R = value; }
            }

            public byte BackColor_G
            {
                get { return this.m_BackColor_G; }
                set { this.m_BackColor_G = value; }
            }

            public byte BackColor_B
            {
                get { return this.m_BackColor_B; }
                set { this.m_BackColor_B = value; }
            }

            #endregion

            #endregion
        }

        #endregion
    }
}
