/*
 * Looks up and updates element rows of the IpdBasedPlaylistElem table, where the elements of a
 * playlist item are ordered by their [Left] value and attached to a parent element through
 * NParentID. The lookups find the previous or next element, a parent, the first, last or all
 * direct children, the last element of a playlist item, and the speed or type of an element. Each
 * public entry point either opens its own connection (a PrivateDBTransaction from DAFactory or an
 * IInfraRemoteDb from InfraFactoryDataAccess) and destroys it in finally, or takes a transaction
 * owned by the caller and leaves it open. Failures are logged through m_LogType and turned into a
 * default result such as Guid.Empty, false, a zero tuple or NOT_OK, so callers must test the
 * result instead of catching. CreateGroupElem only builds an element in memory and never touches
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This class gather all public function that has no link with one IPD object ( for example: delete clips in given playlist.....)
    /// </summary>
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region methodes




        /// <summary>
        /// Builds a group element in memory with neutral timing (zero in and out points, zero
        /// speed, cut effects), the given comment, colors and identifiers, and SQLStatus.New;
        /// nothing is written to the database here. The factory call sits outside the try, so an
        /// exception there reaches the caller, while an exception from a property setter is logged
        /// and the partly filled element is still returned.
        /// </summary>
        private IDAIpdBasedPlaylistElem CreateGroupElem(string _description,
                                                            byte _foreColor_R, byte _foreColor_G, byte _foreColor_B,
                                                            byte _BackColor_R, byte _BackColor_G, byte _BackColor_B,
                                                                Guid _ElemGuid, Guid _guid)
    {
        const string Name = "CreateGroupElem";

        IDAIpdBasedPlaylistElem grp = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem(Name);
        
        try
        {
            // Set the group values
            grp.NameVirtual.Value = " ";
            // In and out points and both speed terms are zeroed, so the group itself carries no
            // media timing.
            grp.VideoBorneIn.Value = 0;
            grp.AudioBorneIn.Value = 0;
            grp.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.IN_ONLY;
            grp.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.OUT_PLANNED;
            grp.VideoBorneOut.Value = 0;
            grp.AudioBorneOut.Value = 0;
            grp.SpeedN.Value = 0;
            grp.SpeedD.Value = 0;
            grp.VideoEffectType.Value = (byte)CIPRemoteConstants.ElemPlsEffect.EFFECT_CUT;
            grp.VideoEffectDuration.Value = 0;
            grp.AudioEffectType.Value = (byte)CIPRemoteConstants.ElemPlsEffect.EFFECT_CUT;
            grp.AudioEffectDuration.Value = 0;
            // The row is flagged as new and typed GROUP; ElemType is what IsGroupOrLoopHeader
            // later reads back for this element.
            grp.SQLStatus.Value = CIPRemoteConstants.SQLStatus.New;
            grp.ElemType.Value = CIPRemoteConstants.ElemPlsType.GROUP;

            // The caller's description goes into Comment, while NameVirtual gets a single space.
            grp.Comment.Value = _description;
            grp.ForeColor_B.Value = _foreColor_B;
            grp.ForeColor_G.Value = _foreColor_G;
            grp.ForeColor_R.Value = _foreColor_R;

            grp.BackColor_B.Value = _BackColor_B;
            grp.BackColor_G.Value = _BackColor_G;
            grp.BackColor_R.Value = _BackColor_R;
            grp.ElemGuid.Value = _ElemGuid;
            // PlaylistElemNum is set to 0 here, and the two identifiers are taken as given, so the
            // caller decides whether ElemGuid and Guid are new or reused.
            grp.PlaylistElemNum.Value = 0;
            grp.Guid.Value = _guid;
        }
        catch (Exception e)
        {
            // log error
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
        return grp;
    }


        /// <summary>
        /// This function return the GUID of the previous element with a video event
        /// Else it returns Guid.Empty
        /// </summary>
        /// <param name="_plId"></param>
        /// <param name="_withoutLoop"></param>

        public Guid GetPreviousElemGuid(int _elemId, int _plId, bool _withoutLoop = true, bool _onlyNormalElem = false)
        {
            // Stays Guid.Empty when no transaction is obtained, nothing precedes the element, or
            // the lookup fails.
            Guid elemGuid = Guid.Empty;
            PrivateDBTransaction db = null;

            try
            {
                // The `as` cast yields null when the factory returns another type; the null check
                // then skips the lookup and Guid.Empty is returned.
                db = DAFactory.Instance.CreateIDADBTransaction("GetPreviousElemGuid") as PrivateDBTransaction;
                if (null != db)
                {
                    // Delegates to the transaction overload with both filters, so the query choice
                    // is made there.
                    elemGuid = GetPreviousElemGuid(db, _elemId, _plId, _withoutLoop, _onlyNormalElem);
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != db)
                {
                    // This overload owns the transaction it created and destroys it whether or not
                    // the lookup succeeded.
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return elemGuid;
        }


        /// <summary>
        /// This function return the GUID of the previous element with a video event
        /// Else it returns Guid.Empty
        /// </summary>
        /// <param name="_plId"></param>
        /// <param name="_withoutLoop"></param>
        public Guid GetPreviousElemGuid(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem, int _plId, bool _withoutLoop = true)
        {
            // Only the element's ID is used; _onlyNormalElem keeps its default of false, so loop
            // headers are left out only through _withoutLoop. A null _elem throws here, outside
            // any try, and reaches the caller.
            return GetPreviousElemGuid(_dbTransaction, _elem.ID.Value, _plId, _withoutLoop);
        }

        /// <summary>
        /// This function return the GUID of the previous element with a video event
        /// Else it returns Guid.Empty
        /// </summary>
        /// <param name="_plId"></param>
        /// <param name="_withoutLoop"></param>
        public Guid GetPreviousElemGuid(PrivateDBTransaction _dbTransaction, int _elemId, int _plId, bool _withoutLoop = true, bool _onlyNormalElem = false)
        {
            // Works inside the caller's transaction and never destroys it; only the reader opened
            // here is closed here.
            Guid guidElem = Guid.Empty;
            SqlDataReader reader = null;
            try
            {
                // Collects the Guid of every earlier element in ascending [Left] order and keeps
                // the last one, which is the element with the greatest [Left] still below the
                // reference. For elements at Left 2, 5 and 9 with the reference at 9, the list
                // holds the Guids at 2 and 5, and the one at 5 is returned.
                List<Guid> list = new List<Guid>();
                // Exactly one of the three queries below is chosen, and the tests are made in
                // order: _onlyNormalElem takes precedence over _withoutLoop.
                string sqlRequest = String.Empty;

                //on ne récupère que les élément normaux 
                if (_onlyNormalElem)
                {
                    // Keeps only STANDARD elements that are not virtual clips, so groups, loop
                    // headers and comments are all skipped.
                    sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ([Left] < (Select [Left] from IpdBasedPlaylistElem where ID = @1) and IpdBasedPlaylistItemID = @2  and ElemType = " + (byte)CIPRemoteConstants.ElemPlsType.STANDARD + " and IsVirtualClip = 0  ) order by [Left]";
                }
                //On veut récupérer les elem specific et Looping
                else if (!_withoutLoop)
                {
                    // No type filter at all: loop headers, groups and every other element type
                    // before the reference are candidates.
                    sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ([Left] < (Select [Left] from IpdBasedPlaylistElem where ID = @1) and IpdBasedPlaylistItemID = @2 ) order by [Left]";
                }
                //On veut les rechercher en ignorant les Loop Header
                else
                {
                    // Default case: every earlier element except a LOOPING_START header. The enum
                    // values are written into the SQL text as numbers, while the element ID and
                    // playlist item ID go in as @1 and @2.
                    sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ([Left] < (Select [Left] from IpdBasedPlaylistElem where ID = @1) and IpdBasedPlaylistItemID = @2  and ElemType!= " + (byte)CIPRemoteConstants.ElemPlsType.LOOPING_START + ") order by [Left]";
                }

                // If no row has ID @1, the subquery yields NULL, the [Left] comparison is never
                // true, no rows come back, and Guid.Empty is returned.
                if (_dbTransaction.IPRemoteDB.Select(out reader, sqlRequest, _elemId, _plId))
                {
                    if (null != reader)
                    {
                        while (reader.Read())
                        {
                            // Rows with a NULL ElemGuid are skipped, so the result is the last
                            // earlier element that has a Guid.
                            if (!reader.IsDBNull(0))
                            {
                                list.Add(reader.GetGuid(0));
                            }
                        }
                    }
                    if (null != reader)
                    {
                        // Closed as soon as the rows are read; the finally block only closes a
                        // reader that an exception left open.
                        reader.Close();
                        reader = null;
                    }

                    if (null != list && list.Count > 0)
                    {

                        // The last entry is the nearest preceding element because the query sorts
                        // by [Left]; an empty list leaves Guid.Empty.
                        guidElem = list[list.Count - 1];
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return guidElem;
        }



        /// <summary>
        /// Returns the first direct child of a group: rows of the same playlist item whose
        /// NParentID equals the group's ID and whose [Left] is greater than the group's, taking the
        /// lowest [Left]. With children at Left 4, 7 and 12, the child at 4 is returned;
        /// grandchildren never match because their NParentID points to another row.
        /// </summary>
        public Guid GetFirstElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid)
        {
            PrivateDBTransaction db = null;
            object result = null;
            Guid guidElem = Guid.Empty;
            try
            {
                // The result is not checked for null; a missing transaction makes the call below
                // throw, and that exception is logged and gives Guid.Empty.
                db = DAFactory.Instance.CreateIDADBTransaction("GetFirstElemGuidOfGroup") as PrivateDBTransaction;

                // @1 and @2 each appear several times; the group row is located by both playlist
                // item and ElemGuid, in the [Left] subquery and in the ID subquery.
                string sqlRequest = "Select TOP 1 ElemGuid from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and [Left] > (select [Left] from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemGuid = @2) and NParentID = (select ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemGuid = @2)  order by [Left]";

                if (db.IPRemoteDB.Scalar(out result, sqlRequest, _PlaylistItemID, _GroupElemGuid))
                {
                    // When no child exists or the value is NULL, result is null or DBNull, and the
                    // type test also guards the unboxing to Guid.
                    if (null != result && DBNull.Value != result && result is Guid)
                    {
                        guidElem = (Guid)result;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return guidElem;
        }

        /// <summary>
        /// Same query as GetFirstElemGuidOfGroup but sorted by [Left] descending, so TOP 1 picks
        /// the direct child with the highest [Left]. With children at Left 4, 7 and 12 it returns
        /// the one at 12; a group with one child gives the same Guid from both methods.
        /// </summary>
        public Guid GetLastElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid)
        {
            PrivateDBTransaction db = null;
            object result = null;
            Guid guidElem = Guid.Empty;
            try
            {
                db = DAFactory.Instance.CreateIDADBTransaction("GetFirstElemGuidOfGroup") as PrivateDBTransaction;

                string sqlRequest = "Select TOP 1 ElemGuid from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and [Left] > (select [Left] from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemGuid = @2) and NParentID = (select ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemGuid = @2)  order by [Left] DESC";

                if (db.IPRemoteDB.Scalar(out result, sqlRequest, _PlaylistItemID, _GroupElemGuid))
                {
                    if (null != result && DBNull.Value != result && result is Guid)
                    {
                        guidElem = (Guid)result;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return guidElem;
        }



        /// <summary>
        /// This function return the GUID of the nParent of the previous element with a video event
        /// Else it returns Guid.Empty
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_plId"></param>
        public Guid GetPreviousParentGuid(Guid _elemGuid, int _plId)
        {

            // Stays Guid.Empty when there is no previous element, that element has no parent, or
            // the query fails.
            Guid guidElem = Guid.Empty;
            SqlDataReader reader = null;
            IInfraRemoteDb db = null;


            try
            {
                // Opens a plain IInfraRemoteDb connection instead of a transaction; it is
                // destroyed in the finally block below.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPreviousParentGuid", m_LogType);

                // Three nested queries: the innermost takes the ID of the element just before
                // _elemGuid in the same playlist item (TOP 1 by [Left] descending), the middle
                // reads that row's NParentID, and the outer returns that parent's ElemGuid. With A
                // at Left 3 under group G and B at Left 6, asking for B returns G's Guid. No
                // element-type filter is applied.
                string sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ID in(";
                sqlRequest += "select NParentID from IpdBasedPlaylistElem where ID in";
                sqlRequest += "(select top 1 ID from IpdBasedPlaylistElem where  IpdBasedPlaylistItemID = @2 and";
                sqlRequest += " [Left] < (Select [Left] from IpdBasedPlaylistElem where (ElemGuid = @1";
                sqlRequest += " and IpdBasedPlaylistItemID = @2) and IpdBasedPlaylistItemID = @2) order by [Left] desc))";


                if (db.Select(out reader, sqlRequest, _elemGuid, _plId))
                {
                    // Only the first row is read; a NULL ElemGuid leaves Guid.Empty.
                    if (null != reader && reader.Read() && !reader.IsDBNull(0))
                    {
                        guidElem = reader.GetGuid(0);
                    }
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }

                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return guidElem;
        }


        /// <summary>
        /// This function return the GUID of the nParent of the next element
        /// Else it returns Guid.Empty
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_plId"></param>
        public Guid GetNextParentGuid(Guid _elemGuid, int _plId)
        {

            // Mirror of GetPreviousParentGuid: returns the parent Guid of the element that
            // immediately follows _elemGuid, or Guid.Empty when none follows or it has no parent.
            Guid guidElem = Guid.Empty;
            SqlDataReader reader = null;
            IInfraRemoteDb db = null;


            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPreviousParentGuid", m_LogType);

                string sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ID in(";
                sqlRequest += "select NParentID from IpdBasedPlaylistElem where ID in";
                // Here the innermost query takes the element with the smallest [Left] greater than
                // the reference (ascending order, TOP 1), so with A at Left 3 and B at Left 6
                // under group G, asking for A returns G's Guid.
                sqlRequest += "(select top 1 ID from IpdBasedPlaylistElem where  IpdBasedPlaylistItemID = @2 and";
                sqlRequest += " [Left] > (Select [Left] from IpdBasedPlaylistElem where (ElemGuid = @1";
                sqlRequest += " and IpdBasedPlaylistItemID = @2) and IpdBasedPlaylistItemID = @2) order by [Left]))";


                if (db.Select(out reader, sqlRequest, _elemGuid, _plId))
                {
                    if (null != reader && reader.Read() && !reader.IsDBNull(0))
                    {
                        guidElem = reader.GetGuid(0);
                    }
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }

                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return guidElem;
        }



        /// <summary>
        /// This function return a tuple <speedN, SpeedD> of the previous element if exist
        /// Else it returns .. <0,0>
        /// </summary>
        /// <param name="_plId"></param>
        public Tuple<short, ushort> GetPreviousElemSpeed(int _elemId, int _plId)
        {
            // The tuple is (SpeedN, SpeedD); (0, 0) is returned when no earlier STANDARD element
            // exists, no transaction is obtained, or the query fails.
            Tuple<short, ushort> toRet = new Tuple<short, ushort>(0, 0);
            PrivateDBTransaction db = null;
            SqlDataReader reader = null;
            try
            {
                db = DAFactory.Instance.CreateIDADBTransaction("GetPreviousElemGuid") as PrivateDBTransaction;
                if (null != db)
                {
                    string sqlRequest = String.Empty;
                    // Reads the speed of every earlier STANDARD element in ascending [Left] order;
                    // the loop overwrites toRet on each row, so the nearest preceding standard
                    // element wins.
                    sqlRequest = "select SpeedN, SpeedD from IpdBasedPlaylistElem where ([Left] < (Select [Left] from IpdBasedPlaylistElem where ID = @1) and IpdBasedPlaylistItemID = @2  and ElemType = " + (byte)CIPRemoteConstants.ElemPlsType.STANDARD + " ) order by [Left]";

                    if (db.IPRemoteDB.Select(out reader, sqlRequest, _elemId, _plId))
                    {
                        if (null != reader)
                        {
                            while (reader.Read())
                            {
                                // Reset for each row so that a NULL column gives 0 for that row
                                // instead of carrying over the previous row's value.
                                ushort speedD = 0;
                                Int16 speedN = 0;
                                if (!reader.IsDBNull(0))
                                {
                                    speedN = reader.GetInt16(0);
                                }
                                if (!reader.IsDBNull(1))
                                {
                                    // SpeedD is read as a signed 16-bit value and cast to UInt16,
                                    // which keeps the same bits, so a stored -1 would come back as
                                    // 65535.
                                    speedD = (UInt16)reader.GetInt16(1);
                                }
                                toRet = new Tuple<short, ushort>(speedN, speedD);
                            }
                        }
                        if (null != reader)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }

                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return toRet;
        }

        /// <summary>
        /// Get the guid of the father of the given element id
        /// </summary>
        /// <param name="_elemID">the element Id</param>
        /// <returns>the father guid or empty if there is no father</returns>
        public Guid GetParentGuid(int _elemID)
        {
            // Created outside the try, so an exception from the factory reaches the caller; a null
            // transaction instead makes the inner overload fail inside its own try and return
            // Guid.Empty.
            PrivateDBTransaction db = DAFactory.Instance.CreateIDADBTransaction("GetParentGuid") as PrivateDBTransaction;

            Guid toRet = Guid.Empty;
            try
            {
                // The inner overload uses the transaction but does not destroy it; this method
                // destroys it in finally.
                toRet = GetParentGuid(db, _elemID);
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return toRet;
        }

        /// <summary>
        /// Get the guid of the father of the given element 
        /// </summary>
        /// <param name="_dbTransaction">the private transaction</param>
        /// <param name="_elem">the elem</param>
        /// <returns>the father guid or empty if there is no father</returns>
        public Guid GetParentGuid(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem)
        {
            // A null _elem throws here and is not caught by this overload.
            return GetParentGuid(_dbTransaction, _elem.ID.Value);
        }

        /// <summary>
        /// Get the guid of the father of the given element id
        /// </summary>
        /// <param name="_dbTransaction">the private transaction</param>
        /// <param name="_elemID">the element Id</param>
        /// <returns>the father guid or empty if there is no father</returns>
        public Guid GetParentGuid(PrivateDBTransaction _dbTransaction, int _elemID)
        {
            // Runs in the caller's transaction and leaves it open; only the reader opened here is
            // closed here.
            Guid guidElem = Guid.Empty;
            SqlDataReader reader = null;

            try
            {
                // The subquery reads the element's NParentID and the outer query turns that ID
                // into a Guid. A root element (NParentID NULL) or an unknown ID gives no row and
                // therefore Guid.Empty.
                string sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ID = (Select NParentID from IpdBasedPlaylistElem where ID = @1)";
                if (_dbTransaction.IPRemoteDB.Select(out reader, sqlRequest, _elemID))
                {
                    if (null != reader && reader.Read() && !reader.IsDBNull(0))
                    {
                        guidElem = reader.GetGuid(0);
                    }
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return guidElem;
        }

        /// <summary>
        /// Get the guid of the NParent of the given element Guid
        /// </summary>
        /// <param name="_ElemGuid"></param>
        /// <param name="_IpdBasedPlaylistItemID"></param>
        /// <returns></returns>
        public Guid GetParentGuid(Guid _ElemGuid, int _IpdBasedPlaylistItemID)
        {
            Guid guidElem = Guid.Empty;
            SqlDataReader reader = null;
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                // Unlike the transaction overloads, this opens its own connection and does nothing
                // unless the instance reports CONNECTED.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetParentGuid", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The child is found by ElemGuid within the playlist item, because only ID,
                    // not ElemGuid, is used alone to locate a row elsewhere in this class.
                    sqlRequest = "select ElemGuid from IpdBasedPlaylistElem where ID = (Select NParentID from IpdBasedPlaylistElem where ElemGuid = @1 and IpdBasedPlaylistItemID = @2)";
                    result = db.Select(out reader,
                                       sqlRequest,
                                       _ElemGuid, _IpdBasedPlaylistItemID);
                    // Only a successful select with a non-NULL first column sets the Guid; every
                    // other case returns Guid.Empty.
                    if (ReturnCode.OK == result && null != reader && reader.Read() && !reader.IsDBNull(0))
                    {
                        guidElem = reader.GetGuid(0);
                    }
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }

                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is logged
                // instead of escaping the finally block.
                try
                {
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (null != db)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    // log error
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return guidElem;

        }


        /// <summary>
        /// Get the father elem(s) of the given elem 
        /// </summary>
        /// <param name="_elemId">the element id</param>
        /// <returns>Returns a list of father objects, 
        /// normally the list contains 1 element the father, the list is empty if nothing is found (in case ok), 
        /// null if something wrong happend</returns>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetParentElem(int _elemId)
        {
            // Created outside the try, so a factory exception reaches the caller; the transaction
            // is destroyed in finally once the result has been loaded.
            PrivateDBTransaction db = DAFactory.Instance.CreateIDADBTransaction("GetParentGuid") as PrivateDBTransaction;

            // Starts as NOT_OK with a null list and stays so when anything inside the try throws.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnCodeGen = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            try
            {
                IDAPrivateIpdBasedPlaylistElem dApRem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                // Selects the full parent row so SelectFromDB can build complete element objects;
                // the parent is found through the child's NParentID, and a root element gives an
                // empty result.
                string sqlRequest = "Select * from IpdBasedPlaylistElem where ID = (Select NParentID from IpdBasedPlaylistElem where ID = @1)";
                returnCodeGen = dApRem.SelectFromDB(db, sqlRequest, new object[] { _elemId }, false);
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
            return returnCodeGen;
        }


        /// <summary>
        /// Get the children elem
        /// </summary>
        /// <param name="_elemId">the element id to find the children</param>
        /// <returns>Returns a list of children objects, 
        /// possible to have an empty list (in case ok), null if something wrong happend</returns>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetChildElem(int _elemId)
        {
            // The return inside try is evaluated first, and finally then destroys the transaction,
            // so the child list is fully loaded before the connection is released.
            PrivateDBTransaction db = null;
            try
            {
                db = DAFactory.Instance.CreateIDADBTransaction("GetParentGuid") as PrivateDBTransaction;
                return GetChildElem(db, _elemId);
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On an exception this overload returns null instead of a ReturnCodeGeneric, so
                // callers must test for null as well as for NOT_OK.
                return null;
            }
            finally
            {
                if (null != db)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }
        }

        /// <summary>
        /// Get the children elem
        /// </summary>
        /// <param name="_dbTransaction"></param>
        /// <param name="_elemId">the element id to find the children</param>
        /// <returns>Returns a list of children objects, 
        /// possible to have an empty list (in case ok), null if something wrong happend</returns>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetChildElem(PrivateDBTransaction _dbTransaction, int _elemId)
        {
            // Passes false so children of every type are returned.
            return GetChildElem(_dbTransaction, _elemId, false);
        }

        /// <summary>
        /// Get the children elem
        /// </summary>
        /// <param name="_dbTransaction"></param>
        /// <param name="_elemId">the element id to find the children</param>
        /// <param name="_onlyComment">boolean flga to only get the comment</param>
        /// <returns>Returns a list of children objects, 
        /// possible to have an empty list (in case ok), null if something wrong happend</returns>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetChildElem(PrivateDBTransaction _dbTransaction, int _elemId, bool _onlyComment)
        {
            // Uses the caller's transaction and does not destroy it; the result stays NOT_OK with
            // a null list when an exception occurs.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnCodeGen = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            try
            {
                IDAPrivateIpdBasedPlaylistElem dApRem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                // Only direct children match, because NParentID must equal the given ID;
                // grandchildren are not included.
                string sqlRequest = "Select * from IpdBasedPlaylistElem where NParentID = @1 ";
                if (_onlyComment)
                {
                    // With _onlyComment, the list is narrowed to COMMENT elements; the type is
                    // written into the SQL as a number.
                    sqlRequest += " and ElemType = " + (byte)CIPRemoteConstants.ElemPlsType.COMMENT;
                }
                // The sort is appended after the optional filter, so both query variants return
                // children in ascending [Left] order.
                sqlRequest += " order" +
                    " by [Left]";
                returnCodeGen = dApRem.SelectFromDB(_dbTransaction, sqlRequest, new object[] { _elemId }, false);

            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnCodeGen;
        }

        /// <summary>
        /// Return the guid of the last elem of the spplied playlist
        /// </summary>
        /// <param name="_plId">the playlist id</param>
        /// <returns>Returns Guid.Empty if something wrong happend</returns>
        public Guid GetLastElemGuid(int _plId)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.NOT_OK;
            Object o = null;
            Guid lastElemFound = Guid.Empty;

            try
            {
                // Opens its own connection and queries only when it reports CONNECTED; otherwise
                // Guid.Empty is returned.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastElemGuid", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Picks the row whose [Left] equals the playlist item's maximum. An empty
                    // playlist makes MAX return NULL, so no row matches and Guid.Empty is
                    // returned.
                    sqlRequest = "SELECT ElemGuid from IpdBasedPlaylistElem where (IpdBasedPlaylistItemID = @1 and [Left] = (select MAX([Left]) from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 ));";

                    result = db.Scalar(out o,
                                        sqlRequest,
                                        _plId);
                    // A DBNull or any non-Guid value fails the type test and leaves Guid.Empty.
                    if (ReturnCode.OK == result && null != o && o is System.Guid)
                    {
                        lastElemFound = (System.Guid)o;
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (null != db)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    // log error
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return lastElemFound;
        }



        /// <summary>
        /// Reads the ElemType of the element with this Guid in the playlist item and returns true
        /// only when it is GROUP or LOOPING_START; a failure is logged and gives false.
        /// </summary>
        public bool IsGroupOrLoopHeader(Guid _elemGuid, int _playlistItemId)
        {
            bool bReturn = false;
            const string functionName = "functionName";
            // Holds the type read back; if nothing is read (not connected, failed select, no row
            // or NULL type) it stays 0 and the comparison below is made against 0.
            byte o = 0;
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.NOT_OK;
            SqlDataReader reader = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(functionName, m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = "SELECT ElemType from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemGuid = @2";//valeur contrainte
                    result = db.Select(out reader, sqlRequest, _playlistItemId, _elemGuid);
                    if (ReturnCode.OK == result)
                    {
                        // If several rows matched, the last non-NULL type read is the one
                        // compared.
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                o = reader.GetByte(0);
                            }
                        }
                    }
                }
                // This comparison is outside the CONNECTED block, so it also runs when no query
                // was made.
                if (o == (byte)CIPRemoteConstants.ElemPlsType.GROUP || o == (byte)CIPRemoteConstants.ElemPlsType.LOOPING_START)
                {
                    bReturn = true;
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (null != reader)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (null != db)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    // log error
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Returns true when the playlist item has new elements whose asset is not playable or has
        /// no LSM id (the train count) and that count exceeds the count of black clips found by the
        /// second query. With 3 trains and 1 black clip, 3 - 1 = 2 gives true; with 2 trains and 2
        /// black clips, the result is false.
        /// </summary>
        public bool IsUnavailableElemForExport(int _plItemID)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.NOT_OK;
            bool bReturn = false;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    object o = null;
                    int trainCount = 0;
                    int blackAndUnknownClipsCount = 0;


                    // First count: new elements (SQLStatus New) joined to their AssetItem and to
                    // the Storage with the asset's LsmSerialNum, keeping assets with ID above 0
                    // whose Online status is not PLAYABLE or whose LsmID is 0.
                    sqlRequest = "SELECT Distinct COUNT(*) AS EXPR1 FROM IpdBasedPlaylistElem, AssetItem, Storage  ";
                    sqlRequest += "where IpdBasedPlaylistElem.AssetItemID = AssetItem.ID and ";

                    sqlRequest += "Storage.SerialNumber = AssetItem.LsmSerialNum and ";
                    sqlRequest += "(IpdBasedPlaylistElem.IpdBasedPlaylistItemID = @1) AND (IpdBasedPlaylistElem.SQLStatus = @4)";
                    sqlRequest += " AND AssetItem.ID > 0 AND (AssetItem.Online <> @2 OR AssetItem.LsmID = 0)";
                    //on recherche tout les trains
                    result = db.Scalar(out o, sqlRequest, _plItemID, (int)CIPRemoteConstants.OnlineStatus.PLAYABLE, 0, (byte)CIPRemoteConstants.SQLStatus.New);
                    if (ReturnCode.OK == result)
                    {
                        if (o != System.DBNull.Value)
                        {
                            // A DBNull count leaves trainCount at 0, which skips the second query
                            // and returns false.
                            trainCount = Convert.ToInt32(o);
                        }

                        //on ne recherche les clips noir que si on a des trains 
                        if (trainCount > 0)
                        {
                            o = null;
                            // Second count: all elements of the playlist item whose ClipLouthID is
                            // the Black entry of MulticamUtilities.BlackClipColorDico and not its
                            // White entry, without the status or asset conditions of the first
                            // count. The ids are placed in the SQL text between quotes instead of
                            // being passed as parameters.
                            sqlRequest = "SELECT COUNT(*) AS EXPR1 FROM IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ClipLouthID =";
                            sqlRequest = sqlRequest + "'" + MulticamUtilities.BlackClipColorDico[System.Drawing.Color.Black] + "'";
                            sqlRequest += " AND IpdBasedPlaylistElem.ClipLouthID != ";
                            sqlRequest = sqlRequest + "'" + MulticamUtilities.BlackClipColorDico[System.Drawing.Color.White] + "'";

                            // If this count fails or is NULL, blackAndUnknownClipsCount stays 0
                            // and the result depends only on trainCount.
                            if (ReturnCode.OK == db.Scalar(out o, sqlRequest, _plItemID) &&
                                o != System.DBNull.Value)
                            {
                                blackAndUnknownClipsCount = Convert.ToInt32(o);
                            }

                            if ((trainCount - blackAndUnknownClipsCount) > 0)
                            {
                                bReturn = true;
                            }

                        }
                    }
                    else
                    {
                        // Logged only when the first count fails; a failure of the second count is
                        // not logged.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while searching for trains and/or unavailable clips");
                    }
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (null != db)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    // log error
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sets OperationType on every element row of the playlist item in a single UPDATE. Returns
        /// whatever Update reports, or NOT_OK when the connection is not CONNECTED or an exception
        /// is caught.
        /// </summary>
        public ReturnCode SetOperationOnElemOfPlaylistItemID(int _playlistItemID, CIPRemoteConstants.PlsOperationType _operationType)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOperation", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 receives the operation type and @2 the playlist item ID, matching the
                    // order of the arguments passed to Update.
                    sqlRequest = "Update IpdBasedPlaylistElem SET OperationType = @1 where IpdBasedPlaylistItemID = @2";
                    result = db.Update(sqlRequest, _operationType, _playlistItemID);
                }
            }
            catch (Exception e)
            {
                // log error
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (null != db)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    // log error
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }
        #endregion
    }
}
