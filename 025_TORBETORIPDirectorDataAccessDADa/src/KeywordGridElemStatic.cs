/*
 * Reads and changes keyword grid elements: rows of KeywordGridElem that put a keyword at a
 * numbered slot (Num) on a tab, with a position and colours. Every method follows the same
 * pattern. It gets an IInfraRemoteDb, either from the factory or from a caller's transaction, and
 * checks that it is connected. It then runs one parameterized SQL batch, where @1..@n bind by
 * position to the extra arguments, and wraps the result in a ReturnCodeGeneric<int>. Exceptions
 * are logged under m_LogType and reported as NOT_OK, and a connection that is not connected is
 * reported as NONE_DATABASE_CONNECTED. Connections a method creates are destroyed in finally,
 * while connections borrowed from a transaction stay open for the caller.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tabs are addressed either by their KeywordGridTab.ID or by a grid ID plus the tab's Number,
    /// and the SQL resolves the latter through KeywordGridTab.
    /// </summary>
    class KeywordGridElemStatic : IDAKeywordGridElemStatic
    {
        public ReturnCode Move ( int _keywordId, int _fromGrid, int _fromTab, int _toTab, int _newNum, int _positionX, int _positionY )
        {
            IInfraRemoteDb remoteDB = null;
            // Starts as NOT_OK with 0, so any path that never reaches a successful update reports
            // failure.
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, 0 );

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "Move", m_LogType );
                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // Bindings: @1 keyword, @2 grid, @3 source tab Number, @4 target tab Number,
                    // @5 new Num, @6 X, @7 Y. The second check also matches the keyword itself, so
                    // moving within one tab to the Num it already has updates nothing.
                    string sql =
                    @"
            IF EXISTS(
              SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND KWID = @1 AND KWGridID = @2 AND Number=@3
            ) 
            IF NOT EXISTS(
              SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND Num = @5 AND KWGridID = @2 AND Number=@4
            )  
            UPDATE 
              KeywordGridElem 
            SET 
              Num = @5, 
              TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@4),
              PositionX=@6,
              PositionY=@7 
            WHERE 
              KWID = @1 AND 
              TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@3)";


                    ReturnCodeGeneric<int> retVal = remoteDB.Update ( sql, _keywordId, _fromGrid, _fromTab, _toTab, _newNum, _positionX, _positionY );
                    // If Update returns null, the preset NOT_OK result is kept.
                    if( retVal != null )
                    {
                        ricRet = retVal;
                    }
                    // Any result that is not OK has its value reset to 0, so callers never read a
                    // count from a failed call.
                    if( ricRet != ReturnCode.OK )
                    {
                        ricRet.ReturnValue = 0;
                    }

                }
                else
                {
                    // A connection object was created but is not connected; it is still destroyed
                    // in finally.
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally 
            {
                // Move always opens its own connection, so it always releases it here.
                if( remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Deletes every element whose TabID equals _tabId. When _transaction is given, the delete
        /// runs on that transaction's connection and commits or rolls back with it.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteAllFromTab ( IDADBTransaction _transaction, int _tabId )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, 0 );

            try
            {
                if( _transaction == null )
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "DeleteAllFromTab", m_LogType );
                }
                else
                {
                    // The transaction must be a PrivateDBTransaction. With any other
                    // implementation, the cast yields null and the property access throws, which
                    // the catch reports as NOT_OK.
                    remoteDB = ( _transaction as PrivateDBTransaction ).IPRemoteDB;
                }

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    string sql = "DELETE FROM KeywordGridElem WHERE TabID = @1";

                    ReturnCodeGeneric<int> retVal = remoteDB.Delete ( sql, _tabId );
                    if( retVal != null )
                    {
                        ricRet = retVal;
                    }
                    // A failed delete returns 0 as its value.
                    if( ricRet != ReturnCode.OK )
                    {
                        ricRet.ReturnValue = 0;
                    }

                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // A borrowed transaction connection is left open; only a connection created above
                // is destroyed.
                if( _transaction == null && remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Deletes the elements of every tab that belongs to grid _gridId, optionally inside the
        /// caller's transaction.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteAllFromGrid ( IDADBTransaction _transaction, int _gridId )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, 0 );

            try
            {
                if( _transaction == null )
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "DeleteAllFromGrid", m_LogType );
                }
                else
                {
                    remoteDB = ( _transaction as PrivateDBTransaction ).IPRemoteDB;
                }

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // The IN subquery collects the IDs of all tabs in the grid, so a grid with no
                    // tabs deletes nothing and is not an error.
                    string sql = "DELETE FROM KeywordGridElem WHERE TabID IN (SELECT ID FROM KeywordGridTab WHERE KWGridID=@1)";

                    ReturnCodeGeneric<int> retVal = remoteDB.Delete ( sql, _gridId );
                    if( retVal != null )
                    {
                        ricRet = retVal;
                    }
                    if( ricRet != ReturnCode.OK )
                    {
                        ricRet.ReturnValue = 0;
                    }

                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // As in DeleteAllFromTab, the connection is destroyed only when this method
                // created it.
                if( _transaction == null && remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }


        /// <summary>
        /// Deletes the single element at slot _elemNum on the tab identified by grid _gridId and
        /// tab Number _tabNumber.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteAtNum ( int _gridId, int _tabNumber, int _elemNum )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, 0 );

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "DeleteAtNum", m_LogType );

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // Delete element from KeywordGridElem.
                    string sql = "DELETE From KeywordGridElem WHERE TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @1 AND Number = @2) AND Num = @3";

                    ReturnCodeGeneric<int> retVal = remoteDB.Delete ( sql, _gridId, _tabNumber, _elemNum );
                    if( retVal != null )
                    {
                        ricRet = retVal;
                    }
                    // Failure zeroes the value, as in the other delete methods.
                    if( ricRet != ReturnCode.OK )
                    {
                        ricRet.ReturnValue = 0;
                    }

                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if( remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }


        /// <summary>
        /// Inserts one element on a tab given by its ID, optionally inside the caller's
        /// transaction. The preset value is -1, not 0.
        /// </summary>
        public ReturnCodeGeneric<int> InsertKeywordGridElem ( IDADBTransaction _transaction, int _tabID, int _num, int _kwdID, short _x, short _y, int _backColor, int _foreColor, bool _hide )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, -1 );

            try
            {
                if( _transaction == null )
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "InsertKeywordGridElem", m_LogType );
                }
                else
                {
                    remoteDB = ( _transaction as PrivateDBTransaction ).IPRemoteDB;
                }

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // Parameters bind in column order: tab ID, Num, keyword, X, Y, back colour,
                    // fore colour, hide flag.
                    string sql = "INSERT INTO KeywordGridElem(TabID,Num,KWID,PositionX,PositionY,BackColor,ForeColor,Hide) VALUES(@1,@2,@3,@4,@5,@6,@7,@8)";
                    // The whole result object is replaced by what Insert returns, with no null
                    // check and no zeroing on failure.
                    ricRet = remoteDB.Insert ( sql, _tabID, _num, _kwdID, _x, _y, _backColor, _foreColor, _hide );
                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally 
            {
                if( _transaction == null && remoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Like InsertKeywordGridElem, but the tab is given by grid ID and tab Number and resolved
        /// inside the SQL batch.
        /// </summary>
        public ReturnCodeGeneric<int> InsertKeywordGridElemInTabNum ( IDADBTransaction _transaction, int _GridID, byte _TabNumber,
            int _KWID, int _Position, int _PositionX, int _PositionY, int _BackColor, 
            int _ForeColor, bool _Hide )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, -1 );

            try
            {
                if( _transaction == null )
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "InsertKeywordGridElem", m_LogType );
                }
                else
                {
                    remoteDB = ( _transaction as PrivateDBTransaction ).IPRemoteDB;
                }

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // The batch first stores the tab's ID in @TabID and then inserts with it. Here
                    // the keyword (@3) comes before Num (@4), so _Position becomes the element's
                    // Num.
                    string sql = "DECLARE @TabID int;SET @TabID=(SELECT ID FROM KeyWordGridTab WHERE KWGridID=@1 AND Number=@2);INSERT INTO KeywordGridElem(TabID,KWID,Num,PositionX,PositionY,BackColor,ForeColor,Hide) VALUES(@TabID,@3,@4,@5,@6,@7,@8,@9)";
                    ricRet = remoteDB.Insert ( sql, _GridID, _TabNumber, _KWID, _Position, _PositionX, _PositionY, _BackColor, _ForeColor, _Hide );
                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // A borrowed transaction connection stays open; only a connection created above is
                // destroyed.
                if( _transaction == null && remoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }



        /// <summary>
        /// Changes only the two colours of the element that matches keyword, tab ID and Num;
        /// position and slot stay unchanged.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateGridElemColor ( int _kwdID, int _TabID, int _num, int _backColor, int _foreColor )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, -1 );

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb ( "UpdateGridElemColor", m_LogType );


                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // The placeholders bind by position, not by where they appear in the text: @1
                    // keyword, @2 tab ID, @3 Num, @4 back colour, @5 fore colour.
                    string query = "UPDATE KeywordGridElem SET BackColor=@4,ForeColor=@5 WHERE KWID = @1 AND TabID=@2 AND Num=@3";

                    // The result comes straight from Update, so a non-matching row gives whatever
                    // Update reports for zero rows.
                    ricRet = remoteDB.Update ( query, _kwdID, _TabID, _num, _backColor, _foreColor );
                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally 
            {
                if( remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Updates a keyword grid item location and color
        /// </summary>
        /// <param name="_kwdID">The keyword ID</param>
        /// <param name="_gridId">The grid ID</param>
        /// <param name="_tabNum">The tab number</param>
        /// <param name="_oldNum">The old keyword number</param>
        /// <param name="_newNum">The new keyword number</param>
        /// <param name="_x">The new X position</param>
        /// <param name="_y">The new Y position</param>
        /// <param name="_backColor">The new background color</param>
        /// <param name="_foreColor">The new foreground color</param>
        /// <returns>the return code of the operation</returns>
        public ReturnCodeGeneric<int> UpdateKwdGridElem ( int _kwdID, int _gridId, int _tabNum, int _oldNum, int _newNum, int _x, int _y, int _backColor, int _foreColor )
        {
            // Unlike Move, both tab lookups use the same tab Number @3, so the element only
            // changes slot within its tab.
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, -1 );

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb ( "UpdateGridElemColor", m_LogType );


                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // Example: keyword 12 on tab 2 of grid 5 with _newNum 7. If any element on
                    // that tab already has Num 7, nothing updates, even when that element is
                    // keyword 12 itself. So updating position or colours at an unchanged Num has
                    // no effect.
                    string query = "IF EXISTS(SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND KWID = @1 AND KWGridID = @2 AND Number=@3) IF NOT EXISTS(SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND Num = @5 AND KWGridID = @2 AND Number=@3)  UPDATE KeywordGridElem SET Num = @5, TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@3),PositionX=@6,PositionY=@7, BackColor=@8, ForeColor=@9 WHERE KWID = @1  AND TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@3)";

                    // Argument order follows the signature, and each value binds to @1..@9 in that
                    // sequence.
                    ricRet = remoteDB.Update ( query, _kwdID, _gridId, _tabNum, _oldNum, _newNum, _x, _y, _backColor, _foreColor );
                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException ( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally 
            {
                if( remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy ( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Clears the slot _num on tab _tabID first. It then inserts the keyword there only if that
        /// keyword is not already on the tab with Number _pageNumber in grid _currentGridId.
        /// </summary>
        public ReturnCodeGeneric<int> InsertKeywordGridElemIfNotExist ( int _tabID, int _kwdID, int _num, short _x, short _y, int _backColor, int _foreColor, bool _hide, int _currentGridId, int _pageNumber )
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> ricRet = new ReturnCodeGeneric<int> ( ReturnCode.NOT_OK, -1 );

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "InsertKeywordGridElem", m_LogType );

                if( remoteDB.Status == InfraEnumStatus.CONNECTED )
                {
                    // The DELETE always runs, so if the keyword already exists on that tab, the
                    // slot is emptied and nothing is inserted in its place.
                    string query = "DELETE FROM KeywordGridElem WHERE TabID=@1 AND Num=@3 ";
                    // The existence check addresses the tab by grid and Number (@9, @10), while
                    // the INSERT uses the tab ID @1.
                    query += "IF NOT EXISTS (SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE TabID = KeywordGridTab.ID AND KWGridID = @9 AND KWID = @2 AND KeywordGridTab.Number = @10) INSERT INTO KeywordGridElem(TabID, KWID, Num,PositionX,PositionY,BackColor,ForeColor,Hide) VALUES(@1,@2,@3,@4,@5,@6,@7,@8)";
                    // Only the return code is copied from Insert, so the value stays -1 even on
                    // success.
                    ricRet.ReturnCode = remoteDB.Insert ( query, _tabID, _kwdID, _num, _x, _y, _backColor, _foreColor, _hide, _currentGridId, _pageNumber );
                }
                else
                {
                    ricRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
                ricRet.ReturnCode = ReturnCode.NOT_OK;
            }
            finally 
            {
                if( remoteDB != null )
                {
                    InfraFactoryDataAccess.Instance.Destroy( remoteDB );
                    remoteDB = null;
                }
            }
            return ricRet;
        }

        /// <summary>
        /// Used both as the category when creating each connection and as the category for logged
        /// exceptions.
        /// </summary>
        protected string m_LogType = "DADataObject";
    }
}
