/*
 * Turns one user-field XML element into a UFProfileDefinition for the given asset table,
 * validating the header, type, values, default and description tags in that order and collecting
 * localized XMLReturnCode errors. The header stage always runs; each later tag stage runs only
 * while ok is still true. The header produces the column name, which is used to look for a stored
 * definition with the same column and table; a hit makes this an update. On an update, the column
 * is checked in six tables, and if any of them uses it, the stored type limits which new type is
 * accepted. A closing block runs whatever ok is: it keeps the stored ID and creation date for
 * updates, or checks new fields for column clashes. Any exception is logged and yields false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace MetadataManager
{
	/// <summary>
	/// This object is odevoted to manaing and access to metadata.
	/// </summary>
	public partial class MetadataMgr
	{
		/// <summary>
		/// Load the UF definition from XML
		/// </summary>
		bool UFProfileDefinitionFromXmlV1(XmlElement _UFElement, string _tableName, out List<RenlaNix.XMLReturnCode> _errors, out IpdDataObject.UFProfileDefinition _UFResult)
		{
			bool ok = true;
			
			// Both out values are assigned before the try, so callers get a usable list and object
			// even when an exception makes the method return false.
			_errors = new List<RenlaNix.XMLReturnCode>();
			_UFResult = new IpdDataObject.UFProfileDefinition();
			
			try
			{
				bool update = false;
				bool updateColumnType = false;
				// Starts as a query template holding only the column and table, and is replaced by
				// the stored row when one matches; that row's FieldType is what the type stage
				// compares against.
				IpdDataObject.UFProfileDefinition updateObject = new IpdDataObject.UFProfileDefinition();
				
				// Set the current table name
				_UFResult.AssetTableName.Value = _tableName;
				
				// Header
				XmlNodeList headers = _UFElement.SelectNodes("./header");
				if( headers.Count == 0 )
				{
					_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
															RenlaNix.XMLReturnCode.Code.PARAM_MISSING, 
															"", 
															@"header", 
															JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", @"header").Replace("%2", _UFResult.FieldName.Value)));
					ok = false;
				}
				else if( headers.Count > 1 )
				{
					_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
															RenlaNix.XMLReturnCode.Code.PARAM_DUPLICATE, 
															"", 
															@"header", 
															JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", @"header").Replace("%2", _UFResult.FieldName.Value)));
					ok = false;
				}
				else
				{
					// Trimming first means a header of only spaces is reported as empty rather
					// than accepted.
					string headerName = headers[0].InnerText.Trim();
					if( headerName == "" )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.PARAM_EMPTY, 
																"", 
																@"header", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", @"header").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else
					{
						// An over-long header is still stored and used for the lookup below; only
						// ok is cleared, so later tag stages are skipped but the closing block
						// still runs.
						if (headerName.Length > MAX_HEADER_LENGTH)
						{
							_errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR,
																	RenlaNix.XMLReturnCode.Code.PARAM_TOO_BIG,
																	headerName,
																	@"header",
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", @"header").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_HEADER_LENGTH.ToString())));
							ok = false;
						}
						
						_UFResult.FieldName.Value = headerName;
						// The stored column name is derived from the header, so two headers that
						// transform to the same column name match the same stored definition.
						_UFResult.ColumnName.Value = transformFieldNameToTableName(headerName);

						updateObject.ColumnName.Value = _UFResult.ColumnName.Value;
						updateObject.AssetTableName.Value = _tableName;
						// Any match marks this import as an update, and the first match supplies
						// the ID that the result keeps.
						List<IpdDataObject.UFProfileDefinition> updateList = updateObject.SelectFromDB<IpdDataObject.UFProfileDefinition>(false);
						if (updateList.Count > 0)
						{
							update = true;
							updateObject = updateList[0];
							_UFResult.ID.Value = updateObject.ID.Value;
						}

						// check if the field is already used when updating
						if (update == true)
						{
							// The || chain stops at the first table reporting the column as used;
							// if none of the six does, any type change is allowed.
							if (Manager.checkUFUsed(Manager.getTableName(1), _UFResult.ColumnName.Value) == true
								|| Manager.checkUFUsed(Manager.getTableName(2), _UFResult.ColumnName.Value) == true
								|| Manager.checkUFUsed(Manager.getTableName(3), _UFResult.ColumnName.Value) == true
								|| Manager.checkUFUsed(Manager.getTableName(4), _UFResult.ColumnName.Value) == true
								|| Manager.checkUFUsed(Manager.getTableName(5), _UFResult.ColumnName.Value) == true
								|| Manager.checkUFUsed(Manager.getTableName(6), _UFResult.ColumnName.Value) == true)
							{
								updateColumnType = true;
							}
						}

					}
				}

				// Type
				if( ok == true )
				{
					XmlNodeList types = _UFElement.SelectNodes("./type");
					if( types.Count == 0 )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.PARAM_MISSING, 
																"", 
																@"type", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", @"type").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else if( types.Count > 1 )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.PARAM_DUPLICATE, 
																"", 
																@"type", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", @"type").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else
					{
						// Upper-casing makes the tag case-insensitive, so "combo" and "Combo" both
						// become "COMBO" before the valid-type check and Enum.Parse.
						string type = types[0].InnerText.Trim().ToUpper();
						if( type == "" )
						{
							_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																	RenlaNix.XMLReturnCode.Code.PARAM_EMPTY, 
																	"", 
																	@"type", 
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", @"type").Replace("%2", _UFResult.FieldName.Value)));
							ok = false;
						}
						else
						{
							if( !UF_VALID_TYPES.Contains(type) )
							{
								_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																		RenlaNix.XMLReturnCode.Code.INVALID_PARAM, 
																		type, 
																		@"type", 
																		JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", @"type").Replace("%2", _UFResult.FieldName.Value)));
								ok = false;
							}
							// This runs even after an invalid-type error; if the text names no
							// UFTYPE member, Enum.Parse throws and the catch below logs it and
							// returns false.
							_UFResult.FieldType.ValueByte = (byte)(UFTYPE)Enum.Parse(typeof(UFTYPE), type);

							// Only reached for updates whose column is in use; the stored type and
							// the new type must pass IsTypeConversionValid, or the import is
							// refused.
							if (updateColumnType == true && IsTypeConversionValid((UFTYPE)updateObject.FieldType.Value, (UFTYPE)_UFResult.FieldType.Value) == false)
							{
								_errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR,
																	   RenlaNix.XMLReturnCode.Code.PARAM_WRONG,
																	   type,
																	   @"type",
																	   JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TYPE_INCOMPATIBLE).Replace("%1", _UFResult.FieldName.Value)));
								ok = false;
							}
						}
					}
				}

				// values
				if( ok == true )
				{
					XmlNodeList values = _UFElement.SelectNodes("./values");
					// For any type other than COMBO, zero or one values tag is accepted and
					// ignored; only a repeated tag is an error.
					if( values.Count > 1 && (byte)_UFResult.FieldType.Value != (byte)UFTYPE.COMBO )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.INVALID_PARAM, 
																"", 
																@"values", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", @"values").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else if( (byte)_UFResult.FieldType.Value == (byte)UFTYPE.COMBO )
					{
						if( values.Count == 0 )
						{
							_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																	RenlaNix.XMLReturnCode.Code.PARAM_MISSING, 
																	"", 
																	@"values", 
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", @"values").Replace("%2", _UFResult.FieldName.Value)));
							ok = false;
						}
						else if( values.Count > 1 )
						{
							_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																	RenlaNix.XMLReturnCode.Code.PARAM_DUPLICATE, 
																	"", 
																	@"values", 
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", @"values").Replace("%2", _UFResult.FieldName.Value)));
							ok = false;
						}
						else if( values[0].ChildNodes.Count == 0 )
						{
							_errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR,
																	RenlaNix.XMLReturnCode.Code.NO_PREDEFINED_VALUE,
																	"",
																	@"values",
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_NO_PREDEFINED_VALUE).Replace("%1", "").Replace("%2", _UFResult.FieldName.Value)));
							_UFResult.FieldValues.Value = "Unknown";
						}
						else
						{
							foreach( XmlNode valueChildNode in values[0].ChildNodes )
							{
								// Each child is checked on its own and errors accumulate, so one
								// bad child does not stop the remaining children from being
								// reported.
								if( valueChildNode.Name != "value" )
								{
									_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																			RenlaNix.XMLReturnCode.Code.INVALID_PARAM, 
																			"", 
																			valueChildNode.Name, 
																			JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", @"values").Replace("%2", _UFResult.FieldName.Value)));
									ok = false;
								}
								else if( valueChildNode.InnerText.Length > MAX_TEXT_LENGTH )
								{
									_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																			RenlaNix.XMLReturnCode.Code.PARAM_TOO_BIG, 
																			valueChildNode.InnerText, 
																			@"value", 
																			JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", @" ").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_TEXT_LENGTH.ToString())));
									ok = false;
								}
								else if( valueChildNode.InnerText.Trim() == "" )
								{
									_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																			RenlaNix.XMLReturnCode.Code.PARAM_EMPTY, 
																			valueChildNode.InnerText, 
																			@"value", 
																			JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_INVALID_VALUE).Replace("%1", _UFResult.FieldName.Value)));
									ok = false;
								}
								else
								{
									// Values are joined in document order: children "Red" and "
									// Blue " give "Red", then "Red" + COMBOVALUES_SEPARATOR +
									// "Blue".
									_UFResult.FieldValues.Value = _UFResult.FieldValues.IsNull || _UFResult.FieldValues.Value.Trim() == ""
																	? valueChildNode.InnerText.Trim()
																	: _UFResult.FieldValues.Value + COMBOVALUES_SEPARATOR + valueChildNode.InnerText.Trim();
								}
							}
						}
					}
				}

				// default
				if( ok == true )
				{
					XmlNodeList defaults = _UFElement.SelectNodes("./default");
					// The default tag is optional; absent means DefaultValue is left as
					// initialized.
					if( defaults.Count > 1 )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.PARAM_DUPLICATE, 
																"", 
																@"Default", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", @"Default").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else if( defaults.Count > 0 )
					{
						string defaultStr = defaults[0].InnerText.Trim();
						if( defaultStr.Trim() != "" )
						{
							string sqlFormatDefaultValue;
							List<RenlaNix.XMLReturnCode> errorsParsing;

							// ParseUFValue receives the result with its FieldType already set, so
							// the default is checked and converted according to the declared type;
							// its return value becomes ok.
							ok = ParseUFValue(_UFResult, "", defaultStr, out sqlFormatDefaultValue, out errorsParsing);
							_UFResult.DefaultValue.Value = sqlFormatDefaultValue;

							// Parsing errors are merged into this method's list so the caller sees
							// them alongside the tag errors.
							if( errorsParsing != null && errorsParsing.Count > 0 )
							{
								_errors.AddRange(errorsParsing);
							}
						}
						else
						{
							// A default of only whitespace is stored as an explicit null rather
							// than an empty string.
							_UFResult.DefaultValue.SetToNull();
						}
					}
				}

				// description
				if( ok == true )
				{
					XmlNodeList descriptions = _UFElement.SelectNodes("./description");
					// The description is optional; it is trimmed before the length limit is
					// applied.
					if( descriptions.Count > 1 )
					{
						_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																RenlaNix.XMLReturnCode.Code.PARAM_DUPLICATE, 
																"", 
																@"description", 
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value)));
						ok = false;
					}
					else if( descriptions.Count == 1 )
					{
						string descriptionStr = descriptions[0].InnerText.Trim();
						if( descriptionStr.Length > MAX_DESCRIPTION_LENGTH )
						{
							_errors.Add( new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR, 
																	RenlaNix.XMLReturnCode.Code.PARAM_TOO_BIG, 
																	descriptionStr, 
																	@"description", 
																	JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_DESCRIPTION_LENGTH.ToString())));
							ok = false;
						}
						else
						{
							_UFResult.Description.Value = descriptionStr;
						}
					}
				}

				// This block runs even when an earlier stage failed, so clashes for new fields are
				// still reported alongside other errors.
				if (update == true)
				{
					// An update keeps the stored row's ID and original creation date, so
					// re-importing does not reset them.
					_UFResult.ID.Value = updateObject.ID.Value;
					_UFResult.CreationDate.Value = updateObject.CreationDate.Value;
				}
				else if (!_UFResult.FieldName.IsNull && _UFResult.FieldName.Value != "")
				{
					_UFResult.CreationDate.Value = DateTime.Today;

					// A positive result means the column already exists in the asset table without
					// a matching stored definition, which is rejected as a clash.
					int existingField = checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.AssetTableName.Value);

					if (existingField > 0)
					{
						_errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR,
																RenlaNix.XMLReturnCode.Code.COLUMN_EXISTS,
																"",
																@"type",
																JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_COLUMN_INCOMPATIBLE).Replace("%1", _UFResult.ColumnName.Value)));
						ok = false;
					}
					else if (char.IsNumber(_UFResult.FieldName.Value.ToCharArray()[0]))
					{
						_errors.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.ERROR,
																RenlaNix.XMLReturnCode.Code.COLUMN_EXISTS,
																"",
																@"Header",
																"The first char is numeric. Please type enter another name for your user field."));
						ok = false;
					}
				}
			}
			catch(Exception _e)
			{
				// The exception is logged rather than rethrown; errors already gathered stay in
				// _errors for the caller.
				Log.CLog.Log.AddException(MetadataMgr.m_LogType, _e);
				ok = false;
			}

			// True only if every stage that ran succeeded; _errors may still hold the
			// NO_PREDEFINED_VALUE entry when this is true.
			return ok;
		}
	}
}
