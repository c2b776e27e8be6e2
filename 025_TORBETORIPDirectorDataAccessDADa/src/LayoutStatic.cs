/*
 * Reads and writes screen layouts, their forms and form tags, the user access rows for layouts,
 * and toolbars with their layout shortcut items, all in a SQL database. Each database method gets
 * its own connection from InfraFactoryDataAccess or a transaction from DAFactory, and runs only if
 * it is connected. It then runs SQL, mostly with @1-style parameters, fills data objects through
 * IDAPrivateDataObject.SetFieldValue, and destroys the connection in its finally block. Saving,
 * deleting and access linking run inside serializable transactions that roll back when a step
 * fails. Export turns a layout into an XML element and Import reads that element back and stores
 * it through SaveData, so the two must agree on element names and order.
 */
using System; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Drawing.Imaging; 
using System.IO; 
using System.Data.SqlClient; 
using System.Xml; 
using TORBETOR.IPDirector.Infrastructure; 
using TORBETOR.IPDirector.DataAccess.DAUserManager; 
using TORBETOR.IPDirector.Infrastructure.InfraLibrary; 
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB; 
 
namespace TORBETOR.IPDirector.DataAccess.DADataObject 
{ 
	/// <summary>
	/// Holds no state between calls apart from the log category m_LogType, so each method works
	/// only with the connection or transaction it creates for itself. Exceptions thrown inside the
	/// methods' try blocks are logged under m_LogType and reported as a NOT_OK result. Results
	/// start as NOT_OK and are set to OK on the success path.
	/// </summary>
	internal class LayoutStatic : IDALayoutStatic
	{				
        //Generic layout
        protected string m_LogType="DADataObject";		
		
		/// <summary>
		/// Returns the layouts the current user may see, delete or publish, depending on _type,
		/// sorted by name, each with its owner's login. The filter comes from the user manager as
		/// SQL text and is appended to the query as is. The list starts empty, so a lost connection
		/// or an exception gives the caller an empty list with NOT_OK.
		/// </summary>
		public ReturnCodeGeneric<List<IDALayout>> GetAllLayoutsWithRight(IDAUserManager _CurrentUserManager, DALayoutRightType _type)
		{						
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
			ReturnCodeGeneric<List<IDALayout>> l_return = new ReturnCodeGeneric<List<IDALayout>>(new List<IDALayout>());
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			SqlDataReader l_DataReader = null;
			try
			{
				// Each call opens a connection labelled with the method name, and the finally
				// block hands it back to the factory.
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLayoutsWithRight", m_LogType);
				// When not connected no query runs, and the empty list is returned with NOT_OK.
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    //Compute the query to get only the layouts with the correct rights for the current user
                    l_sSqlQuery = "SELECT (SELECT Login FROM Users WHERE ID=(SELECT UserID FROM LayoutAccess WHERE LayoutID=Layout.ID AND IsProprio=1)) AS Owner,* FROM Layout";
                    IDALayout l_layout;
                    // A _type value that none of the cases handles adds no WHERE clause, so every
                    // layout is returned.
                    switch(_type)
                    {
                        case DALayoutRightType.Visibility:
                            l_sSqlQuery += " WHERE " + _CurrentUserManager.LayoutClause;
                            break;
                        case DALayoutRightType.Delete:
                            l_sSqlQuery += " WHERE " + _CurrentUserManager.LayoutClauseWithDeleteRight;
                            break;
                        case DALayoutRightType.Publish:
                            l_sSqlQuery += " WHERE " + _CurrentUserManager.LayoutClauseWithPublishRight;
                            break;
                    }

                    // ORDER BY is appended after the optional WHERE, so it stays the last clause
                    // for every filter choice.
                    l_sSqlQuery += " ORDER BY [Name] ASC";
	               	// Select fills l_DataReader by reference, and the reader is only read when the
	               	// call reports OK.
	               	l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery);
					if (l_eQueryReturnCode == ReturnCode.OK) 
					{	
						while(l_DataReader.Read())
						{
							// A new layout object is created for each row, so no values carry over
							// from the previous row.
							l_layout = DAFactory.Instance.CreateIDALayout("DADataObject");
							((IDAPrivateDataObject<IDALayout>)l_layout).SetFieldValue(l_DataReader, true);
                            // Column 0 is the Owner subquery placed first in the SELECT. It is
                            // NULL when no LayoutAccess row with IsProprio=1 exists for the
                            // layout.
                            if (!l_DataReader.IsDBNull(0))
                            {
                                l_layout.Owner.Value = l_DataReader.GetString(0);
                            }
                            else //The layout has no owner it belongs to the XT Generic User
                            {																				
                                // Ownerless layouts get this fixed display name. GetLayoutById
                                // uses the same text, so change both together.
                                l_layout.Owner.Value = "XT Generic User";
                            }
                            l_return.ReturnValue.Add(l_layout);                           															
						}

						l_return.ReturnCode = ReturnCode.OK;
					}

					// The reader is closed and nulled here on the normal path, so the finally
					// block closes it only when an exception left it open.
					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
				}
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{
					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
													
					if(l_IInfraRemoteDB != null)
					{
						// The connection goes back through the factory's Destroy rather than being
						// disposed directly, and every method in this class ends this way.
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
		}




        /// <summary>
        /// Loads all forms of a layout, ordered by ID, and attaches each form's tags to it. One
        /// query reads the LayoutForm rows. A second reads the LayoutFormTag rows of all collected
        /// form IDs, and the tags are merged into the forms in memory.
        /// </summary>
        public ReturnCodeGeneric<List<IDALayOutForm>> GetLayoutData(int _layoutID)
		{						
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
			ReturnCodeGeneric<List<IDALayOutForm>> l_return = new ReturnCodeGeneric<List<IDALayOutForm>>(new List<IDALayOutForm>());
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			SqlDataReader l_dataReader = null;
            // Holds the primary keys of the loaded forms in the same order as
            // l_return.ReturnValue, and is used to build the IN list of the tag query.
            List<int> l_formPK = new List<int>();
            // Index in the form list where the search for the next tag's form starts. It only
            // moves forward.
            int l_i = 0;
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLayoutData", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    //Get all different forms in the layout
                    l_sSqlQuery = "SELECT * FROM LayoutForm WHERE LayOutID = @1 ORDER BY ID";
                    // The layout ID is bound as parameter @1.
                    l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_dataReader, l_sSqlQuery, _layoutID);
                    if (l_eQueryReturnCode == ReturnCode.OK)
                    {
                        while (l_dataReader.Read())
                        {
                            IDALayOutForm l_layoutForm = DAFactory.Instance.CreateIDALayOutForm("DADataObject");
                            ((IDAPrivateDataObject<IDALayOutForm>)l_layoutForm).SetFieldValue(l_dataReader, true);
                            l_return.ReturnValue.Add(l_layoutForm);
                            // The form ID is read after SetFieldValue has filled it from the row.
                            l_formPK.Add(l_layoutForm.ID.Value);
                        }
                    }

                    // The first reader is closed before the tag query reuses l_dataReader.
                    if (l_dataReader != null)
                    {
                        l_dataReader.Close();
                        l_dataReader = null;
                    }

                    //Get all different tags for the previously selected layout
                    if (l_formPK.Count > 0)
                    {
                        // The form IDs are ints joined with commas, for example "3,7,9", so the IN
                        // list holds only numbers. The count check above avoids an empty IN ()
                        // list when the layout has no forms.
                        l_sSqlQuery = "SELECT * FROM LayoutFormTag WHERE FormID IN (" + String.Join(",", l_formPK.ToArray()) + ") ORDER BY FormID";
                        l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_dataReader, l_sSqlQuery, _layoutID);
                        if (l_eQueryReturnCode == ReturnCode.OK)
                        {
                            // Forms are sorted by ID and tags by FormID, so matching can resume at
                            // the last matched form. Example: forms [3,7,9] and tags with FormID
                            // 3,3,7,9. Both 3s go to index 0, the 7 moves l_i to 1, and the 9
                            // moves it to 2.
                            l_i = 0;
                            while (l_dataReader.Read())
                            {
                                IDALayOutTag l_tag = DAFactory.Instance.CreateIDALayOutTag("DADataObject");
                                ((IDAPrivateDataObject<IDALayOutTag>)l_tag).SetFieldValue(l_dataReader, true);                                
                                //Add this tag to the correct form (tags are sorted by form pk, so use this to find the form starting at the last index)
                                for (int i = l_i; i < l_return.ReturnValue.Count; i++)
                                {
                                    // A tag whose FormID matches no form from l_i onward is not
                                    // added anywhere, and l_i stays unchanged.
                                    if (l_return.ReturnValue[i].ID.Value == l_tag.FormID.Value)
                                    {
                                        l_return.ReturnValue[i].Tag.Add(l_tag);
                                        // l_i keeps the matched index, not the next one, because
                                        // several tags can belong to the same form.
                                        l_i = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }

					// Set once the connection was up and no exception occurred. An empty list with
					// OK means no forms were loaded.
					l_return.ReturnCode = ReturnCode.OK;


					if (l_dataReader != null)
					{
						l_dataReader.Close();
						l_dataReader=null;
					}
				}
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{
					if (l_dataReader != null)
					{
						l_dataReader.Close();
						l_dataReader=null;
					}
													
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			
			
			return l_return;
		}

        /// <summary>
        /// Writes a layout with all its forms and tags in one serializable transaction. For an
        /// existing layout (ID set and not zero), the stored forms and tags are deleted and
        /// rewritten from _layout.Forms, so the object's form list replaces what is stored. A new
        /// layout is inserted and, when a user manager is given, gets an owner row in LayOutAccess.
        /// </summary>
        public ReturnCode SaveData(IDAUserManager _CurrentUserManager, IDALayout _layout)
		{					
			string l_sSqlQuery = String.Empty;
			PrivateDBTransaction l_DBTransaction=null;
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
            // True only for a new layout. It drives the owner row insert and the reload after the
            // transaction.
            bool l_shouldAddAccess = false;
            // Set by the first failing step. Later steps check it and skip their writes, and it
            // chooses between rollback and commit.
            bool l_saveError = false;
			try
			{
				// The transaction object carries its own connection, IPRemoteDB, and every
				// statement below goes through it so they all share the transaction.
				l_DBTransaction = DAFactory.Instance.CreateIDADBTransaction("AddLoop") as PrivateDBTransaction;
				if(l_DBTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
				{	
					// If the transaction cannot begin, none of the writes run.
					if (l_DBTransaction.BeginTransaction(System.Data.IsolationLevel.Serializable) == true)
					{	
                        //Delete all current forms subforms for this layout
                        if (!_layout.ID.IsNull && _layout.ID.Value != 0)
                        {
                            int l_layoutID = _layout.ID.Value;
                            //Delete child first
                            l_sSqlQuery = "DELETE FROM LayoutFormTag WHERE FormID IN(SELECT ID FROM LayOutForm WHERE LayOutID=@1);";
                            // Tags are deleted before forms because tag rows refer to forms by
                            // FormID. Both statements go in one Delete call with the layout ID as
                            // @1.
                            l_sSqlQuery += "DELETE FROM LayOutForm WHERE LayOutID=@1;";

                            if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot delete old Layout forms for layout " + _layout.ID.Value);
                                l_saveError = true;
                            }
                        }
                        else
                        {
                            // A NULL or zero ID means the layout is not stored yet. Its ID and
                            // Date are cleared and marked unchanged, so no key or date carried on
                            // the object goes into the save.
                            l_shouldAddAccess = true;
                            _layout.Date.SetToNull();
                            _layout.Date.WasChanged = false;
                            _layout.ID.SetToNull();
                            _layout.ID.WasChanged = false;
                        }                        

                        // SaveIntoDB runs on the shared transaction. The code after it reads
                        // _layout.ID.Value, so it relies on this call leaving the stored key in
                        // the ID field.
                        if (!l_saveError && !_layout.SaveIntoDB(l_DBTransaction, false))
                        {
                            l_saveError = true;
                        }

                        // With a null user manager, which Import passes when _withUser is false,
                        // no owner row is written. The layout then stays ownerless, and the read
                        // methods show it as the generic user.
                        if (!l_saveError && l_shouldAddAccess && _CurrentUserManager != null)
                        {
                            // IsProprio=1 in the inserted row makes this user the owner that the
                            // Owner subqueries in the read methods find.
                            _layout.Owner.Value = _CurrentUserManager.UserLogin;
                            l_sSqlQuery = "INSERT INTO LayOutAccess(UserID,LayOutID,IsProprio) Values (@1,@2,@3)";
                            if (l_DBTransaction.IPRemoteDB.Insert(l_sSqlQuery, _CurrentUserManager.UserID, _layout.ID.Value, 1) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot Insert AssetItemAccess whith User " + _CurrentUserManager.UserID);                               
                                l_saveError = true;
                            }
                        }

                        if (!l_saveError)
                        {
                            // Each form gets the layout key before it is saved. Each of its tags
                            // gets the form's key only after the form has been saved.
                            foreach (IDALayOutForm l_layoutForm in _layout.Forms)
                            {
                                l_layoutForm.LayOutID.Value = _layout.ID.Value;
                                // Once an error is set, SaveIntoDB is no longer called, but the
                                // loops keep running and still assign keys on the objects.
                                if (!l_saveError && !l_layoutForm.SaveIntoDB(l_DBTransaction, false))
                                {                                    
                                    l_saveError = true;
                                }

                                foreach (IDALayOutTag l_tag in l_layoutForm.Tag)
                                {
                                    l_tag.FormID.Value = l_layoutForm.ID.Value;
                                    if (!l_saveError && !l_tag.SaveIntoDB(l_DBTransaction, false))
                                    {
                                        l_saveError = true;
                                    }
                                }
                            }
                        }

                        // All earlier steps share this transaction, so a rollback also undoes the
                        // delete of the old forms and tags.
                        if (l_saveError)
                        {
                             l_DBTransaction.RollBackTransaction();
                        }
                        else
                        {
                            l_DBTransaction.CommitTransaction();
                        }
					}

                    //Reaload the object to get the new pk insert in the database from the base
                    if(l_shouldAddAccess)
                    {
                        // Runs outside the transaction, after either commit or rollback, for every
                        // new layout.
                        _layout.LoadFromDB();
                    }

                    // The result is OK when the connection was up and the error flag stayed clear.
                    if (!l_saveError)
                    {
                        l_eQueryReturnCode = ReturnCode.OK;
                    }
				}
			}
			catch (Exception e) 
			{
                // On an exception the open transaction is rolled back before logging, and the
                // finally block then destroys it.
                if (l_DBTransaction != null)
                {
                    l_DBTransaction.RollBackTransaction();
                }
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{				
					if(l_DBTransaction != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_DBTransaction);
						l_DBTransaction	= null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			return l_eQueryReturnCode;
		}

        /// <summary>
        /// Deletes a layout and every row that points to it, in one serializable transaction. The
        /// order is: access rows, the toolbar position shift, toolbar shortcut items, form tags,
        /// forms, and finally the layout row. Child rows go before the rows they refer to.
        /// </summary>
        public ReturnCode DeleteData(IDAUserManager _CurrentUserManager, IDALayout _layout)
		{				
			// Construction de la requete
			string l_sSqlQuery = String.Empty;
			PrivateDBTransaction l_DBTransaction=null;
			ReturnCode l_return = ReturnCode.NOT_OK;
			// This flag marks failure: each step sets it when its statement does not return OK,
			// and a set flag causes a rollback and a NOT_OK result.
			bool l_Success = false;

			try 
			{
				l_DBTransaction = DAFactory.Instance.CreateIDADBTransaction("LayoutStatic") as PrivateDBTransaction;
				if(l_DBTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
				{	
					
					if (l_DBTransaction.BeginTransaction(System.Data.IsolationLevel.Serializable) == true)
					{	
						// With a NULL or zero ID no statement runs. The empty transaction is
						// committed and OK is returned.
						if (!_layout.ID.IsNull && _layout.ID.Value != 0) 
						{
                            int l_layoutID = _layout.ID.Value;

                            //Delete access                        
							l_sSqlQuery = "DELETE FROM LayOutAccess WHERE LayOutID=@1";

                            if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
							{
								l_Success = true;
							}

							if (!l_Success)
							{
								// Moves a toolbar item up one position when another item of the
								// same toolbar that belongs to this layout sits before it.
								// Example: A at 0, this layout's item at 1, B at 2. B becomes 1,
								// and once the next statement removes the layout's item, the
								// toolbar reads 0 and 1 again.
								l_sSqlQuery = "UPDATE ToolBarItem SET [Position]=[Position]-1 WHERE ID IN(SELECT ID FROM ToolBarItem tb1 WHERE EXISTS(SELECT * FROM ToolBarItem tb2 WHERE tb2.LayoutID=@1 AND tb2.ToolBarID = tb1.ToolBarID  AND tb2.[Position]<tb1.[Position] ))";
								if (l_DBTransaction.IPRemoteDB.Update(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
								{
									l_Success = true;
								}
							}
                            //delete Toolbar items
							if(!l_Success)
							{
                                // Must come after the position update, whose EXISTS test needs
                                // this layout's items to still be present.
                                l_sSqlQuery = "DELETE FROM ToolBarItem WHERE LayoutID=@1";

                                if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
								{
									l_Success = true;
								} 
                                else 
                                {
                                    //Delete child first
                                    l_sSqlQuery = "DELETE FROM LayOutFormTag WHERE FormID IN(SELECT ID FROM LayOutForm WHERE LayOutID=@1)";
                                    // Tags before forms and forms before the layout: the same
                                    // child-first order that SaveData uses.
                                    if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
                                    {
                                        l_Success = true;
                                    } 
                                    else 
                                    {
                                        l_sSqlQuery = "DELETE FROM LayOutForm WHERE LayOutID=@1 ";

                                        if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
                                        {
                                            l_Success = true;
                                        } 
                                        else 
                                        {                                        
                                            //Supprime le layout
                                            l_sSqlQuery = "DELETE FROM LayOut WHERE ID=@1 ";

                                            // The last step removes the layout row itself, once
                                            // nothing in LayOutAccess, ToolBarItem or the form
                                            // tables refers to it.
                                            if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, l_layoutID) != ReturnCode.OK)
                                            {
                                                l_Success = true;
                                            }
                                        }
                                    }
								}
							}
						}

						if(l_Success)
						{
							l_DBTransaction.IPRemoteDB.RollBackTransaction();
						}
						else
						{
							l_DBTransaction.CommitTransaction();
						}
					}
					
					// OK only when the connection was up and no step flagged failure.
					if(!l_Success)
					{
						l_return = ReturnCode.OK;
					}
				}
				
			}
			catch (Exception e) 
			{
                if (l_DBTransaction != null)
                {
                    l_DBTransaction.RollBackTransaction();
                }
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);  
			}
			finally 
			{
				try
				{
					if(l_DBTransaction != null)
					{
                        InfraFactoryDataAccess.Instance.Destroy(l_DBTransaction);
						l_DBTransaction = null;
					}
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);  
				}
			}
			return l_return;
		}

        /// <summary>
        /// Builds a Layout XML element in xmlDoc with Name, Description, a Base64 PNG Icon and a
        /// Forms list. The element is returned, not appended to the document. If the layout has no
        /// forms, they are first loaded with GetLayoutData and added to _layout.Forms, so the
        /// passed object is changed.
        /// </summary>
        public ReturnCodeGeneric<XmlElement> Export(XmlDocument xmlDoc, IDALayout _layout)
		{
            // Forms already on the object are exported as they are. Only an empty list triggers
            // the database load.
            if (_layout.Forms.Count <= 0)
            {
                ReturnCodeGeneric<List<IDALayOutForm>> l_return = GetLayoutData(_layout.ID);
                // ReturnCodeGeneric is used directly as a condition here, and forms are added only
                // when the load succeeded.
                if (l_return)
                {
                    _layout.Forms.AddRange(l_return.ReturnValue);
                }
            }

			try
			{				
                int l_layoutPk = _layout.ID.Value;

				XmlElement l_layoutNode = xmlDoc.CreateElement("Layout");;
                XmlNode l_layoutSubNode = xmlDoc.CreateElement("Name");
                l_layoutSubNode.InnerText = _layout.Name;
				l_layoutNode.AppendChild(l_layoutSubNode);

                l_layoutSubNode = xmlDoc.CreateElement("Description");
                l_layoutSubNode.InnerText = _layout.Description;
                l_layoutNode.AppendChild(l_layoutSubNode);

                // The Icon element is always written, empty when the layout has no image, and
                // Import's Trim().Length check then skips it.
                l_layoutSubNode = xmlDoc.CreateElement("Icon");
                using (MemoryStream l_stream = new MemoryStream())
                {
                    Image l_image = _layout.Icon.Value.Value;
                    if (l_image != null)
                    {
                        // PNG stores the image without loss. The bytes are then Base64-encoded so
                        // they fit in element text.
                        l_image.Save(l_stream, ImageFormat.Png);
                        byte[] l_arr = l_stream.ToArray();
                        string l_base64String = Convert.ToBase64String(l_arr);
                        l_layoutSubNode.InnerText = l_base64String;
                    }
                }
                l_layoutNode.AppendChild(l_layoutSubNode);

                XmlElement l_formsNode = xmlDoc.CreateElement("Forms");
                foreach (IDALayOutForm l_form in _layout.Forms)
                {
                    // Child order matters to Import: HasTittleBar must come before Tags. Import
                    // adds the form to the layout when it reads HasTittleBar, and attaches tags to
                    // the last added form.
                    XmlElement l_formNode = xmlDoc.CreateElement("Form");
                    l_layoutSubNode = xmlDoc.CreateElement("Type");
                    l_layoutSubNode.InnerText = l_form.Type.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);

                    l_layoutSubNode = xmlDoc.CreateElement("LocX");
                    l_layoutSubNode.InnerText = l_form.LocX.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);
                    
                    l_layoutSubNode = xmlDoc.CreateElement("LocY");
                    l_layoutSubNode.InnerText = l_form.LocY.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);
                   
                    l_layoutSubNode = xmlDoc.CreateElement("SizeH");
                    l_layoutSubNode.InnerText = l_form.SizeH.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);
                    
                    l_layoutSubNode = xmlDoc.CreateElement("SizeW");
                    l_layoutSubNode.InnerText = l_form.SizeW.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);
                    
                    l_layoutSubNode = xmlDoc.CreateElement("WindowState");
                    l_layoutSubNode.InnerText = l_form.WindowState.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);
                    
                    l_layoutSubNode = xmlDoc.CreateElement("HasTittleBar");
                    l_layoutSubNode.InnerText = l_form.HasTittleBar.Value.ToString();
                    l_formNode.AppendChild(l_layoutSubNode);

                    // Tags are written flat as Object/Type pairs with no wrapper per tag. Import
                    // closes a tag when it reads Type, so Object must come first. Example: two
                    // tags give Object, Type, Object, Type.
                    XmlElement l_tagsNode = xmlDoc.CreateElement("Tags");
                    foreach (IDALayOutTag l_tag in l_form.Tag)
                    {
                        l_layoutSubNode = xmlDoc.CreateElement("Object");
                        l_layoutSubNode.InnerText = l_tag.Object.Value;
                        l_tagsNode.AppendChild(l_layoutSubNode);
                        
                        l_layoutSubNode = xmlDoc.CreateElement("Type");
                        l_layoutSubNode.InnerText = l_tag.Type.Value.ToString();
                        l_tagsNode.AppendChild(l_layoutSubNode);
                    }

                    l_formNode.AppendChild(l_tagsNode);

                    l_formsNode.AppendChild(l_formNode);
                }
                l_layoutNode.AppendChild(l_formsNode);
                
                // Returned only when every node was built. Any exception gives NOT_OK with a null
                // element.
                return new ReturnCodeGeneric<XmlElement>(ReturnCode.OK, l_layoutNode);
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
           
            return new ReturnCodeGeneric<XmlElement>(ReturnCode.NOT_OK, null);
		}

        /// <summary>
        /// Builds a layout from a Layout element in the form Export writes and stores it through
        /// SaveData. Import marks it not fixed, and can rename it to avoid a clash. With _withUser
        /// it records the current user as owner. Parse errors, such as non-numeric text for
        /// int.Parse, throw inside the try block. They are logged and give NOT_OK with a null
        /// layout.
        /// </summary>
        public ReturnCodeGeneric<IDALayout> Import(XmlNode layoutNode, bool _checkDuplicateName, bool _withUser = true)
        {
            bool l_hasError = false;
            IDALayout l_layout = DAFactory.Instance.CreateIDALayout("DADataObject");
            // An imported layout is always marked not fixed, because IsFixed is not part of the
            // XML.
            l_layout.IsFixed.Value = false;
            
            try
            {
                if (layoutNode.Name == "Layout")
                {
                    //Boucle sur la liste des layout
                    foreach (XmlNode l_node in layoutNode.ChildNodes)
                    {
                        switch (l_node.Name)
                        {
                            case "Name":
                                // With _checkDuplicateName, a name already stored gets a numbered
                                // suffix from GetNewLayoutName, for example "Main" becoming "Main
                                // (1)".
                                if (_checkDuplicateName)
                                {
                                    l_layout.Name.Value = GetNewLayoutName(l_node.InnerText);
                                }
                                else
                                {
                                    l_layout.Name.Value = l_node.InnerText;
                                }
                                break;
                            case "Description":
                                l_layout.Description.Value = l_node.InnerText;
                                break;
                            case "Icon":
                                // Empty or whitespace text means no icon and leaves Icon unset.
                                if (l_node.InnerText.Trim().Length > 0)
                                {
                                    // Decodes the Base64 text written by Export back into the
                                    // image bytes.
                                    byte[] l_arr = Convert.FromBase64CharArray(l_node.InnerText.ToCharArray(), 0, l_node.InnerText.Length);
                                    MemoryStream l_ms = new MemoryStream(l_arr, 0, l_arr.Length);
                                    {
                                        l_ms.Write(l_arr, 0, l_arr.Length);
                                        l_layout.Icon.Value = new ObjectWrapper<Image>(Image.FromStream(l_ms, true));
                                    }
                                }
                                break;
                            case "Forms":
                                // Child nodes not named Form are ignored.
                                foreach (XmlNode l_formNode in l_node.ChildNodes)
                                {
                                    if (l_formNode.Name == "Form")
                                    {
                                        IDALayOutForm l_layoutForm = DAFactory.Instance.CreateIDALayOutForm("DADataObject");

                                        foreach (XmlNode l_nodeValue in l_formNode.ChildNodes)
                                        {
                                            switch (l_nodeValue.Name)
                                            {

                                                case "Type":
                                                    l_layoutForm.Type.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "LocX":
                                                    l_layoutForm.LocX.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "LocY":
                                                    l_layoutForm.LocY.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                // NormalLocX and NormalLocY are optional and are set
                                                // only when the element exists.
                                                case "NormalLocX":
                                                    l_layoutForm.NormalLocX.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "NormalLocY":
                                                    l_layoutForm.NormalLocY.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "SizeH":
                                                    l_layoutForm.SizeH.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "SizeW":
                                                    l_layoutForm.SizeW.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "WindowState":
                                                    l_layoutForm.WindowState.Value = int.Parse(l_nodeValue.InnerText);
                                                    break;
                                                case "HasTittleBar":
                                                    l_layoutForm.HasTittleBar.Value = bool.Parse(l_nodeValue.InnerText);
                                                    // Adding the form here is what lets the Tags element
                                                    // that follows find it as Forms[Count - 1]. A Form
                                                    // element without HasTittleBar is never added to the
                                                    // layout.
                                                    l_layout.Forms.Add(l_layoutForm);  //Form added at the end
                                                    break;
                                                case "Tags":
                                                    // One tag object is filled per Object/Type pair and
                                                    // a fresh one is created after each Type. An Object
                                                    // left without a following Type is discarded.
                                                    IDALayOutTag l_tag = DAFactory.Instance.CreateIDALayOutTag("DADataObject");
                                                    foreach (XmlNode l_tagNode in l_nodeValue.ChildNodes)
                                                    {
                                                        switch (l_tagNode.Name)
                                                        {
                                                            case "Object":
                                                                l_tag.Object.Value = l_tagNode.InnerText;
                                                                break;
                                                            case "Type":
                                                                // Type closes the pair: the tag is added to the last
                                                                // form and replaced by a new object for the next
                                                                // pair.
                                                                l_tag.Type.Value = int.Parse(l_tagNode.InnerText);     
                                                                //Add tag to the last added form
                                                                l_layout.Forms[l_layout.Forms.Count - 1].Tag.Add(l_tag);
                                                                l_tag = DAFactory.Instance.CreateIDALayOutTag("DADataObject");
                                                                break;
                                                        }
                                                    }
                                                    
                                                    break;
                                            }
                                        }
                                    }
                                }
                                
                                
                                break;
                        }
                    }
                    
                    //Save layout
                    if (_withUser)
                    {
                        // The user manager from DAStatic makes the current user the owner. A
                        // failed save makes the whole import NOT_OK.
                        if (SaveData(DAStatic.Instance.UserManager, l_layout) != ReturnCode.OK)
                        {
                            l_hasError = true;
                        }
                    }
                    else
                    {
                        // Without a user the layout is saved with no owner row.
                        if (SaveData(null, l_layout) != ReturnCode.OK)
                        {
                            l_hasError = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_hasError = true;
            }

            if (!l_hasError)
            {
                return new ReturnCodeGeneric<IDALayout>(ReturnCode.OK, l_layout);
            }

            l_layout = null;
            return new ReturnCodeGeneric<IDALayout>(ReturnCode.NOT_OK, null);
        }

        


        /// <summary>
        /// Returns _layoutName if no Layout row matches it, otherwise the first of "name (1)",
        /// "name (2)", and so on that has no match. Example: with "Main" and "Main (1)" stored, the
        /// loop tries "Main", then "Main (1)", then "Main (2)", and returns "Main (2)". One query
        /// runs per candidate on a single connection.
        /// </summary>
        private string GetNewLayoutName(string _layoutName)
        {
            string l_sSqlQuery = String.Empty;
            string l_layoutName = _layoutName;
            string l_layoutNameTemp = _layoutName;
            bool l_bQuery = true;
            int l_i_compteur = 0;
            string l_sWhereClause = String.Empty;
            IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
            SqlDataReader l_DataReader = null;
            try 
            {
                l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNewLayoutName", m_LogType);

                while (l_bQuery)
                {
                    if (l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The loop ends unless the query below finds a row with the candidate
                        // name.
                        l_bQuery = false;
                        // The first pass, with the counter at 0, checks the bare name. Later
                        // passes append the counter in parentheses.
                        if (l_i_compteur > 0)
                        {
                            l_layoutNameTemp = _layoutName + " (" + l_i_compteur.ToString() + ")";
                        }

                        l_sSqlQuery = "SELECT * FROM Layout WHERE Name like @1";
                        l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, l_layoutNameTemp);
                        if (l_eQueryReturnCode == ReturnCode.OK && l_DataReader.Read())
                        {
                            l_bQuery = true;
                        }

                        l_i_compteur++;
                        // The candidate just checked is kept, so when the loop stops l_layoutName
                        // holds the first name with no match.
                        l_layoutName = l_layoutNameTemp;

                        if (l_DataReader != null)
                        {
                            l_DataReader.Close();
                            l_DataReader = null;
                        }
                    }
                    else
                    {
                        // Without a connection the loop stops, and the name set so far is
                        // returned, which is the input on the first pass.
                        l_bQuery = false;
                    }
                }

            }
            catch(Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally 
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader=null;
                    }
													
                    if(l_IInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
                        l_IInfraRemoteDB = null;
                    }		
                } 
                catch (Exception e) 
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);  
                } 
            }
  
            // After an exception, the last name assigned in the loop is returned.
            return l_layoutName;
        }

        /// <summary>
        /// Lists every layout that has a LayoutAccess row for the user, owned or shared, in
        /// database order. Only the named Layout columns are selected and there is no Owner column,
        /// so Owner is not filled here as it is in GetAllLayoutsWithRight.
        /// </summary>
        public ReturnCodeGeneric<List<IDALayout>> GetUserLayouts(int _userID)
        {
            string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<List<IDALayout>> l_return = new ReturnCodeGeneric<List<IDALayout>>(new List<IDALayout>());
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			SqlDataReader l_DataReader = null;
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserLayouts", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    l_sSqlQuery = "SELECT Layout.ID,Layout.Type,Layout.Icon,Layout.Name,Layout.ButtonColour,Layout.IsFixed,Layout.Description,Layout.Date ";
                    l_sSqlQuery += "FROM Layout INNER JOIN LayoutAccess ON LayoutAccess.LayOutID = Layout.ID WHERE (LayoutAccess.UserID = @1)";

					l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _userID);
					if (l_eQueryReturnCode == ReturnCode.OK) 
					{	
						while(l_DataReader.Read())
						{
							IDALayout l_layout = DAFactory.Instance.CreateIDALayout("GetUserLayouts");
							((IDAPrivateDataObject<IDALayout>)l_layout).SetFieldValue(l_DataReader, true);
                            l_return.ReturnValue.Add(l_layout);                           															
						}

						l_return.ReturnCode = ReturnCode.OK;
					}

					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
				}
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{
					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
													
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }

        /// <summary>
        /// Makes the user's LayoutAccess rows match _layoutIDs in one serializable transaction. IDs
        /// not yet linked are inserted as non-owner rows, and linked IDs missing from the list are
        /// deleted. A null or empty list deletes all of the user's access rows, owner rows
        /// included. A _userID of zero or less changes nothing, and the call returns OK when
        /// connected.
        /// </summary>
        public ReturnCode LinkUserLayouts(int _userID, List<int> _layoutIDs)
        {
            string l_sSqlQuery = String.Empty;
            PrivateDBTransaction l_DBTransaction=null;
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			// Marks failure, not success: any statement that fails sets it, which leads to a
			// rollback and NOT_OK.
			bool l_Success = false;
            SqlDataReader l_DataReader = null;
            int l_layoutID = 0;
            List<int> l_layoutToDelete = new List<int>();
			try
			{
				l_DBTransaction = DAFactory.Instance.CreateIDADBTransaction("LinkUserLayouts") as PrivateDBTransaction;
				if(l_DBTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
				{	
					if (l_DBTransaction.BeginTransaction(System.Data.IsolationLevel.Serializable) == true)
					{
                        if (_userID > 0)
                        {                            
                            // The delete-all branch removes rows with IsProprio=1 too, so the user
                            // loses ownership rows as well.
                            if(_layoutIDs == null || _layoutIDs.Count == 0) //Layout list is empty then delete all layoutaccess for this user;
                            {
                                l_sSqlQuery = "DELETE FROM LayoutAccess WHERE UserID=@1";

                                if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, _userID) != ReturnCode.OK)
                                {
                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot delete old LayoutAccess for user " + _userID);  
                                    l_Success = true;
                                }
                            }
                            else
                            {                                
                                //Get actual LayoutAccess to find which ones to delete
                                l_sSqlQuery = "SELECT LayOutID from LayoutAccess WHERE UserID=@1";
                                // The select runs inside the transaction, and its reader is closed
                                // before the inserts and deletes.
                                l_eQueryReturnCode = l_DBTransaction.IPRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _userID);
                                if (l_eQueryReturnCode == ReturnCode.OK)
                                {
                                    while (l_DataReader.Read())
                                    {
                                        if (!l_DataReader.IsDBNull(0))
                                        {
                                            l_layoutID = l_DataReader.GetInt32(0);
                                            if (_layoutIDs.Contains(l_layoutID))// We are removing a layout that alreadyt exist in fact
                                            {
                                                // The caller's list is changed in place: IDs already
                                                // linked are removed, so afterwards it holds only
                                                // the IDs to insert. Remove drops a single
                                                // occurrence, so an ID given twice is left in the
                                                // list once.
                                                _layoutIDs.Remove(l_layoutID);
                                            }
                                            else //This id is not in the new list then it has been remove by the user, delete it
                                            {
                                                // Rows linked in the database but missing from the
                                                // new list are collected and deleted after the
                                                // inserts.
                                                l_layoutToDelete.Add(l_layoutID);
                                            }
                                        }
                                    }
                                    
                                    if (l_DataReader != null)
                                    {
                                        l_DataReader.Close();
                                        l_DataReader = null;
                                    }
                                }
                                
                                //Fill the layout table with all new link associated
                                foreach(int l_newLayoutID in _layoutIDs)
                                {
                                    // New links are plain access rows with IsProprio=0. Ownership
                                    // rows are written by SaveData.
                                    l_sSqlQuery = "INSERT INTO LayOutAccess(UserID,LayOutID,IsProprio) Values (@1,@2,@3)";
                                    if (l_DBTransaction.IPRemoteDB.Insert(l_sSqlQuery, _userID, l_newLayoutID, 0) != ReturnCode.OK)
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot Insert LayOutAccess for User " + _userID);
                                        l_Success = true;
                                    }
                                }
                                //Delete all remove link
                                foreach (int l_removedLayoutID in l_layoutToDelete)
                                {
                                    l_sSqlQuery = "DELETE FROM LayoutAccess WHERE UserID=@1 AND LayOutID=@2";
                                    // Both the user and the layout are bound, so only the one link
                                    // is removed.
                                    if (l_DBTransaction.IPRemoteDB.Delete(l_sSqlQuery, _userID, l_removedLayoutID) != ReturnCode.OK)
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot Delete LayOutAccess for User " + _userID);
                                        l_Success = true;
                                    }
                                }
                            }
                        }
                        
                        if (l_Success)
						{
							l_DBTransaction.RollBackTransaction();
						}
						else
						{
							l_DBTransaction.CommitTransaction();
						}
					}

					if (!l_Success)
					{
						l_eQueryReturnCode = ReturnCode.OK;
					}    
                    
                }
            }
            catch (Exception e) 
			{
                if (l_DBTransaction != null)
                {
                    l_DBTransaction.RollBackTransaction();
                }
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);  
			}
			finally 
			{
				try
				{
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

					if(l_DBTransaction != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_DBTransaction);
						l_DBTransaction	= null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}

			return l_eQueryReturnCode;
        }

        /// <summary>
        /// Looks up a layout by exact name, using = rather than the LIKE in GetNewLayoutName. If
        /// several rows match, each fills the same object and the last one read wins. OK is set
        /// whenever the select succeeds, so a name with no match still returns OK with an unfilled
        /// layout object.
        /// </summary>
        public ReturnCodeGeneric<IDALayout> GetLayoutByName(string _layoutName)
        {	
		
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<IDALayout> l_return = new ReturnCodeGeneric<IDALayout>(null);
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			SqlDataReader l_DataReader = null;
			// One layout object is created up front and reused for every matching row.
			IDALayout l_Layout = DAFactory.Instance.CreateIDALayout("GetLayoutByName");
			try
			{
                l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserLayouts", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{
                    l_sSqlQuery = "SELECT * FROM Layout WHERE Name = @1";
					
					l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _layoutName);
					if (l_eQueryReturnCode == ReturnCode.OK) 
					{	
						while(l_DataReader.Read())
						{
							((IDAPrivateDataObject<IDALayout>)l_Layout).SetFieldValue(l_DataReader, true);                          															
						}

                        l_return.ReturnCode = ReturnCode.OK;
                        l_return.ReturnValue = l_Layout;
					}

					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
				}
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{
					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
													
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			
			
			return l_return;
        }

        /// <summary>
        /// Loads one layout by key with its owner login, read the same way as in
        /// GetAllLayoutsWithRight. The object is returned even when no row was found, but
        /// ReturnCode becomes OK only if a Name was read, so callers should test the code rather
        /// than the value.
        /// </summary>
        public ReturnCodeGeneric<IDALayout> GetLayoutById(int _id)
        {
            string l_sSqlQuery = String.Empty;
            IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<IDALayout> l_return = new ReturnCodeGeneric<IDALayout>(null);
            ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
            SqlDataReader l_DataReader = null;
            IDALayout l_Layout = DAFactory.Instance.CreateIDALayout("GetLayoutByName");
            try
            {
                l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserLayouts", m_LogType);
                if (l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    l_sSqlQuery = "SELECT (SELECT Login FROM Users WHERE ID=(SELECT UserID FROM LayoutAccess WHERE LayoutID=Layout.ID AND IsProprio=1)) AS Owner,* FROM Layout WHERE ID = @1";

                    l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _id);
                    if (l_eQueryReturnCode == ReturnCode.OK)
                    {
                        while (l_DataReader.Read())
                        {
                            ((IDAPrivateDataObject<IDALayout>)l_Layout).SetFieldValue(l_DataReader, true);
                            if (!l_DataReader.IsDBNull(0))
                            {
                                l_Layout.Owner.Value = l_DataReader.GetString(0);
                            }
                            else //The layout has no owner it belongs to the XT Generic User
                            {
                                l_Layout.Owner.Value = "XT Generic User";
                            }
                        }

                        // Name stays null when no row matched, and that is how a missing ID is
                        // detected.
                        if (l_Layout.Name.Value != null)
                        {
                            l_return.ReturnCode = ReturnCode.OK; ;
                        }
                        l_return.ReturnValue = l_Layout;
                    }

                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

                    if (l_IInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
                        l_IInfraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }



            return l_return;
        }

        /// <summary>
        /// Lists the toolbars the user can reach through ToolBarAccess, ordered by toolbar ID. Only
        /// ID, Name and Date are selected into each toolbar object.
        /// </summary>
        public ReturnCodeGeneric<List<IDAToolBar>> GetLayoutToolBarList(int _userID)
        {
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<List<IDAToolBar>> l_return = new ReturnCodeGeneric<List<IDAToolBar>>(new List<IDAToolBar>());
			ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
			SqlDataReader l_DataReader = null;
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLayoutToolBarList", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    l_sSqlQuery = "SELECT ID, Name, Date FROM ToolBar,ToolBarAccess WHERE ToolBar.ID = ToolBarAccess.ToolBarID AND ToolBarAccess.UserID = @1 ORDER BY ToolBar.ID";

					// The user ID is the only parameter, matched against ToolBarAccess.UserID.
					l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _userID);
					if (l_eQueryReturnCode == ReturnCode.OK) 
					{	
						while(l_DataReader.Read())
						{
							IDAToolBar l_toolbar;
							
							l_toolbar = DAFactory.Instance.CreateIDAToolBar("GetLayoutToolBarList");
							((IDAPrivateDataObject<IDAToolBar>)l_toolbar).SetFieldValue(l_DataReader, true);
								
							l_return.ReturnValue.Add(l_toolbar);															
						}

						l_return.ReturnCode = ReturnCode.OK;
					}

					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
				}
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
			}
			finally 
			{
				try
				{
					if (l_DataReader != null)
					{
						l_DataReader.Close();
						l_DataReader=null;
					}
													
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }

        /// <summary>
        /// Appends a layout shortcut to the end of a toolbar and returns the Insert result. That
        /// result replaces the NOT_OK and -1 default only when connected.
        /// </summary>
        public ReturnCodeGeneric<int> AddShortcutLayoutToolbarItem(int _currentToolBarId, int _layoutId)
        {
			// Construction de la requete
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<int> l_return = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddShortcutLayoutToolbarItem", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    // INSERT ... SELECT works out the next position in the same statement:
                    // MAX(Position)+1, or 0 through COALESCE when the toolbar has no items yet.
                    // Example: items at 0, 1 and 2 give 3. @1 is used twice, once as the inserted
                    // value and once as the filter.
                    l_sSqlQuery = "INSERT INTO ToolBarItem (ToolBarID,LayoutID,Position,Type) SELECT @1 , @2 , COALESCE(MAX(Position)+1,0), @3 FROM ToolBarItem WHERE ToolBarID = @1";
                    // Type 0 is the item type that GetLayoutToolBarItemList reads back.
                    l_return = l_IInfraRemoteDB.Insert(l_sSqlQuery, _currentToolBarId, _layoutId, 0);
				}
			}
			catch (Exception e) 
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally 
			{
				try
				{
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }

        /// <summary>
        /// _id is matched against LayoutID, so every toolbar item that points to that layout, in
        /// any toolbar, gets the new name. GetLayoutToolBarItemList shows this Name, and falls back
        /// to the layout's own name when it is NULL.
        /// </summary>
        public ReturnCode RenameShortcutLayoutToolbarItem(int _id, string _newName)
        {
            // Construction de la requete
            string l_sSqlQuery = String.Empty;
            IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCode l_return = ReturnCode.NOT_OK;	
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RenameShortcutLayoutToolbarItem", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    l_sSqlQuery = "UPDATE ToolBarItem SET Name = @1 WHERE LayoutID = @2";
                    l_return = l_IInfraRemoteDB.Update(l_sSqlQuery, _newName, _id);
				}
			}
			catch (Exception e) 
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally 
			{
				try
				{
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }

        /// <summary>
        /// Deletes one toolbar item by its own ID. The other items keep their Position values, and
        /// ordering by Position still works across the gap.
        /// </summary>
        public ReturnCode DeleteShortcutLayoutToolbarItem(int _id)
        {
			// Construction de la requete
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCode l_return = ReturnCode.NOT_OK;	
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteShortcutLayoutToolbarItem", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 
                    l_sSqlQuery = "DELETE FROM ToolBarItem WHERE ID = @1";
                   
                    l_return = l_IInfraRemoteDB.Delete(l_sSqlQuery, _id);
				}
			}
			catch (Exception e) 
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally 
			{
				try
				{
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }

        /// <summary>
        /// Lists a toolbar's layout shortcuts (Type 0) in Position order, joined with their layouts
        /// for icon and description. Only items whose layout passes the current user's LayoutClause
        /// from DAStatic are returned. The display name is the item's own Name or, when that is
        /// NULL, the layout's name.
        /// </summary>
        public ReturnCodeGeneric<List<IDAToolBarItem>> GetLayoutToolBarItemList(int _toolbarId)
        {
            string l_sSqlQuery = String.Empty;
            IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<List<IDAToolBarItem>> l_return = new ReturnCodeGeneric<List<IDAToolBarItem>>(new List<IDAToolBarItem>());
            ReturnCode l_eQueryReturnCode = ReturnCode.NOT_OK;
            SqlDataReader l_DataReader = null;
            try
            {
                l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLayoutToolBarItemList", m_LogType);
                if (l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The toolbar ID is the only bound parameter. The visibility clause is
                    // inserted as SQL text before ORDER BY.
                    l_sSqlQuery = "SELECT ToolBarItem.ID, ToolBarItem.ToolBarID, ToolBarItem.LayoutID,COALESCE(ToolBarItem.Name,(SELECT LayOut.Name FROM LayOut WHERE ID = ToolBarItem.LayoutID)) as Name, LayOut.Icon, LayOut.Description FROM ToolBarItem, LayOut WHERE ToolBarItem.LayoutID = LayOut.ID AND ToolBarItem.Type = 0 AND ToolBarID = @1 AND " + DAStatic.Instance.UserManager.LayoutClause + " ORDER BY Position ASC";

                    l_eQueryReturnCode = l_IInfraRemoteDB.Select(ref l_DataReader, l_sSqlQuery, _toolbarId);
                    if (l_eQueryReturnCode == ReturnCode.OK)
                    {
                        while (l_DataReader.Read())
                        {
                            IDAToolBarItem l_toolbarItem;

                            l_toolbarItem = DAFactory.Instance.CreateIDAToolBarItem("GetLayoutToolBarItemList");
                            ((IDAPrivateDataObject<IDAToolBarItem>)l_toolbarItem).SetFieldValue(l_DataReader, true);

                            l_return.ReturnValue.Add(l_toolbarItem);
                        }

                        l_return.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // In this method the reader is closed only here in finally, on both the normal
                    // and the exception path.
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

                    if (l_IInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
                        l_IInfraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return l_return;
        }

        /// <summary>
		/// Ajout d'un nouveau ToolBar
		/// </summary>
        /// <param name="_name">The name of the new toolbar</param>
		/// <returns>The Id of the insered Toolbar</returns>
		
        public ReturnCodeGeneric<int> AddShortcutLayoutToolbar(string _name, int _userID)
        {			
			// Construction de la requete
			string l_sSqlQuery = String.Empty;
			IInfraRemoteDb l_IInfraRemoteDB = null;
            ReturnCodeGeneric<int> l_return = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
			// Marks failure despite its name: set when either insert fails, it chooses rollback
			// over commit.
			bool l_Success = false;
			try
			{
				l_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddShortcutLayoutToolbar", m_LogType);
				if(l_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED) 
				{ 					
					// Both inserts run in one read-committed transaction on this connection, so a
					// failed access insert also undoes the toolbar insert.
					l_IInfraRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                    l_sSqlQuery = "INSERT INTO ToolBar (Name) VALUES (@1)";
                    l_return = l_IInfraRemoteDB.Insert(l_sSqlQuery, _name);
					if (l_return == ReturnCode.OK)
					{
                        l_sSqlQuery = "INSERT INTO ToolBarAccess (UserID,ToolBarID,IsProprio) VALUES (@1,@2,@3)";
                        // l_return.ReturnValue still holds the new ToolBar ID from the first
                        // insert when it is passed on here. It is then overwritten by the second
                        // insert's result, and the ToolBar ID is put back on success.
                        int l_toolbarID = l_return.ReturnValue;
                        l_return = l_IInfraRemoteDB.Insert(l_sSqlQuery, _userID, l_toolbarID, 1);
						if(l_return != ReturnCode.OK)
						{
							l_Success = true;
							InfraStaticPublic.Instance.Log.AddException(m_LogType, "Error to create the Toolbar Access");
						} 
						else
						{
							l_return.ReturnValue = l_toolbarID;
						}
					} 
					else 
					{ 
						l_Success = true;
						InfraStaticPublic.Instance.Log.AddException(m_LogType, "Error to create the Toolbar");
                    }
				}

                // Reached after both inserts or after the first failure. Commit or rollback ends
                // the transaction before the connection is destroyed.
                if (l_Success)
                {
                    l_IInfraRemoteDB.RollBackTransaction();
                }
                else
                {
                    l_IInfraRemoteDB.CommitTransaction();
                }
			}
			catch (Exception e) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);  
			}
			finally 
			{
				try
				{
					if(l_IInfraRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDB);
						l_IInfraRemoteDB = null;
					}		
				} 
				catch (Exception e) 
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);  
				}
			}
			
			return l_return;
        }	
	}	
} 
