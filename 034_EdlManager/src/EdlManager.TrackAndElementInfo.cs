/*
 * Converts the EDL group, track-info and element-info objects to and from XML, and defines the
 * data held by an EDL element. The ToXML methods build an element under the given XmlDocument and
 * write only fields that hold a non-default value. Child objects such as items, metadata and
 * transitions are handed to their own ToXML or TryParse. The TryParse methods walk the element
 * children, match each one on its local name, and gather error entries into an out list.
 * Exceptions in these methods are logged under m_LogType and not rethrown, so callers get a
 * partial result instead of an exception.
 */
#define _DEBUG_SIGNAL
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using IpdDataObject;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CUtilities;
using CAVSP;
using TimeLineObjects;
using MonitoringManager;
using LorviDor;
using MetadataII;
using ThirdPartyMetadataManager;
using Log.CLog;
using CLog = Log.CLog;
using BinManager;
using PriorityManager;
using UserManager;
namespace EdlManager
{
	public partial class EdlManager
	{
		public partial class CEdlGroup : CEdlItem
		{
			/// <summary>
			/// Builds the group element and appends each item's XML in list order, choosing the
			/// serializer from the item's Type tag. An exception stops further appends, is logged,
			/// and the partly filled element is still returned.
			/// </summary>
			public static XmlElement ToXML(XmlDocument _doc, CEdlGroup _group, EdlTypeEnum _Type)
			{
				XmlElement groupElem = _doc.CreateElement(XML_TORBETOR_EDL_GROUP);
				try
				{
					XmlNode node = null;
					// An empty Guid is treated as unset, so no guid child is written for it.
					if (_group.Guid != Guid.Empty)
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
						node.InnerText = _group.Guid.ToString();
						groupElem.AppendChild(node);
					}
					if (_group.ItemList != null)
					{
						foreach (CEdlItem item in _group.ItemList)
						{
							// The cast follows the Type tag, so an item's Type must match its
							// runtime class or the cast throws and ends the loop. Items whose Type
							// matches none of the six branches are left out of the output.
							if (item.Type == ItemType.commentary)
							{
								node = CEdlCommentary.ToXML(_doc, (CEdlCommentary)item);
								groupElem.AppendChild(node);
							}
							else if (item.Type == ItemType.editReference)
							{
								node = CEdlEditRef.ToXML(_doc, (CEdlEditRef)item);
								groupElem.AppendChild(node);
							}
							else if (item.Type == ItemType.element)
							{
								// Elements and loops also receive the EDL type, and the other item
								// kinds do not.
								node = CEdlElement.ToXML(_doc, (CEdlElement)item, _Type);
								groupElem.AppendChild(node);
							}
							else if (item.Type == ItemType.loop)
							{
								node = CEdlLoop.ToXML(_doc, (CEdlLoop)item, _Type);
								groupElem.AppendChild(node);
							}
							else if (item.Type == ItemType.marker)
							{
								node = CEdlMarker.ToXML(_doc, (CEdlMarker)item);
								groupElem.AppendChild(node);
							}
							else if (item.Type == ItemType.transitionEffect)
							{
								node = CEdlTransition.ToXML(_doc, (CEdlTransition)item);
								groupElem.AppendChild(node);
							}
						}

					}
					// A description made only of whitespace is skipped, and a kept description is
					// written trimmed.
					if (_group.Description != null && _group.Description.Trim() != "")
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);
						node.InnerText = _group.Description.Trim();
						groupElem.AppendChild(node);
					}
					if (_group.Metadata != null)
					{
						node = CEdlGroupMetadata.ToXML(_doc, _group.Metadata);
						groupElem.AppendChild(node);
					}
				}
				catch (Exception ex)
				{
					// Anything appended before the failure stays in groupElem.
					CLog.Log.AddException(m_LogType, ex);
				}
				return groupElem;
			}
		}
		/// <summary>
		/// Per-track settings of an EDL: identity, selection state, display info, audio layout and
		/// output, description, metadata and a list of default transitions. TryParse reads it from
		/// a trackinfo element and ToXML writes it back.
		/// </summary>
		[Serializable()]
		public class CEdlTrackInfo
		{
			#region Class members

			private Guid m_guid = Guid.Empty;
			private string m_name;
			private int m_id;
			private string m_varID;
			private bool m_selected;
			private string m_graphiqueInfo;
			/// <summary>
			/// Null until set or parsed. ToXML skips it when null or empty.
			/// </summary>
			private List<audioType> m_audioLayout;
			private string m_audioOutput;
			private string m_description;
			private CEdlTrackInfoMetadata m_metadata;
			/// <summary>
			/// Null until set or parsed. The parser replaces it with a new list each time it meets
			/// a default-effect child.
			/// </summary>
			private List<CEdlTransition> m_defaultTransition; 
			#endregion

			#region Properties

			public string Name
			{
				get { return m_name; }
				set { m_name = value; }
			}
			

			public int Id
			{
				get { return m_id; }
				set { m_id = value; }
			}
			public Guid Guid
			{
				get { return m_guid; }
				set { m_guid = value; }
			}
			
			public string VarID
			{
				get { return m_varID; }
				set { m_varID = value; }
			}
			
			public bool Selected
			{
				get { return m_selected; }
				set { m_selected = value; }
			}
			
			public string GraphiqueInfo
			{
				get { return m_graphiqueInfo; }
				set { m_graphiqueInfo = value; }
			}
			
			public List<audioType> AudioLayout
			{
				get { return m_audioLayout; }
				set { m_audioLayout = value; }
			}
			
			public string AudioOutput
			{
				get { return m_audioOutput; }
				set { m_audioOutput = value; }
			}
			
			public string Description
			{
				get { return m_description; }
				set { m_description = value; }
			}
			
			public CEdlTrackInfoMetadata Metadata
			{
				get { return m_metadata; }
				set { m_metadata = value; }
			}

			public List<CEdlTransition> DefaultTransition
			{
				get { return m_defaultTransition; }
				set { m_defaultTransition = value; }
			}
			
			#endregion
			#region Parse
			/// <summary>
			/// Parses a trackinfo element. ret goes false when metadata parsing fails or an
			/// exception is thrown. Exceptions are logged, reported in _errors and not rethrown.
			/// </summary>
			public static Boolean TryParse(XmlElement _xmlElem, out CEdlTrackInfo _trackInfo,out List<XMLReturnCode> _errors)
			{
				// Starts true and only turns false when metadata parsing fails or an exception is
				// caught. Transition parse failures add errors but leave it true.
				Boolean ret = true;				
				List<XMLReturnCode> mainErr= new List<XMLReturnCode>();
				_trackInfo = null;
				// _errors is filled only at the end from mainErr, so it is never null, even after
				// an exception.
				_errors = new List<XMLReturnCode>();
				try
				{
					// The tag name is compared case-insensitively. When it does not match, the
					// method returns true with _trackInfo left null and no errors, so callers must
					// check _trackInfo for null.
					if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_EDL_TRACKINFO.ToLower())
					{
						_trackInfo = new CEdlTrackInfo();
						foreach (XmlNode curElem in _xmlElem.ChildNodes)
						{
							XmlElement child;
							String mode;
							CEdlTrackInfoMetadata TimeInfoMetadata;
							List<XMLReturnCode> errors;
							CEdlTransition transition;
							List<XMLReturnCode> transErrors;
							// Text, comment and whitespace nodes are skipped. Child names in the
							// switch are matched case-sensitively, unlike the outer tag, and
							// unknown names are ignored.
							if (curElem is XmlElement)
							{
								child = (XmlElement)curElem;
								switch (child.LocalName)
								{
									case "name":
										_trackInfo.Name = child.InnerText;
										break;
									// Empty text keeps Guid.Empty. Text that is not a valid Guid
									// makes the constructor throw, which ends the whole parse
									// through the catch below and leaves _trackInfo partly filled.
									case XML_TORBETOR_EDL_GUID:
										if (child.InnerText != "")
											_trackInfo.Guid = new Guid(child.InnerText);
										break;
									case XML_TORBETOR_EDL_VARID:
										_trackInfo.VarID = child.InnerText;
										break;
									case XML_TORBETOR_TRACKINFO_SELECTED:
										// Convert.ToBoolean accepts only "true" or "false" in any
										// case, with surrounding whitespace. Any other text throws
										// and ends the parse as above.
										_trackInfo.Selected = System.Convert.ToBoolean(child.InnerText);
										break;
									case XML_TORBETOR_TRACKINFO_GRAPHICINFO:
										_trackInfo.GraphiqueInfo = child.InnerText;
										break;
									case XML_TORBETOR_EDL_AUDIOLAYOUT:
										// A second audio-layout child replaces the first list and
										// does not append to it.
										_trackInfo.AudioLayout = new List<audioType>();
										foreach (XmlNode types in child.ChildNodes)
										{
											if (types is XmlElement && CUtil.HasNodeAttribute((XmlElement)types, "type"))
											{
												mode = CUtil.GetAttributeValue((XmlElement)types, "type");
												// Only the mono type is recognised. For example,
												// children with types "Mono", "stereo", "MONO" give
												// a list of two mono entries, and the stereo child
												// is dropped without an error.
												if (mode.ToLower() == audioType.mono.ToString().ToLower())
												{
													_trackInfo.AudioLayout.Add(audioType.mono);
												}
											}

										}
										break;
									case XML_TORBETOR_EDL_AUDIOOUTPUT:
										_trackInfo.AudioOutput = child.InnerText;
										break;
									case XML_TORBETOR_EDL_DESCRIPTION:
										_trackInfo.Description = child.InnerText;
										break;
									case XML_TORBETOR_EDL_METADATA:
										errors = new List<XMLReturnCode>();
										// The metadata parser's errors are kept whether it
										// succeeds or fails.
										if (CEdlTrackInfoMetadata.TryParse(child, out TimeInfoMetadata, out errors))
										{
											_trackInfo.Metadata = TimeInfoMetadata;
										}
										else
										{
											ret = false;
										}
										// Errors are gathered in mainErr and handed to _errors
										// before the method returns.
										mainErr.AddRange(errors);
										break;
									case XML_TORBETOR_TRACKINFO_DEFAULTEFFECT:
										_trackInfo.DefaultTransition = new List<CEdlTransition>();
										// Only element children are enumerated.
										// Only children whose name matches the transition tag,
										// compared case-insensitively, are parsed.
										foreach (XmlElement curTrans in child.ChildNodes.OfType<XmlElement>())
										{
											if (curTrans.LocalName.ToLower() == XML_TORBETOR_TRANSITION.ToLower())
											{
												transition = new CEdlTransition();
												transErrors = new List<XMLReturnCode>();
												// A transition that fails to parse is not added, but
												// its errors are still collected and the method's
												// result is not changed.
												if (CEdlTransition.TryParse(curTrans, out transition, out transErrors))
												{
													_trackInfo.DefaultTransition.Add(transition);
												}
												if (transErrors.Count > 0)
												{
													mainErr.AddRange(transErrors);
												}

											}
										}
										break;
								}
							}
						}
					}
				}
				catch
				(Exception ex)
				{
					// The error entry names the trackinfo tag and carries the exception message.
					CLog.Log.AddException(m_LogType, ex);
					mainErr.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, ex.Message, XML_TORBETOR_EDL_TRACKINFO, string.Empty));
					ret = false;
				}
				_errors.AddRange(mainErr);
				return ret;
			}
			#endregion

			#region ToXml
			/// <summary>
			/// Writes the track info as a trackinfo element, adding a child only for each field
			/// with a value. A null _trackInfo gives an empty trackinfo element.
			/// </summary>
			public static XmlElement ToXML(XmlDocument _doc, CEdlTrackInfo _trackInfo)
			{
				XmlElement trackInfoElem = _doc.CreateElement(XML_TORBETOR_EDL_TRACKINFO);
				try
				{
					XmlNode node = null;
					if (_trackInfo != null)
					{
						// Name, VarID and Description are tested and written trimmed.
						// GraphiqueInfo and AudioOutput are tested trimmed but written as stored.
						if (_trackInfo.Name != null && _trackInfo.Name.Trim() != "")
						{
							node = _doc.CreateElement("name");
							node.InnerText = _trackInfo.Name.Trim();
							trackInfoElem.AppendChild(node);
						}
						// Zero and negative ids are not written.
						if (_trackInfo.Id > 0)
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_ID);
							node.InnerText = _trackInfo.Id.ToString();
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.Guid != Guid.Empty)
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
							node.InnerText = _trackInfo.Guid.ToString();
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.VarID != null && _trackInfo.VarID.Trim() != "")
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_VARID);
							node.InnerText = _trackInfo.VarID.Trim();
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.GraphiqueInfo != null && _trackInfo.GraphiqueInfo.Trim() != "")
						{
							node = _doc.CreateElement(XML_TORBETOR_TRACKINFO_GRAPHICINFO);
							node.InnerText = _trackInfo.GraphiqueInfo;
							trackInfoElem.AppendChild(node);
						}
						// Each layout entry becomes one child whose type attribute holds the enum
						// name, the form the parser compares against in lower case.
						if (_trackInfo.AudioLayout != null && _trackInfo.AudioLayout.Count > 0)
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_AUDIOLAYOUT);
							foreach (audioType audio in _trackInfo.AudioLayout)
							{
								XmlElement audTypeElem = _doc.CreateElement(XML_TORBETOR_EDL_AUDIOTYPE);
								audTypeElem.SetAttribute("type", audio.ToString());
								node.AppendChild(audTypeElem);
							}
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.AudioOutput != null && _trackInfo.AudioOutput.Trim() != "")
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_AUDIOOUTPUT);
							node.InnerText = _trackInfo.AudioOutput;
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.Description != null && _trackInfo.Description.Trim() != "")
						{
							node = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);
							node.InnerText = _trackInfo.Description.Trim();
							trackInfoElem.AppendChild(node);
						}
						if (_trackInfo.Metadata != null)
						{
							node = CEdlTrackInfoMetadata.ToXML(_doc, _trackInfo.Metadata);
							trackInfoElem.AppendChild(node);
						}
						// An empty transition list writes no default-effect element, so reparsing
						// leaves DefaultTransition null instead of empty.
						if (_trackInfo.DefaultTransition != null && _trackInfo.DefaultTransition.Count > 0)
						{
							node = _doc.CreateElement(XML_TORBETOR_TRACKINFO_DEFAULTEFFECT);
							XmlElement trans = null;
							foreach (CEdlTransition ctrans in _trackInfo.DefaultTransition)
							{
								trans = CEdlTransition.ToXML(_doc, ctrans);
								node.AppendChild(trans);
							}
							trackInfoElem.AppendChild(node);
						}
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				return trackInfoElem;
			}
			#endregion
		}
		/// <summary>
		/// Descriptive data attached to an EDL element: identity, creation date, transmitted
		/// timecode source, a link Guid, user key and data, description, six custom string fields
		/// and metadata.
		/// </summary>
		[Serializable()]
		public class CEdlElementInfo
		{
			public const string XML_TORBETOR_ELEMINFO_TRANSMITTEDTC = "transmittedtc";
			public const string XML_TORBETOR_ELEMINFO_LINK = "link";
			public const string XML_TORBETOR_ELEMINFO_USERKEY = "userkey";
			public const string XML_TORBETOR_ELEMINFO_USERDATA = "userdata";
			#region Class members

			private Guid m_guid = Guid.Empty;
			private string m_name;
			private int m_id;
			/// <summary>
			/// DateTime.MinValue marks an unset date, and ToXML leaves the creation-date child out
			/// for it.
			/// </summary>
			private DateTime m_creationDate = DateTime.MinValue;
			/// <summary>
			/// Defaults to invisible, which ToXML does not write, so an absent transmittedtc child
			/// parses back to the same value.
			/// </summary>
			private CIPRemoteConstants.TC_PRIMARY m_transmittedTC = RenlaNix.CIPRemoteConstants.TC_PRIMARY.invisible;
			private Guid m_link = Guid.Empty;
			private string m_userKey = "";
			private string m_userdata = "";
			private string m_description = "";
			/// <summary>
			/// Fixed at six slots by default. The parser fills at most CustomsFields.Length slots,
			/// so replacing the array changes how many values are read.
			/// </summary>
			private string[] m_customs_fields = new string[6];
			private CEdlElemInfoMetadata m_metadata;
			#endregion

			#region Properties

			public string Name
			{
				get { return m_name; }
				set { m_name = value; }
			}

			public int Id
			{
				get { return m_id; }
				set { m_id = value; }
			}
			public Guid Guid
			{
				get { return m_guid; }
				set { m_guid = value; }
			}
			public DateTime CreationDate
			{
				get { return m_creationDate; }
				set { m_creationDate = value; }
			}
			public CIPRemoteConstants.TC_PRIMARY TransmittedTC
			{
				get { return m_transmittedTC; }
				set { m_transmittedTC = value; }
			}
			public Guid Link
			{
				get { return m_link; }
				set { m_link = value; }
			}
			public string UserKey
			{
				get { return m_userKey; }
				set { m_userKey = value; }
			}
			public string Userdata
			{
				get { return m_userdata; }
				set { m_userdata = value; }
			}
			public string Description
			{
				get { return m_description; }
				set { m_description = value; }
			}
			public string[] CustomsFields
			{
				get { return m_customs_fields; }
				set { m_customs_fields = value; }
			}
			public CEdlElemInfoMetadata Metadata
			{
				get { return m_metadata; }
				set { m_metadata = value; }
			}
			#endregion
			#region Parse
			/// <summary>
			/// Parses an element info tag. ret goes false when metadata parsing fails or an
			/// exception is thrown. Problems are reported through _errors and the log.
			/// </summary>
			public static bool TryParse(XmlElement _xmlElem, out CEdlElementInfo _elemInfo, out List<XMLReturnCode> _errors)
			{
				Boolean ret = true;
				_elemInfo = null;
				_errors = new List<XMLReturnCode>();
				try
				{
					// On a tag mismatch an error is recorded below, but ret stays true and
					// _elemInfo stays null.
					if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_ELEMINFO.ToLower())
					{
						_elemInfo = new CEdlElementInfo();
						foreach (XmlNode curElem in _xmlElem.ChildNodes)
						{
							XmlElement child;
							if (curElem is XmlElement)
							{
								child = (XmlElement)curElem;
								switch (child.LocalName)
								{
									case "name":
										_elemInfo.Name = child.InnerText;
										break;
									case XML_TORBETOR_EDL_GUID:
										if (child.InnerText != "")
											_elemInfo.Guid = new Guid(child.InnerText);
										break;
									case XML_TORBETOR_EDL_ELEMINFO_METADATA:
																// Each element child of this element fills the custom
																// field at the same position, by order alone: the first
																// child goes to slot 0, the second to slot 1, and
																// child names are ignored.
																XmlElement[] fields = child.ChildNodes.OfType<XmlElement>().ToArray();
																for (int i = 0; i < fields.Length && i < _elemInfo.CustomsFields.Length; i++)
																{
																	_elemInfo.CustomsFields[i] = fields[i].InnerText;
																}
										break;
									case XML_TORBETOR_EDL_CREATIONDATE:
										// The date text is converted by CUtil.StringToDateTime,
										// the counterpart of the CUtil.DateTimeToDateString call
										// that ToXML writes with.
										_elemInfo.CreationDate = CUtil.StringToDateTime(child.InnerText);
										break;
									case XML_TORBETOR_ELEMINFO_TRANSMITTEDTC:
										// Without a type attribute the child is ignored. The value
										// is matched against the three enum names in any case. An
										// unknown value adds an error and leaves TransmittedTC
										// unchanged, and ret stays true.
										if (child.HasAttribute("type"))
										{
											String mode = child.GetAttribute("type");
											if (mode.ToLower() == CIPRemoteConstants.TC_PRIMARY.invisible.ToString().ToLower())
											{
												_elemInfo.TransmittedTC = CIPRemoteConstants.TC_PRIMARY.invisible;
											}
											else if (mode.ToLower() == CIPRemoteConstants.TC_PRIMARY.SDI.ToString().ToLower())
											{
												_elemInfo.TransmittedTC = CIPRemoteConstants.TC_PRIMARY.SDI;
											}
											else if (mode.ToLower() == CIPRemoteConstants.TC_PRIMARY.LTC.ToString().ToLower())
											{
												_elemInfo.TransmittedTC = CIPRemoteConstants.TC_PRIMARY.LTC;
											}
											else
											{
												_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.Element_Missed, mode, XML_TORBETOR_ELEMINFO_TRANSMITTEDTC));
											}
										}
										break;
									case XML_TORBETOR_ELEMINFO_LINK:
										// Empty text keeps Guid.Empty. Malformed text throws and
										// is handled by the catch below.
										if (child.InnerText != "")
											_elemInfo.Link = new Guid(child.InnerText);
										break;
									case XML_TORBETOR_ELEMINFO_USERKEY:
										_elemInfo.UserKey = child.InnerText;
										break;
									case XML_TORBETOR_ELEMINFO_USERDATA:
										_elemInfo.Userdata = child.InnerText;
										break;
									case XML_TORBETOR_EDL_DESCRIPTION:
										_elemInfo.Description = child.InnerText;
										break;
									case XML_TORBETOR_EDL_METADATA:
										List<XMLReturnCode> error = new List<XMLReturnCode>();
										CEdlElemInfoMetadata metadata;
										// The metadata parser's errors are added whether it
										// succeeds or fails.
										if (CEdlElemInfoMetadata.TryParse(curElem as XmlElement, out metadata, out error))
										{
											_elemInfo.Metadata = metadata;
										}
										else
										{
											ret = false;
										}
										_errors.AddRange(error);
										break;
								}
							}
						}
					}
					else
					{
						_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.Element_Missed, _xmlElem.Name, XML_TORBETOR_ELEMINFO));
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
					// Unlike CEdlTrackInfo.TryParse, errors here go straight into _errors, so
					// entries added before the exception are kept alongside this one.
					_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, ex.Message, XML_TORBETOR_ELEMINFO, string.Empty));
					ret = false;
				}
				return ret;
			}
			#endregion


			#region ToXml
			/// <summary>
			/// Writes the element info, adding a child only for each field with a value. _elemInfo
			/// must not be null: its first member access throws, which the catch logs, and an empty
			/// element is returned.
			/// </summary>
			public static XmlElement ToXML(XmlDocument _doc, CEdlElementInfo _elemInfo)
			{
				XmlElement eltInfoElem = _doc.CreateElement(XML_TORBETOR_ELEMINFO);
				try
				{
					XmlElement node = null;
					// A whitespace-only name is still written, as an empty name child, because
					// only null is skipped here.
					if (_elemInfo.Name != null)
					{
						node = _doc.CreateElement("name");
						node.InnerText = _elemInfo.Name.Trim();
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.Id > 0)
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_ID);
						node.InnerText = _elemInfo.Id.ToString();
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.Guid != Guid.Empty)
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
						node.InnerText = _elemInfo.Guid.ToString();
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.CreationDate != DateTime.MinValue)
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_CREATIONDATE);
						node.InnerText = CUtil.DateTimeToDateString(_elemInfo.CreationDate);
						eltInfoElem.AppendChild(node);
					}
					// The enum name is written in lower case, which the parser accepts because it
					// compares in lower case.
					if (_elemInfo.TransmittedTC != CIPRemoteConstants.TC_PRIMARY.invisible)
					{
						node = _doc.CreateElement(XML_TORBETOR_ELEMINFO_TRANSMITTEDTC);
						node.SetAttribute("type", _elemInfo.TransmittedTC.ToString().ToLower());
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.Link != Guid.Empty)
					{
						node = _doc.CreateElement(XML_TORBETOR_ELEMINFO_LINK);
						node.InnerText = _elemInfo.Link.ToString();
						eltInfoElem.AppendChild(node);
					}
					// These tests compare against "" only, so a null UserKey or Userdata passes
					// the test and is written.
					if (_elemInfo.UserKey != "")
					{
						node = _doc.CreateElement(XML_TORBETOR_ELEMINFO_USERKEY);
						node.InnerText = _elemInfo.UserKey;
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.Userdata != "")
					{
						node = _doc.CreateElement(XML_TORBETOR_ELEMINFO_USERDATA);
						node.InnerText = _elemInfo.Userdata;
						eltInfoElem.AppendChild(node);
					}
					
					if (_elemInfo.Description != null && _elemInfo.Description != "")
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);
						node.InnerText = _elemInfo.Description.Trim();
						eltInfoElem.AppendChild(node);
					}
					// If any one slot holds text, all slots are written in order, empty ones
					// included. The parser assigns by position, so each value returns to the same
					// slot: with only slot 2 set, three children precede nothing but empty
					// siblings, and reparsing puts the text back in slot 2.
					if (_elemInfo.CustomsFields.ToList().Exists(p => !string.IsNullOrEmpty(p)))
					{
						node = _doc.CreateElement(XML_TORBETOR_EDL_ELEMINFO_METADATA);
						for (int i = 0; i < _elemInfo.CustomsFields.Length; i++)
						{
							// Every custom field child uses the same string-type tag name. Their
							// position alone tells the slots apart.
							XmlElement customFieldNode = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
							customFieldNode.InnerText = _elemInfo.CustomsFields[i];
							node.AppendChild(customFieldNode);
						}
						eltInfoElem.AppendChild(node);
					}
					if (_elemInfo.Metadata != null)
					{
						node = CEdlElemInfoMetadata.ToXML(_doc, _elemInfo.Metadata);
						eltInfoElem.AppendChild(node);
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				return eltInfoElem;
			}
			#endregion
		}
		[Serializable()]
		public partial class CEdlElement : CEdlItem
		{
			private CEdlElementInfo m_eltInfo;
			/// <summary>
			/// Starts at UInt32.MaxValue instead of zero, so an element whose insertion was never
			/// assigned can be told apart from one inserted at zero.
			/// </summary>
			private UInt32 m_insertion = UInt32.MaxValue;
			private UInt32 m_in;
			private UInt32 m_duration;
			
			private CIPRemoteConstants.ElemPlsStartMode m_startModeType;
			/// <summary>
			/// Starts as TimeCode.Empty, not a default-constructed value.
			/// </summary>
			private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_startModeTime = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
			private byte m_startModeGpi;
			private CIPRemoteConstants.ElemPlsStillMode m_stopModeType;
			
			/// <summary>
			/// SpeedD and SpeedN are kept as two separate 16-bit values. Nothing in this class
			/// combines them.
			/// </summary>
			private Int16 m_speedD;
			private Int16 m_speedN;
			private List<CEdlEffect> m_effect;
			private List<CEdlMarker> m_marker;
			private List<CEdlEvent> m_event;
			private CEdlMedia m_media;
			private Int16 m_transitionTimer;

			// offline timeline element manipulation
			private Boolean m_offlineTlElem;
			
			public CEdlElementInfo EltInfo
			{
				get { return m_eltInfo; }
				set { m_eltInfo = value; }
			}
			public UInt32 Insertion
			{
				get { return m_insertion; }
				set { m_insertion = value; }
			}
			public UInt32 In
			{
				get { return m_in; }
				set { m_in = value; }
			}
			public UInt32 Duration
			{
				get { return m_duration; }
				set { m_duration = value; }
			}
			public CIPRemoteConstants.ElemPlsStartMode StartModeType
			{
				get { return m_startModeType; }
				set { m_startModeType = value; }
			}
			public TimeCode StartModeTime
			{
				get { return m_startModeTime; }
				set { m_startModeTime = value; }
			}
			public byte StartModeGpi
			{
				get { return m_startModeGpi; }
				set { m_startModeGpi = value; }
			}
			public CIPRemoteConstants.ElemPlsStillMode StopModeType
			{
				get { return m_stopModeType; }
				set { m_stopModeType = value; }
			}
			
			public Int16 SpeedD
			{
				get { return m_speedD; }
				set { m_speedD = value; }
			}
			public Int16 SpeedN
			{
				get { return m_speedN; }
				set { m_speedN = value; }
			}
			public List<CEdlEffect> Effect
			{
				get { return m_effect; }
				set { m_effect = value; }
			}
			public List<CEdlMarker> Marker
			{
				get { return m_marker; }
				set { m_marker = value; }
			}
			public List<CEdlEvent> EltEvent
			{
				get { return m_event; }
				set { m_event = value; }
			}
			public CEdlMedia Media
			{
				get { return m_media; }
				set { m_media = value; }
			}
			public Int16 TransitionTimer
			{
				get { return m_transitionTimer; }
				set { m_transitionTimer = value; }
			}
			public Boolean OfflineTlElem
			{
				get { return m_offlineTlElem; }
				set { m_offlineTlElem = value; }
			}
			/// <summary>
			/// Sets the Type tag to element, which CEdlGroup.ToXML uses to pick CEdlElement.ToXML
			/// and the cast for this item.
			/// </summary>
			public CEdlElement()
			{
				Type = ItemType.element;
			}
		}
	}
}
