/*
 * Reads user-field metadata from the database: the user fields of one profile joined to their
 * definitions, the values of auto-complete fields, and lookups between field names and IDs. Each
 * database method creates a remote DB handle from the factory, works only if its status is
 * CONNECTED, runs a parameterised select into a SqlDataReader, and then closes the reader and
 * destroys the handle in a finally block. Exceptions are logged, not rethrown, so callers see a
 * default or partial result. Auto-complete data flows from GetAutoCompleteValues to
 * GetAutoCompleteFields, then GetAutoCompleteColumns, then GetAutoCompleteColumnValues.
 * GetAutoCompleteColumnValues issues one query per table, with its key column named by GetFKName.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Logique d'accès aux données des métadonnées statiques
	/// </summary>
	internal partial class MetaDataStatic : IDAMetaDataStaticInternal
	{
		#region UFProfile

		/// <summary>
		/// Retourne la liste des UF des métadonnées statiques spécifiées
		/// </summary>
		/// <param name="_ProfileID">identifiant du profil</param>
		/// <returns>Liste des UF<br/>null en cas d'echec</returns>
		public ReturnCodeGeneric<List<IDAProfileUFs>> GetUserFieldsForProfile(int _ProfileID)
		{
			IDAProfileUFs m_ProfileUFObj = null;
			List<IDAProfileUFs> m_ListProfileUF = null;
			List<IDAUFProfileDefinition> m_ListUFDefinition = null;
			// ReturnCode is set to OK only once the combo fields have loaded. The finally block
			// always copies m_ListProfileUF into ReturnValue, so a caller can receive a list even
			// when the code is not OK.
			ReturnCodeGeneric<List<IDAProfileUFs>> m_Code = new ReturnCodeGeneric<List<IDAProfileUFs>>(null);

			try
			{
				// Config the request
				m_ProfileUFObj = DAFactory.Instance.CreateIDAProfileUFs("GetUserFieldsForProfile");
				m_ProfileUFObj.ProfileID.Value = _ProfileID;

				// Config the order
				IDAOrderBy<IDAProfileUFs> m_OrderObj = DAFactory.Instance.CreateIDAOrderBy<IDAProfileUFs>("GetUserFieldsForProfile");
				// Rows are sorted on DisplayOrder with order type inc. Every later step keeps that
				// order.
				m_OrderObj.Add(m_ProfileUFObj, m_ProfileUFObj.DisplayOrder, DAOrderType.inc);

				// Do select
				ReturnCodeGeneric<List<IDAProfileUFs>> m_CodeProfileUF = m_ProfileUFObj.SelectFromDB(false, m_OrderObj);
				m_ListProfileUF = m_CodeProfileUF.ReturnValue;
				if ((m_CodeProfileUF == ReturnCode.OK)&&(m_CodeProfileUF.ReturnValue != null))
				{	
					// Get the UF definition of these profiles
					IDAUFProfileDefinition m_UFDefinitionObj = DAFactory.Instance.CreateIDAUFProfileDefinition("GetUserFieldsForProfile");
					// Definitions are fetched through the shared DAStatic instance, not through
					// this object. They are matched to the profile rows by ID below.
					ReturnCodeGeneric<List<IDAUFProfileDefinition>> m_CodeUFDefinition = DAStatic.Instance.MetadataStatic.GetUserProfileDefinitionForProfile(_ProfileID);
					m_ListUFDefinition = m_CodeUFDefinition.ReturnValue;
					if ((m_CodeUFDefinition == ReturnCode.OK)
						&&(m_CodeUFDefinition.ReturnValue != null)
						&&(m_CodeUFDefinition.ReturnValue.Count > 0))
					{
						// Each profile row does a linear search of the definitions. For example, a
						// row whose UFProfileDefinitionID is 7, searched against definition IDs
						// [3, 7, 9], stops at j = 1 and takes that definition. An ID with no match
						// runs j up to Count, and the row's UFProfileDefinition is left as it was.
						int _iCount = m_ListProfileUF.Count;
						for (int i = 0; i < _iCount; i++)
						{
							int j = 0;
							while (j < m_ListUFDefinition.Count && m_ListProfileUF[i].UFProfileDefinitionID.Value != m_ListUFDefinition[j].ID.Value)
							{
								j++;
							}
							// j below Count means the while loop stopped on a matching ID rather
							// than running off the end.
							if (j < m_ListUFDefinition.Count && m_ListProfileUF[i].UFProfileDefinitionID.Value == m_ListUFDefinition[j].ID.Value) 
							{
								// Affectation de la clé étrangère
								m_ListProfileUF[i].UFProfileDefinition = m_ListUFDefinition[j];
							}

							// Mark as stored in DB
							m_ListProfileUF[i].IsInProfileInDB = true;
						}
					}

					// Get the combo Fields
					ReturnCode _Code = DAStatic.Instance.MetadataStatic.GetComboFieldsForProfile(_ProfileID, m_ListProfileUF);
					// The combo fields are loaded into the same list objects. The returned
					// ReturnCode is tested directly as the condition. If this loop throws, the
					// exception is caught below: the list still comes back through finally, but
					// without an OK code.
					if (_Code)
					{
						// Post traitements
						for (int i = 0; i < m_ListProfileUF.Count; i++)
						{							
							// Date Fields
							if ((m_ListProfileUF[i].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Date)&&m_ListProfileUF[i].Value.IsNull)
							{
								// A null Date value becomes 1 January 1970, turned into text by
								// DateTime.ToString(). The exact text therefore follows the
								// current culture's format.
								m_ListProfileUF[i].Value.Value = new DateTime(1970, 1, 1).ToString();
							}
							// Picture Fields
							else if ((m_ListProfileUF[i].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Picture)&&m_ListProfileUF[i].Value.IsNull)
							{
								// A null Picture value is replaced by an empty string. Every other
								// field type keeps its null value.
								m_ListProfileUF[i].Value.Value = string.Empty;
							}
						}

						m_Code.ReturnCode = ReturnCode.OK;
					}
				}
				else
				{
					// A failed select, or a null list, returns a null value.
					m_ListProfileUF = null;
				}
			}
			catch (Exception E)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
			}
			finally
			{
				m_Code.ReturnValue = m_ListProfileUF;
			}

			return m_Code;
		}

		#endregion


		#region AUTO COMPLETE UFS
		
		/// <summary>
		/// Retourne toutes les valeurs des uf possédant l'attribut ufIsAutoComplete, pour un objet/playlist/sujet particulier s'il est spécifié
		/// </summary>
		/// <param name="_type">Type de profil (player/sujet/logsheet/playlist/timeline/edit)</param>
		/// <param name="_id">Identifiant de l'item pour lequel les champs '_type' sont requis (ne sera pris en compte que si un type est spécifié)</param>
		/// <returns>ReturnCode/Liste des IDAAutoCompleteUFs (null si non spécifiés ou en cas d'erreur)</returns>
		public ReturnCodeGeneric<List<IDAAutoCompleteUF>> GetAutoCompleteValues(CIPRemoteConstants.ProfileType? _type = null, int? _id = null)
		{
			// ReturnValue stays null and ReturnCode is not set to OK unless the definitions load
			// and group without error.
			ReturnCodeGeneric<List<IDAAutoCompleteUF>> m_Code = new ReturnCodeGeneric<List<IDAAutoCompleteUF>>(null);

			try
			{
				// Récupération de la liste des champs is_auto_complete
				ReturnCodeGeneric<List<AutoCompleteUFDefinition>> m_CodeDef = GetAutoCompleteFields();
				if ((m_CodeDef == ReturnCode.OK)
					&&(m_CodeDef.ReturnValue != null))
				{
					// Regroupement par type
					Dictionary<CIPRemoteConstants.ProfileType, List<AutoCompleteColumnDefinition>> m_DefsDict = GetAutoCompleteColumns(m_CodeDef.ReturnValue);
					// GetAutoCompleteColumns returns null when grouping throws, which leaves this
					// method without an OK code.
					if (m_DefsDict != null)
					{
						List<IDAAutoCompleteUF> m_ListAutoComplete = new List<IDAAutoCompleteUF>();

						// The item filter applies only when both arguments are given. With _type =
						// Log and _id = null, for example, values for every type and every row are
						// returned, so the type alone is ignored.
						if ((!_type.HasValue)||(!_id.HasValue))
						{
							// Parcours de chaque type de métadonnée pour connaître la liste des valeurs possibles pour chaque champ
							foreach (var m_DefKeyValue in m_DefsDict)
							{
								if (m_DefKeyValue.Value != null)
								{
									// Parcours des champs pour chaque table
									foreach (var m_Def in m_DefKeyValue.Value)
									{
										// A null id reads every row of the table.
										ReturnCodeGeneric<List<IDAAutoCompleteUF>> m_CodeAutoComplete = GetAutoCompleteColumnValues(m_DefKeyValue.Key, m_Def, null);
										if ((m_CodeAutoComplete == ReturnCode.OK)
											&&(m_CodeAutoComplete.ReturnValue != null))
										{
											m_ListAutoComplete.AddRange(m_CodeAutoComplete.ReturnValue);
										}
									}
								}
							}
						}
						else if (m_DefsDict.ContainsKey(_type.Value))
						{
							// Parcours des champs pour la table du type
							foreach (var m_Def in m_DefsDict[_type.Value])
							{
								// Passing _id adds a WHERE on the type's key column, so only that
								// item's values are read. A type absent from the dictionary yields
								// an empty list with OK.
								ReturnCodeGeneric<List<IDAAutoCompleteUF>> m_CodeAutoComplete = GetAutoCompleteColumnValues(_type.Value, m_Def, _id);
								if ((m_CodeAutoComplete == ReturnCode.OK)
									&&(m_CodeAutoComplete.ReturnValue != null))
								{
									m_ListAutoComplete.AddRange(m_CodeAutoComplete.ReturnValue);
								}
							}
						}

						// A column query that fails is skipped, apart from its own logging. The
						// result holds whatever the other queries produced.
						m_Code.ReturnValue = m_ListAutoComplete;
						m_Code.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception E)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
			}

			return m_Code;
		}

		/// <summary>
		/// Retourne la liste des champs des uf possédant l'attribut ufIsAutoComplete
		/// </summary>
		/// <returns>ReturnCode/Liste des champs (null si aucun champ ou en cas d'erreur)</returns>
		private ReturnCodeGeneric<List<AutoCompleteUFDefinition>> GetAutoCompleteFields()
		{
			IInfraRemoteDb m_InfraBD = null;
			ReturnCodeGeneric<List<AutoCompleteUFDefinition>> m_Code = new ReturnCodeGeneric<List<AutoCompleteUFDefinition>>(null);
			SqlDataReader m_DR = null;

			try
			{
				m_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteFields", m_LogType);
				if (m_InfraBD.Status == InfraEnumStatus.CONNECTED)
				{				
					// Columns 0 to 6 are per-type table names, 7 is the column name and 8 is the
					// definition ID. Only List, TextBox and StatusList fields with a non-blank
					// ColumnName qualify.
					string m_Request = @"
            SELECT
              AssetTableName,
              LogTableName,
              LogsheetTableName,
              PlaylistTableName,
              TimeLineTableName,
              EditTableName,
              DC_ProductionTableName,
              ColumnName,
              ID
            FROM
              UFProfileDefinition
            WHERE
              FieldType IN (@1, @2, @3)
              AND ltrim(rtrim(ColumnName)) != ''
          ";

					// The three array values bind in order to @1, @2 and @3.
					ReturnCode m_Return = m_InfraBD.Select(ref m_DR, m_Request, new object[] { CIPRemoteConstants.UFType.List, CIPRemoteConstants.UFType.TextBox, CIPRemoteConstants.UFType.StatusList });
					if (m_Return == ReturnCode.OK)
					{
						List<AutoCompleteUFDefinition> m_Defs = new List<AutoCompleteUFDefinition>();
						while (m_DR.Read())
						{
							// GetString throws on NULL. A NULL table-name column is read as no
							// table, while a NULL in ColumnName aborts the whole read and is logged,
							// and no definitions are returned.
							string m_ColumnName = m_DR.GetString(7);
							int m_ColumnID = m_DR.GetInt32(8);

							string m_TableName;
							// Each of the seven table-name columns yields one definition, but only
							// when it is not null or blank. So one row can give up to seven
							// entries that share ColumnName and ColumnID. A row with
							// AssetTableName A and PlaylistTableName P gives Player/A and
							// Playlist/P. Asset tables map to the Player type.
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(0) ? null : m_DR.GetString(0)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.Player,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(1) ? null : m_DR.GetString(1)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.Log,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(2) ? null : m_DR.GetString(2)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.Logsheet,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(3) ? null : m_DR.GetString(3)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.Playlist,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(4) ? null : m_DR.GetString(4)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.TimeLine,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(5) ? null : m_DR.GetString(5)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.Edit,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
							// DC_Production tables map to ProductionMedia, which pairs with the
							// DC_ProductionID key in GetFKName.
							if (!string.IsNullOrWhiteSpace(m_TableName = m_DR.IsDBNull(6) ? null : m_DR.GetString(6)))
							{
								m_Defs.Add(new AutoCompleteUFDefinition()
									{
										ItemType = CIPRemoteConstants.ProfileType.ProductionMedia,
										TableName = m_TableName,
										ColumnName = m_ColumnName,
										ColumnID = m_ColumnID
									});
							}
						}

						// No matching rows gives an empty list with OK, not null.
						m_Code.ReturnValue = m_Defs;
						m_Code.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception E)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
			}
			finally
			{
				// Cleanup has its own try, so a failing Close or Destroy is logged instead of
				// replacing the result.
				try
				{
					if (m_DR != null)
					{
						m_DR.Close();
						m_DR = null;
					}
					if (m_InfraBD != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(m_InfraBD);
						m_InfraBD = null;
					}
				}
				catch (Exception E)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
				}
			}

			return m_Code;
		}

		/// <summary>
		/// Retourne un dictionnaire regroupant les champs par type puis par nom de table
		/// </summary>
		/// <param name="_defs">Les définitions des champs</param>
		/// <returns>Le dictionnaire (null en cas d'erreur)</returns>
		private Dictionary<CIPRemoteConstants.ProfileType, List<AutoCompleteColumnDefinition>> GetAutoCompleteColumns(List<AutoCompleteUFDefinition> _defs)
		{
			try
			{
				// Definitions are grouped first by ItemType, then by TableName, and each
				// definition becomes an AutoCompleteColumn of ID and Name. For example, (Player,
				// T1, c1, 1), (Player, T1, c2, 2) and (Log, T2, c1, 1) give Player mapped to [T1:
				// c1, c2] and Log mapped to [T2: c1]. Grouping makes every key unique, so
				// ToDictionary cannot meet a duplicate key.
				return (from d in _defs
						group d by d.ItemType).ToDictionary(g => g.Key, v => (from d in v
																			group new AutoCompleteColumn()
																				{
																					ID = d.ColumnID,
																					Name = d.ColumnName
																				} by d.TableName into g
																			select new AutoCompleteColumnDefinition()
																				{
																					TableName = g.Key,
																					Columns = g.ToList()
																				}).ToList());
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// A null _defs throws here and ends as a null return, which the caller checks.
				return null;
			}
		}

		/// <summary>
		/// Retourne toutes les valeurs possibles pour les champs d'une table spécifiée
		/// </summary>
		/// <param name="_type">le type de profil pour l'identifiant</param>
		/// <param name="_def">La définition des tables et champs</param>
		/// <param name="_id">Identifiant de la table spécifique (null = toutes; sinon = celle dont l'identifiant est celui spécifié)</param>
		/// <returns>Liste des valeurs/ReturnCode</returns>
		private ReturnCodeGeneric<List<IDAAutoCompleteUF>> GetAutoCompleteColumnValues(CIPRemoteConstants.ProfileType _type, AutoCompleteColumnDefinition _def, int? _id)
		{
			IInfraRemoteDb m_InfraBD = null;
			ReturnCodeGeneric<List<IDAAutoCompleteUF>> m_Code = new ReturnCodeGeneric<List<IDAAutoCompleteUF>>(null);
			SqlDataReader m_DR = null;

			try
			{
				m_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteColumnValues", m_LogType);
				if (m_InfraBD.Status == InfraEnumStatus.CONNECTED)
				{					
					// The key column is the foreign key name that GetFKName returns for the
					// item type.
					string m_ColumnID = GetFKName(_type);
					// string.Join turns each AutoCompleteColumn into text with its ToString. The
					// table name is wrapped in brackets, while the key and value columns are
					// inserted as given.
					string m_Request = string.Format("SELECT {0}, {1} FROM [{2}]", m_ColumnID, string.Join(", ", _def.Columns), _def.TableName);

					if (_id != null)
					{
						m_Request += string.Format(" WHERE {0} = @1", m_ColumnID);
					}

					// The parameter is always passed. When no id is given it is 0 and unused,
					// because the request then has no @1.
					ReturnCode m_Return = m_InfraBD.Select(ref m_DR, m_Request, _id == null ? 0 : _id.Value);
					if (m_Return == ReturnCode.OK)
					{
						List<IDAAutoCompleteUF> m_Infos = new List<IDAAutoCompleteUF>();

						while(m_DR.Read())
						{
							// Ordinal 0 is the key column, read as an int for every row.
							int m_ItemID = m_DR.GetInt32(0);

							foreach (var m_Column in _def.Columns)
							{
								// Values are read by column name. A non-string value gives null
								// from the as cast and is skipped, as are blank strings. A row
								// with key 12, c1 = "abc" and c2 NULL yields one entry: ID 12,
								// c1's column ID, value "abc".
								object m_Value = m_DR[m_Column.Name];
								if (m_Value != DBNull.Value)
								{
									string m_ValueStr = m_Value as string;
									if (!string.IsNullOrWhiteSpace(m_ValueStr))
									{
										IDAAutoCompleteUF m_Info = FactoryPrivate.Instance.CreateIDAAutoCompleteUFs();
										m_Info.ItemType = _type;
										m_Info.ID = m_ItemID;
										m_Info.ColumnID = m_Column.ID;
										m_Info.Value = m_ValueStr;

										m_Infos.Add(m_Info);
									}
								}
							}
                        }

						// Each entry pairs an item ID with a column ID and one non-blank value.
						m_Code.ReturnValue = m_Infos;
						m_Code.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception E)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
			}
			finally
			{
				try
				{
					if (m_DR != null)
					{
						m_DR.Close();
						m_DR = null;
					}
					if (m_InfraBD != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(m_InfraBD);
						m_InfraBD = null;
					}
				}
				catch (Exception E)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
				}
			}

			return m_Code;
		}
		#endregion

        #region METADATAS.CACHE

		/// <summary>
		/// Get the list of UFName / UFId
		/// </summary>
		/// <returns>List empty if not</returns>
		public ReturnCodeGeneric<Dictionary<string, int>> GetListUFForCache()
		{
			Int32 m_iID = -1;
			String m_szRequest = string.Empty;
			String m_szUFName = string.Empty;
			IInfraRemoteDb m_InfraBD = null;
			SqlDataReader m_DR = null;
			// ReturnValue stays null unless the select succeeds.
			ReturnCodeGeneric<Dictionary<string, int>> m_Code = new ReturnCodeGeneric<Dictionary<string, int>>(null);

			try
			{
				m_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListUFForCache", m_LogType);
				if (m_InfraBD.Status == InfraEnumStatus.CONNECTED)
				{
					// Rows flagged ToBeDeleted are excluded.
					m_szRequest = "SELECT ID, FieldName FROM UFProfileDefinition WHERE ToBeDeleted = 0;";
					ReturnCode m_Code2 = m_InfraBD.Select(ref m_DR, m_szRequest);
					if (m_Code2 == ReturnCode.OK)
					{
						// The dictionary is created only after a successful select. On failure the
						// select's own code is copied into ReturnCode and the value stays null.
						m_Code = new ReturnCodeGeneric<Dictionary<string, int>>(new Dictionary<string, int>());
						while (m_DR.Read())
						{
							if (!m_DR.IsDBNull(0) && !m_DR.IsDBNull(1))
							{
								m_iID = m_DR.GetInt32(0);
								// Names are lowercased, so keys are unique regardless of case.
								// With "Title" as ID 3 and "title" as ID 8, the key title keeps 3
								// and the second row is logged as critical.
								m_szUFName = m_DR.GetString(1).ToLower();
								if (!m_Code.ReturnValue.ContainsKey(m_szUFName))
								{
									m_Code.ReturnValue.Add(m_szUFName, m_iID);
								}
								else
								{
									InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Metadata > UF " + m_szUFName + " présente plusieurs fois en DB !!!");
								}
							}
						}
						m_Code.ReturnCode = ReturnCode.OK;
					}
                    else
                    {
                        m_Code.ReturnCode = m_Code2;
                    }
					// The reader is closed and nulled here, so the finally block finds nothing
					// left to close.
					if (m_DR != null)
					{
						m_DR.Close();
						m_DR = null;
					}
				}
			}
			catch (Exception E)
			{
				// An exception after the dictionary exists leaves a partial dictionary in
				// ReturnValue, without an OK code.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
			}
			finally
			{
				try
				{
					if (m_DR != null)
					{
						m_DR.Close();
						m_DR = null;
					}
					if (m_InfraBD != null)
					{
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraBD);
						m_InfraBD = null;
					}
				}
				catch (Exception E)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
				}
			}
			return m_Code;
		}

        /// <summary>
		/// Get Field name using user field id
		/// </summary>
		/// <param name="_UFID">user field id</param>
		/// <returns>Field name, empty if not found</returns>
        public String GetFieldNameFromID(int _UFID)
        {
            String m_szName = string.Empty;
            String m_szRequest = string.Empty;            
			IInfraRemoteDb m_InfraBD = null;
			SqlDataReader m_DR = null;

            try
            {
                // IDs of zero or below return the empty string without touching the database.
                if (_UFID > 0)
                {
                    m_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFieldNameFromID", m_LogType);
                    if (m_InfraBD.Status == InfraEnumStatus.CONNECTED)
                    {
                        // TOP 1 returns at most one name. Deleted definitions are not found.
                        m_szRequest = "SELECT TOP 1 FieldName FROM UFProfileDefinition WHERE ToBeDeleted = 0 AND ID = @1;";
                        ReturnCode m_CodeRead = m_InfraBD.Select(ref m_DR, m_szRequest, _UFID);
                        // Read runs only after a successful select. A missing row or a NULL name
                        // leaves the empty string.
                        if (m_CodeRead == ReturnCode.OK && m_DR.Read() && !m_DR.IsDBNull(0))
                        {
                            m_szName = m_DR.GetString(0);
                        }
                        if (m_DR != null)
                        {
                            m_DR.Close();
                            m_DR = null;
                        }
                    }
                }                
            }
            catch (Exception E)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (m_DR != null)
                    {
                        m_DR.Close();
                        m_DR = null;
                    }
                    if (m_InfraBD != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraBD);
                        m_InfraBD = null;
                    }
                }
                catch (Exception E)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
                }
            }
            return m_szName;
        }

        /// <summary>
		/// Get Field id using user field name
		/// </summary>
		/// <param name="_UFFieldName">user field name</param>
		/// <returns>Field id, -1 if not found</returns>
        public Int32 GetIDFromFieldName(String _UFFieldName)
        {
            Int32 m_iID = -1;
            String m_szRequest = string.Empty;            
			IInfraRemoteDb m_InfraBD = null;
			SqlDataReader m_DR = null;

            try
            {
                // A null or empty name returns -1 without a query.
                if (!string.IsNullOrEmpty(_UFFieldName))
                {
                    m_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromFieldName", m_LogType);
                    if (m_InfraBD.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Both sides are lowercased, so the match ignores case, consistent with
                        // the lowercased keys of GetListUFForCache.
                        m_szRequest = "SELECT TOP 1 ID FROM UFProfileDefinition WHERE ToBeDeleted = 0 AND LOWER(FieldName) = @1;";
                        ReturnCode m_CodeRead = m_InfraBD.Select(ref m_DR, m_szRequest, _UFFieldName.ToLower());
                        // A missing row or a NULL ID keeps -1.
                        if (m_CodeRead == ReturnCode.OK && m_DR.Read() && !m_DR.IsDBNull(0))
                        {
                            m_iID = m_DR.GetInt32(0);
                        }
                        if (m_DR != null)
                        {
                            m_DR.Close();
                            m_DR = null;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (m_DR != null)
                    {
                        m_DR.Close();
                        m_DR = null;
                    }
                    if (m_InfraBD != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraBD);
                        m_InfraBD = null;
                    }
                }
                catch (Exception E)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
                }
            }
            return m_iID;
        }
		#endregion

        #region FK Name

		/// <summary>
		/// Get Foreign key name using profile type
		/// </summary>
		/// <param name="_type">profile type</param>
		/// <returns>Foreign key name, empty if unknown</returns>
        public string GetFKName(CIPRemoteConstants.ProfileType _type)
        {
            // Types not listed below return the empty string, and GetAutoCompleteColumnValues
            // would use that empty text as its key column.
            string m_fkName = string.Empty;
            try
            {
                // Each name is the key column that GetAutoCompleteColumnValues selects and filters
                // on in that type's table. Player, for example, uses AssetID, which matches the
                // asset table names.
                switch (_type)
                {						
                    case CIPRemoteConstants.ProfileType.Player:
                        m_fkName = "AssetID";
                        break;
                    case CIPRemoteConstants.ProfileType.Log:
                        m_fkName = "LogID";
                        break;
                    case CIPRemoteConstants.ProfileType.Playlist:
                        m_fkName = "IpdBasedPlaylistID";
                        break;
                    case CIPRemoteConstants.ProfileType.Logsheet:
                        m_fkName = "LogsheetID";
                        break;
                    case CIPRemoteConstants.ProfileType.TimeLine:
                        m_fkName = "TimelineID";
                        break;
                    case CIPRemoteConstants.ProfileType.Edit:
                        m_fkName = "EditID";
                        break;
                    case CIPRemoteConstants.ProfileType.ProductionMedia:
                        m_fkName = "DC_ProductionID";
                        break;
                }             
            }
            catch (Exception E)
            {
                // This logs under the fixed name LogicMetaData rather than m_LogType.
                InfraStaticPublic.Instance.Log.AddException("LogicMetaData", E);
            }
            return m_fkName;
        }

		#endregion
	}
}
