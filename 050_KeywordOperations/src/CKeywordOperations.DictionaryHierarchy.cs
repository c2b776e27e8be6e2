using System;

using IpdDataObject;
using CIpRemoteDb;
using TorvoLinReturnCode;
using CLog = Log.CLog;
using UserManager;

using System.Windows.Forms;
using ErrorManager;

namespace KeywordOperations
{
	public partial class CKeywordOperations
	{


        /// <summary>
        /// Insert a dictionary
        /// </summary>
        /// <param name="_dict">dictionary to be inserted</param>
        /// <returns>the error message. "" in case of success</returns>
		private string InsertDictionary(CDictionary _dict)
		{
			// An empty string means success. Every failure path, including exceptions, sets a
			// non-empty message.
			string	sErrMsg = "";

			try
			{
				string		sQuery				= "";
				bool		isError				= false;
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	eErrCode;
				int			id					= 0;

				// Query to insert a record in Dictionary table for the new dictionary
				sQuery = "INSERT INTO KeywordTree(Name,Description,Date) VALUES (@1,@2,@3)";

				eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
					out id,
					sQuery,
					_dict.Name,
					_dict.Description,
					_dict.Date);

				// The ID is copied back even when the insert fails, because the cleanup further
				// down only runs when the ID is 0 or more.
				_dict.ID = id;

				if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
				{
					sErrMsg = "Error to insert the Dcitionary '" + _dict.Name + "'";

					CLog.Log.AddError(
						m_LogType,
						"InsertDictionary - Database error : " + sErrMsg);

					isError = true;
				}

				if (!isError)
				{
					// The current user is recorded as owner (IsProprio = true) of the new
					// dictionary before any keyword is added.
					sQuery		= "INSERT INTO KeywordTreeAccess (UserID, KeywordTreeID, IsProprio) VALUES (@1,@2,@3)";
					int dummy	= 0;

					eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
						out dummy,
						sQuery,
						UserManager.CUserManager.UserManager.UserID,
						_dict.ID,
						true);
      
					// A duplicate-key result means the owner access row is already there, so it
					// counts as success and the keyword tree is still built.
					if (	(eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK) &&
							(eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
					{
						sErrMsg =	"Cannot insert the Dictionary '" + _dict.Name + "' rights in the database. (Error:" +
									eErrCode.ToString() + ")";

						CLog.Log.AddError(
							m_LogType,
							"InsertDictionary - Database error : " + sErrMsg);

						isError = true;
					}
				}

				// If everything is fine, we can add the items to the dictionary

				if (!isError)
				{
					// Pour inserer l'arbre de la liste, on va inserer la liste initiale,
					// qui contient elle meme les mots cles initiaux, puis, on va appeler
					// une fonction recursive qui va reperer si le mot cle a des fils ou non,
					// si il en a on appelle la fonction sur ce mot cle, sinon on inserer
					// seulement le mot cle (c'est ce qui sera fait forcement a la derniere
					// utilisation de cette fonction).
					// On recommence l'operation jusqu'a avoir inserer tous les mots
					// reperes directement ou indirectement par le mot cle initial.

					sErrMsg = InsertDictionaryItemHierarchy(
						_dict.Items,
						_dict.ID,
						-1);
				}

				// if something is wrong, we remove the dictionary
				if ((sErrMsg.Length > 0) && (_dict.ID >= 0))
				{
					// Any failure in the access row or the keyword tree removes the whole
					// dictionary, so a half-built dictionary is not left behind.
					DeleteDictionary(_dict.ID);
				}
			}
			catch(Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
				sErrMsg = "Exception catched in InsertDictionary - " + _e.Message.ToString();
			}

			return sErrMsg;
		}

        /// <summary>
        /// Insert an item and its keyword if it does not already exist
        /// </summary>
        /// <param name="_items">items to be inserted</param>
        /// <param name="_dictID">dictionary ID</param>
        /// <param name="_parentID">parent item in the dictionary</param>
        /// <returns>the error message. "" in case of success</returns>
		private string InsertDictionaryItemHierarchy(
			CDictionaryItem[]	_items,
			int					_dictID,
			int					_parentID)
		{
			string	sErrMsg = "";

			try
			{
				string		sQuery	= "";
				bool		isError	= false;
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	eErrCode;
				int			id		= 0;

				// We run through the tree. If there are no items we leave.
				if (_items != null)
				{
					// Positions are 1-based and count only inserted items. nPos is incremented
					// before each insert, and null items or items without KeywordData are skipped
					// without using a position. For example, items [A, null, B] get positions 1
					// and 2.
					int nPos = 0;	/// Position of the item in the tree
					// We run through the items to be inserted.
					for (	int nIndex = 0;
							(nIndex < _items.Length) && !isError;
							nIndex++)
					{
						// item to be inserted
						CDictionaryItem itemToInsert = _items[nIndex];

						if ((itemToInsert != null) && (itemToInsert.KeywordData != null))
						{
							// We look if the keyword is already in the database
							// If it is not, we have to create it
							if (GetKeywordID(itemToInsert.KeywordData) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
							{
								int nKWID = -1;	// Keyword ID
								// insert a keyword in the database
								sQuery =	"IF NOT EXISTS "								+
											"(SELECT * FROM KeyWord WHERE UPPER(Value) = @1) ";
								// Keywords are stored in upper case, and the existence test
								// compares UPPER(Value). So words differing only in case share one
								// KeyWord row.
								sQuery +=	"INSERT INTO KeyWord(Value,Type) VALUES (@1,@2)";

								eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
									out nKWID,
									sQuery,
									itemToInsert.KeywordData.Value.ToUpper(),
									itemToInsert.KeywordData.Type);

								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									sErrMsg =	"Error inserting KeyWord (value=" +
												itemToInsert.KeywordData.Value +
												",type=" +
												itemToInsert.KeywordData.Type.ToString() +
												")";

									CLog.Log.AddError(
										m_LogType,
										"InsertDictionaryItemHierarchy - Database error : " + sErrMsg);

									isError = true;
								}
								// If the keyword is not created
								else if (nKWID == -1)
								{
									sErrMsg =	"Error inserting KeyWord (value=" +
												itemToInsert.KeywordData.Value +
												",type=" +
												itemToInsert.KeywordData.Type.ToString() +
												")";

									CLog.Log.AddError(
										m_LogType,
										"InsertDictionaryItemHierarchy - Database error : " + sErrMsg);

									isError = true;
								}
								else
								{
									itemToInsert.KeywordData.PK = nKWID;
								}
							}

							// inserting item
							if (!isError)
							{
								nPos++;

								// A parent of -1 marks the root level, and those rows are written
								// with a NULL ParentNodeID.
								if (_parentID == -1)
								{
									sQuery = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID) VALUES (@1,@2,@3)";
									eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
										out id,
										sQuery,
										nPos,
										_dictID,
										itemToInsert.KeywordData.PK);
								}
								else
								{
									sQuery = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID,ParentNodeID) VALUES (@1,@2,@3,@4)";
									eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
										out id,
										sQuery,
										nPos,
										_dictID,
										itemToInsert.KeywordData.PK,
										_parentID);
								}

								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									sErrMsg =	"Error to insert the KeyWord (value=" +
												itemToInsert.KeywordData.Value +
												",type=" +
												itemToInsert.KeywordData.Type.ToString() +
												")";

									CLog.Log.AddError(
										m_LogType,
										"InsertDictionaryItemHierarchy - Database error : " + sErrMsg);

									isError = true;
								}
							}

							if (!isError)
							{
								// The node just inserted becomes the parent of its children. This
								// makes the tree depth-first: a whole subtree is written before
								// its next sibling.
								sErrMsg = InsertDictionaryItemHierarchy(
									itemToInsert.Items,
									_dictID,
									id);
								if (sErrMsg.Length > 0)
								{
									isError = true;
								}
							}
						}
					}

                    // The update notice is raised once for every call that gets a non-null item
                    // array, at every depth. It is raised even after an error, but not when an
                    // exception is thrown.
                    LaunchDictonaryUpdated(_dictID);
				}
			}
			catch(Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
				sErrMsg = "Exception catched in InsertDictionaryItemHierarchy - " + _e.Message.ToString();
			}

			return sErrMsg;
		}


		/// <summary>
		/// Move or duplicate the hierachy of tree node to the an other place in the hierarchy
		/// </summary>
		/// <param name="_form"></param>
		/// <param name="_sourceItem">Item which has to be moved or duplicated</param>
		/// <param name="_targetItem">New parent of the item</param>
		/// <param name="_newPosition">New position of the item in the brother list</param>
		/// <param name="_bDuplicate">True to duplicated the item (and its hierarchy) instead of moving it</param>
		/// <returns>result of the operation</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveDictionaryNode(
			Form				_form,
			CDictionaryItem		_sourceItem,
			CDictionaryItem		_targetItem,
			int					_newPosition,
			bool				_bDuplicate)
		{
			// The result stays NOT_OK when the preconditions below fail or an exception is caught,
			// and in that case no update notice is sent.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	eErrCode = (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
				// Error returned by the DB requests
				int resCode = -1;
				string sQuery = "";;

				// Both items must belong to a dictionary, a node cannot be dropped on itself, and
				// the position cannot be negative. A position of 0 means "append as a child of the
				// target" rather than "insert at a sibling position".
				if (	(_sourceItem.DictID >= 0) &&
						(_targetItem.DictID >= 0) &&
						(_sourceItem.NodeID != _targetItem.NodeID) &&
						(_newPosition >= 0))
				{
					// Standard move when the object is moved to an other node in the same dictionarry
					if (!_bDuplicate && (_sourceItem.DictID == _targetItem.DictID))
					{
						// The old position is read from the in-memory item, so it has to match the
						// database row for the shifts below to keep sibling positions continuous.
						int		nOldPosition	= _sourceItem.Position;

						// We move the node at the new position
						if (_newPosition > 0)
						{
							// Moving the node in the same sub tree
							if (_targetItem.ParentNodeID == _sourceItem.ParentNodeID)
							{
								// When the position does not change, nothing is written and
								// eErrCode stays NOT_OK, so no update notice is sent.
								if (nOldPosition != _newPosition)
								{
									// We move the left brothers to the right of one position
									if (_newPosition < nOldPosition)
									{
										// Moving left opens a gap at the new position. With old 5
										// and new 2, siblings at 2, 3 and 4 become 3, 4 and 5, and
										// then the moved node is set to 2.
										if (_targetItem.ParentNodeID >= 0)
										{
											sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
											sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>=@3 AND Pos<@4";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_targetItem.DictID,
												_targetItem.ParentNodeID,
												_newPosition,
												nOldPosition);
										}
										else
										{
											// SQL equality never matches NULL, so root-level
											// siblings need the separate IS NULL form of the
											// query.
											sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
											sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>=@2 AND Pos<@3";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_targetItem.DictID,
												_newPosition,
												nOldPosition);
										}
									}
									// We decrease the list of one position from the old position to the new one
									else
									{
										// Moving right closes the gap. With old 2 and new 5,
										// siblings at 3, 4 and 5 become 2, 3 and 4, and then the
										// moved node is set to 5. The shifts must run before the
										// node's own position is written, or the moved node would
										// be shifted too.
										if (_targetItem.ParentNodeID >= 0)
										{
											sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
											sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>@3 AND Pos<=@4";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_targetItem.DictID,
												_targetItem.ParentNodeID,
												nOldPosition,
												_newPosition);
										}
										else
										{
											sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
											sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>@2 AND Pos<=@3";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_targetItem.DictID,
												nOldPosition,
												_newPosition);
										}
									}

									// Check if everything is fine (should be)
									if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
									{
										string		sErrMsg					= "Cannot change the Nodes position in the tree.";

										CLog.Log.AddError(
											m_LogType,
											"MoveDictionaryNode - Database error : " + sErrMsg);
									}
									else
									{
										// We modify the new position of the moved node
										sQuery = "UPDATE KeywordTreeElem SET Pos = @1 WHERE NodeID = @2";

										eErrCode = m_DB_Connection.pIpRemoteDb.Update(
											out resCode,
											sQuery,
											_newPosition,
											_sourceItem.NodeID);

										// Check if everything is fine (should be)
										if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
										{
											string		sErrMsg					= "Cannot change the moved Node position in the tree.";

											CLog.Log.AddError(
												m_LogType,
												"MoveDictionaryNode - Database error : " + sErrMsg);
										}
									}
								}
							}
							// Move in an other sub tree in the same dictionarry
							else
							{
								// We modify the positions of the brothers of the moved node
								if (_sourceItem.ParentNodeID >= 0)
								{
									// This closes the gap left in the old sibling list. Pos >= old
									// also shifts the moved node itself, but its position is
									// overwritten in the final update.
									sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
									sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>=@3";

									eErrCode = m_DB_Connection.pIpRemoteDb.Update(
										out resCode,
										sQuery,
										_sourceItem.DictID,
										_sourceItem.ParentNodeID,
										nOldPosition);
								}
								else
								{
									sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
									sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>=@2";

									eErrCode = m_DB_Connection.pIpRemoteDb.Update(
										out resCode,
										sQuery,
										_sourceItem.DictID,
										nOldPosition);
								}

								// Check if everything is fine (should be)
								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									string		sErrMsg					= "Cannot update the position of the brothers of the moved node.";

									CLog.Log.AddError(
										m_LogType,
										"MoveDictionaryNode - Database error : " + sErrMsg);
								}
								else
								{
									// We modify the position of the new brothers of the moved node
									if (_targetItem.ParentNodeID >= 0)
									{
										// This opens a slot at the new position among the target's
										// siblings. It must come before the parent change, or the
										// moved node would be shifted as well.
										sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
										sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>=@3";

										eErrCode = m_DB_Connection.pIpRemoteDb.Update(
											out resCode,
											sQuery,
											_targetItem.DictID,
											_targetItem.ParentNodeID,
											_newPosition);
									}
									else
									{
										sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
										sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>=@2";

										eErrCode = m_DB_Connection.pIpRemoteDb.Update(
											out resCode,
											sQuery,
											_targetItem.DictID,
											_newPosition);
									}

									// Check if everything is fine (should be)
									if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
									{
										string		sErrMsg					= "Cannot update the position of the new brothers of the moved node.";

										CLog.Log.AddError(
											m_LogType,
											"MoveDictionaryNode - Database error : " + sErrMsg);
									}
									else
									{
										// We modify the parent node of the moved node (can be to root in the dictionnary)
										if (_targetItem.ParentNodeID != -1)
										{
											sQuery = "UPDATE KeywordTreeElem SET Pos = @1, ParentNodeID = @2 WHERE NodeID = @3";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_newPosition,
												_targetItem.ParentNodeID,
												_sourceItem.NodeID);
										}
										else
										{
											sQuery = "UPDATE KeywordTreeElem SET Pos = @1, ParentNodeID = NULL WHERE NodeID = @2";

											eErrCode = m_DB_Connection.pIpRemoteDb.Update(
												out resCode,
												sQuery,
												_newPosition,
												_sourceItem.NodeID);
										}


										// Check if everything is fine (should be)
										if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
										{
											string		sErrMsg					= "Cannot update the parent node & the position of the moved node.";

											CLog.Log.AddError(
												m_LogType,
												"MoveDictionaryNode - Database error : " + sErrMsg);
										}
									}
								}
							}
						}
						// Move a node at the first position of a node
						else
						{
							// With position 0 the node becomes a child of the target. So the
							// duplicate check looks at the target's own children, not its
							// siblings.
							if (this.KeywordExistAtThatLevel(_targetItem.DictID, _targetItem.NodeID, _sourceItem.KeywordData.PK))
							{
								ErrorManager.CErrorManager.ErrorManager.AddError (
									_form,
									"KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS",
									new object[] {_sourceItem.KeywordData.Value});
							}
							else
							{
								// The node goes to the free position the target's children report,
								// which replaces the caller's 0.
								_newPosition = this.GetChildrenFreePosition(_targetItem.DictID, _targetItem.NodeID);

								// We modify the positions of the brothers of the moved node
								if (_sourceItem.ParentNodeID >= 0)
								{
									sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
									sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>=@3";

									eErrCode = m_DB_Connection.pIpRemoteDb.Update(
										out resCode,
										sQuery,
										_sourceItem.DictID,
										_sourceItem.ParentNodeID,
										nOldPosition);
								}
								else
								{
									sQuery = "UPDATE KeywordTreeElem SET Pos = Pos-1 WHERE ";
									sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>=@2";

									eErrCode = m_DB_Connection.pIpRemoteDb.Update(
										out resCode,
										sQuery,
										_sourceItem.DictID,
										nOldPosition);
								}

								// Check if everything is fine (should be)
								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									string		sErrMsg					= "Cannot update the position of the brothers of the moved node.";

									CLog.Log.AddError(
										m_LogType,
										"MoveDictionaryNode - Database error : " + sErrMsg);
								}
								else
								{
									// We modify the parent node of the moved node (can be to root in the dictionnary)
									sQuery = "UPDATE KeywordTreeElem SET Pos = @1, ParentNodeID = @2 WHERE NodeID = @3";

									eErrCode = m_DB_Connection.pIpRemoteDb.Update(
										out resCode,
										sQuery,
										_newPosition,
										_targetItem.NodeID,
										_sourceItem.NodeID);

									// Check if everything is fine (should be)
									if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
									{
										string		sErrMsg					= "Cannot update the parent node & the position of the moved node.";

										CLog.Log.AddError(
											m_LogType,
											"MoveDictionaryNode - Database error : " + sErrMsg);
									}
								}
							}
						}
					}
					// Duplicate node or move it in an other dictionarry
					else if (_newPosition > 0)
					{
						// if the object already exists at the target position
						// we display a message with this object
						if (this.KeywordExistAtThatLevel(_targetItem.DictID, _targetItem.ParentNodeID, _sourceItem.KeywordData.PK))
						{
							ErrorManager.CErrorManager.ErrorManager.AddError (
								_form,
								"KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS",
								new object[] {_sourceItem.KeywordData.Value});
						}
						else
						{
							int		nMovedNodeID		= -1;

							// We update the target position to insert the object here, so we have to say that
							// the older node at that position moves by one position to the right
							if (_targetItem.ParentNodeID >= 0)
							{
								// Existing siblings at or after the insert point move right by one
								// before the new row takes that position.
								sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
								sQuery += "KeywordTreeID = @1 AND ParentNodeID = @2 AND Pos>=@3";

								eErrCode = m_DB_Connection.pIpRemoteDb.Update(
									out resCode,
									sQuery,
									_targetItem.DictID,
									_targetItem.ParentNodeID,
									_newPosition);
							}
							else
							{
								sQuery = "UPDATE KeywordTreeElem SET Pos = Pos+1 WHERE ";
								sQuery += "KeywordTreeID = @1 AND ParentNodeID IS NULL AND Pos>=@2";

								eErrCode = m_DB_Connection.pIpRemoteDb.Update(
									out resCode,
									sQuery,
									_targetItem.DictID,
									_newPosition);
							}


							// Check if everything is fine (should be)
							if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
							{
								string		sErrMsg					= "Cannot change the Nodes position in the tree target level for a copy.";

								CLog.Log.AddError(
									m_LogType,
									"MoveDictionaryNode - Database error : " + sErrMsg);
							}
							else
							{
								// We insert a link betweenthe keyword and the dictionarry
								// The Keyword itself already exist.
								if (_targetItem.ParentNodeID >= 0)
								{
									// Only a new tree row is added. It points to the existing
									// KeyWord row by PK, so the keyword is shared rather than
									// copied.
									sQuery = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID,ParentNodeID) VALUES (@1,@2,@3,@4)";

									eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
										out nMovedNodeID,
										sQuery,
										_newPosition,
										_targetItem.DictID,
										_sourceItem.KeywordData.PK,
										_targetItem.ParentNodeID);
								}
								else
								{
									sQuery = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID) VALUES (@1,@2,@3)";

									eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
										out nMovedNodeID,
										sQuery,
										_newPosition,
										_targetItem.DictID,
										_sourceItem.KeywordData.PK);
								}

								// Check if everything is fine (should be)
								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									string		sErrMsg					= "Cannot duplicate the keyword '" + _sourceItem.KeywordData.Value + "'.";

									CLog.Log.AddError(
										m_LogType,
										"MoveDictionaryNode - Database error : " + sErrMsg);
								}
								else
								{
									// We have now to duplicate the hierarchy of the keyword being duplicated
									eErrCode = this.DuplicateHierarchy(_sourceItem, _targetItem.DictID, nMovedNodeID);

									if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
									{
										string		sErrMsg					= "Cannot duplicate the hierarchy of the keyword '" + _sourceItem.KeywordData.Value + "'.";

										CLog.Log.AddError(
											m_LogType,
											"MoveDictionaryNode - Database error : " + sErrMsg);
									}
								}
							}
						}
					}
					// Duplicate or insert object in an other dictionnary at the last position
					else
					{
						// if the object already exists at the target position
						// we display a message with this object
						if (this.KeywordExistAtThatLevel(_targetItem.DictID, _targetItem.NodeID, _sourceItem.KeywordData.PK))
						{
							ErrorManager.CErrorManager.ErrorManager.AddError (
								_form,
								"KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS",
								new object[] {_sourceItem.KeywordData.Value});
						}
						else
						{
							int		nMovedNodeID		= -1;
							// Appending at the free child position needs no sibling shift.
							_newPosition = this.GetChildrenFreePosition(_targetItem.DictID, _targetItem.NodeID);

							// We insert a link betweenthe keyword and the dictionarry
							// The Keyword itself already exist.
							sQuery = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID,ParentNodeID) VALUES (@1,@2,@3,@4)";

							eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
								out nMovedNodeID,
								sQuery,
								_newPosition,
								_targetItem.DictID,
								_sourceItem.KeywordData.PK,
								_targetItem.NodeID);

							// Check if everything is fine (should be)
							if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
							{
								string		sErrMsg					= "Cannot duplicate the keyword '" + _sourceItem.KeywordData.Value + "'.";

								CLog.Log.AddError(
									m_LogType,
									"MoveDictionaryNode - Database error : " + sErrMsg);
							}
							else
							{
								// We have now to duplicate the hierarchy of the keyword being duplicated
								eErrCode = this.DuplicateHierarchy(_sourceItem, _targetItem.DictID, nMovedNodeID);

								if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
								{
									string		sErrMsg					= "Cannot duplicate the hierarchy of the keyword '" + _sourceItem.KeywordData.Value + "'.";

									CLog.Log.AddError(
										m_LogType,
										"MoveDictionaryNode - Database error : " + sErrMsg);
								}
							}
						}
					}

					// We notify the evolution only if there is no error
					if (eErrCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
					{
                        // The notice goes to the target dictionary only. When a node moves between
                        // dictionaries, the source dictionary is not notified here.
                        LaunchDictonaryUpdated(_targetItem.DictID);
					}
				}
			}
			catch(Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}

			return eErrCode;
		}

		/// <summary>
		/// Duplicate an item and its sub hierarchy in the tree
		/// </summary>
		/// <param name="_sourceItem">Item which has to be duplicated</param>
		/// <param name="_dictID">ID of the dictionary</param>
		/// <param name="_parentNodeID">New parent of the item</param>
		/// <returns>result of the operation</returns>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DuplicateHierarchy(
			CDictionaryItem		_sourceItem,
			int					_dictID,
			int					_parentNodeID)
		{
			// This starts as OK, so a source with no children counts as a successful copy.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	eErrCode = (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK;
			try
			{
				// Position of the node in the tree
				int nPos = 1;

				// ID of the new node
				int nnewID = -1;

				// Request which has to be done on the database
				string sQuery = "";

				if (	(_sourceItem != null) &&
						(_sourceItem.Items != null) &&
						(_sourceItem.Items.Length > 0) &&
						(_parentNodeID >= 0))
				{
					foreach (CDictionaryItem item in _sourceItem.Items)
					{
						if (item != null)
						{
							// First we add the link betweenthe dictionary and the keyword
							sQuery		= "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID,ParentNodeID) VALUES (@1,@2,@3,@4)";

							eErrCode = m_DB_Connection.pIpRemoteDb.Insert(
								out nnewID,
								sQuery,
								nPos,
								_dictID,
								item.KeywordData.PK,
								_parentNodeID);

							// The position moves on before the error check, but a failure stops
							// the loop right away, so no gap is left in the rows already written.
							nPos++;

							if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
							{
								string		sErrMsg					= "Cannot duplicate the keyword '" + item.KeywordData.Value + "'.";

								CLog.Log.AddError(
									m_LogType,
									"DuplicateHierarchy - Database error : " + sErrMsg);

								// The first failure stops the copy of the remaining siblings.
								// Children already inserted are not removed.
								break;
							}

							// We have now to duplicate all what owns the child of the keyword being duplicated
							eErrCode = this.DuplicateHierarchy(item, _dictID, nnewID);

							if (eErrCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
							{
								string		sErrMsg					= "Cannot duplicate the hierarchy of the keyword '" + item.KeywordData.Value + "'.";

								CLog.Log.AddError(
									m_LogType,
									"DuplicateHierarchy - Database error : " + sErrMsg);

								break;
							}
						}
					}
				}

				// We notify the evolution
                LaunchDictonaryUpdated(_dictID);
			}
			catch(Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
				eErrCode = (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.NOT_OK;
			}

			return eErrCode;
		}


	}
}
