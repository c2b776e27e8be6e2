/*
 * Reads channel records from SQL Server and returns them as WsChannel objects or as lists of their
 * Guids, each wrapped in a ReturnCodeGeneric. Four methods query directly, and all follow one
 * path. Each gets a database object from InfraFactoryDataAccess, runs SQL text from a private
 * request builder, turns every row into a WsChannel with LoadFromDataReader, then closes the
 * reader and destroys the database object in finally. The fifth method filters another method's
 * result in memory. LoadFromDataReader maps columns by name, so the column names and aliases in
 * each builder decide which WsChannel properties get filled.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSChannelStatic : IDAWSChannelStatic
    {
        #region Constructor
        public WSChannelStatic( )
        {
        }
        #endregion
        #region Public members

        /// <summary>
        /// _SourceItemClause and _PlayerClause are spliced verbatim into the WHERE of the source
        /// half and the player half, each between two ANDs, so each must be a complete, non-empty
        /// SQL condition. On success the list holds one channel per result row, minus rows
        /// LoadFromDataReader could not map. On a failed select the code is passed through and the
        /// value stays null.
        /// </summary>
        public ReturnCodeGeneric<List<WsChannel>> GetFullChannelList( string _SourceItemClause,string _PlayerClause )
        {

            /*** Declaration ***/
            IInfraRemoteDb m_Db         = null;
            List<WsChannel> m_ChannelsList= null;
            SqlDataReader m_Reader      = null;
            ReturnCodeGeneric<List<WsChannel>> m_ReturnValue = new ReturnCodeGeneric <List<WsChannel> > ( null );
            /*** Declaration ***/
            try
            {
                m_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb ( "GetFullChannelList", m_LogType );
                if ( m_Db != null )
                {
                    ReturnCode m_ReturnCode = m_Db.Select( ref m_Reader, GetRequestForWSChannel ( _SourceItemClause, _PlayerClause ) );
                    // A successful select with no reader also falls to the else branch, which
                    // copies the select's code while the value stays null.
                    if ( m_Reader != null && ( bool ) m_ReturnCode )
                    {
                        m_ChannelsList = new List<WsChannel>();
                        while ( m_Reader.Read() )
                        {

                            /*** Declaration ***/
                            WsChannel m_Channel = LoadFromDataReader ( m_Reader );
                            /*** Declaration ***/
                            if ( m_Channel != null )
                            {
                                // A null channel means mapping the row threw and the error was
                                // already logged. The row is skipped, so one bad row does not end
                                // the whole read.
                                m_ChannelsList.Add ( m_Channel );
                            }
                        }
                        m_ReturnValue.ReturnValue = m_ChannelsList;
                        m_ReturnValue.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        m_ReturnValue.ReturnCode = m_ReturnCode;
                    }
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                // The reader is closed before the database object goes back to the factory. Errors
                // here are only logged, so the return value already built still reaches the
                // caller.
                try
                {
                    if ( m_Reader != null )
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }
                    if ( m_Db != null )
                    {
                        InfraFactoryDataAccess.Instance.Destroy( m_Db );
                        m_Db = null;
                    }
                }
                catch ( Exception Ex )
                {
                    InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
                }
            }
            return m_ReturnValue;
        }
        /// <summary>
        /// Runs the full log sheet query and keeps only channels whose IsPreview has a value and
        /// that value is true, so a row with a NULL IsPreview column is dropped. A failed query is
        /// passed through unchanged, with its null value.
        /// </summary>
        public ReturnCodeGeneric<List<WsChannel>> GetFullLogSheetChannelPreviewList( Guid _LogsheetGuid )
        {

            try
            {
                ReturnCodeGeneric<List<WsChannel>> m_ReturnCode = GetFullLogSheetChannelList( _LogsheetGuid );
                if ( m_ReturnCode.ReturnValue != null )
                {
                    m_ReturnCode.ReturnValue = m_ReturnCode.ReturnValue.Where( c => c.IsPreview != null && c.IsPreview.Value ).ToList();
                }
                return m_ReturnCode;
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }

            // Reached only after an exception in this method. The caller then gets a new wrapper
            // around an empty list rather than a null value.
            return new ReturnCodeGeneric<List<WsChannel>>( new List<WsChannel>() );

        }
        /// <summary>
        /// Follows the same flow as GetFullChannelList but uses GetLogSheetChannelRequest, whose
        /// rows also carry ClipLouthID and IsPreview. A channel that several media or asset rows
        /// link to the log sheet appears once per row, because nothing here removes duplicates.
        /// </summary>
        public ReturnCodeGeneric<List<WsChannel>> GetFullLogSheetChannelList( Guid _LogsheetGuid )
        {

            /*** Declaration ***/
            IInfraRemoteDb m_Db = null;
            List<WsChannel> m_ChannelsList = null;
            SqlDataReader m_Reader = null;
            ReturnCodeGeneric<List<WsChannel>> m_ReturnValue = new ReturnCodeGeneric<List<WsChannel>>( null );
            /*** Declaration ***/
            try
            {
                m_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetFullLogSheetChannelList", m_LogType );
                if ( m_Db != null )
                {
                    ReturnCode m_ReturnCode = m_Db.Select( ref m_Reader, GetLogSheetChannelRequest ( _LogsheetGuid ) );
                    if ( ( bool ) m_ReturnCode && m_Reader != null )
                    {
                        m_ChannelsList = new List<WsChannel>();
                        while ( m_Reader.Read() )
                        {

                            /*** Declaration ***/
                            WsChannel m_Channel = LoadFromDataReader ( m_Reader );
                            /*** Declaration ***/
                            if ( m_Channel != null )
                            {
                                m_ChannelsList.Add ( m_Channel );
                            }
                        }
                        m_ReturnValue.ReturnValue = m_ChannelsList;
                        m_ReturnValue.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        m_ReturnValue.ReturnCode = m_ReturnCode;
                    }
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                try
                {
                    if ( m_Reader != null )
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }
                    if ( m_Db != null )
                    {
                        InfraFactoryDataAccess.Instance.Destroy( m_Db );
                        m_Db = null;
                    }
                }
                catch ( Exception Ex )
                {
                    InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
                }
            }
            return m_ReturnValue;
        }

        /// <summary>
        /// Returns only the Guids of online source items that a preview-flagged media entry links
        /// to this log sheet. The query selects the Guid column alone, so LoadFromDataReader fills
        /// nothing else on each WsChannel before its Guid is taken.
        /// </summary>
        public ReturnCodeGeneric<List<System.Guid>> GetLogSheetGuidChannelPreviewList( System.Guid _LogsheetGuid )
        {

            /*** Declaration ***/
            List<System.Guid>       m_ReturnValue   = null;
            IInfraRemoteDb          m_Db            = null;
            SqlDataReader           m_Reader        = null;
            ReturnCodeGeneric<List<System.Guid>> m_ReturnCode = new ReturnCodeGeneric <List<System.Guid> > ( null );
            /*** Declaration ***/
            try
            {
                m_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb ( "GetLogSheetGuidChannelPreviewList", m_LogType );
                var m_DbStatus = m_Db.Status;
                ReturnCode m_SelectReturnCode = m_Db.Select( ref m_Reader, GetRequestForLogSheetChannelPreviewUltraSmall( _LogsheetGuid ) );
                // As in the other query methods, the value stays null unless the select succeeds
                // and also returns a reader.
                if ( ( bool ) m_SelectReturnCode && m_Reader != null )
                {
                    m_ReturnValue = new List<System.Guid>();

                    while ( m_Reader.Read() )
                    {

                        /*** Declaration ***/
                        WsChannel m_Channel = LoadFromDataReader ( m_Reader );
                        /*** Declaration ***/
                        if ( m_Channel != null )
                        {
                            m_ReturnValue.Add ( m_Channel.Guid );
                        }
                    }
                    m_ReturnCode.ReturnValue = m_ReturnValue;
                    m_ReturnCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    m_ReturnCode.ReturnCode = m_SelectReturnCode;
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                try
                {
                    if ( m_Reader != null )
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }
                    if ( m_Db != null )
                    {
                        InfraFactoryDataAccess.Instance.Destroy( m_Db );
                        m_Db = null;
                    }
                }
                catch ( Exception Ex )
                {
                    InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
                }
            }
            return m_ReturnCode;
        }
        /// <summary>
        /// Identical to GetLogSheetGuidChannelPreviewList except for its query. That query drops
        /// the IsPreview = 1 condition, so it returns Guids for all matching source items of the
        /// log sheet, preview or not.
        /// </summary>
        public ReturnCodeGeneric<List<System.Guid>> GetLogSheetGuidChannelList( System.Guid _LogsheetGuid )
        {

            /*** Declaration ***/
            List<System.Guid>       m_ReturnValue   = null;
            IInfraRemoteDb          m_Db            = null;
            SqlDataReader           m_Reader        = null;
            ReturnCodeGeneric<List<System.Guid>> m_ReturnCode = new ReturnCodeGeneric <List<System.Guid> > ( null );
            /*** Declaration ***/
            try
            {
                m_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb ( "GetLogSheetGuidChannelList", m_LogType );
                var m_DbStatus = m_Db.Status;
                ReturnCode m_SelectReturnCode = m_Db.Select( ref m_Reader, GetLogSheetChannelRequestUltraSmall( _LogsheetGuid ) );
                if ( ( bool ) m_SelectReturnCode && m_Reader != null )
                {
                    m_ReturnValue = new List<System.Guid>();

                    while ( m_Reader.Read() )
                    {

                        /*** Declaration ***/
                        WsChannel m_Channel = LoadFromDataReader ( m_Reader );
                        /*** Declaration ***/
                        if ( m_Channel != null )
                        {
                            m_ReturnValue.Add ( m_Channel.Guid );
                        }
                    }
                    m_ReturnCode.ReturnValue = m_ReturnValue;
                    m_ReturnCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    m_ReturnCode.ReturnCode = m_SelectReturnCode;
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                try
                {
                    if ( m_Reader != null )
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }
                    if ( m_Db != null )
                    {
                        InfraFactoryDataAccess.Instance.Destroy( m_Db );
                        m_Db = null;
                    }
                }
                catch ( Exception Ex )
                {
                    InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
                }
            }
            return m_ReturnCode;
        }
        #endregion

        #region Private members
        /// <summary>
        /// build WsChannel from reader
        /// </summary>
        /// <param name="_Reader">DataReader object</param>
        /// <returns>WsChannel if succeed</returns>
        private WsChannel LoadFromDataReader( IDataRecord _Reader )
        {
            // Returns null only when reading a column throws, for example when GetByte or GetInt32
            // meets a column of another SQL type. The exception is logged here and every caller
            // skips that row.
            try
            {
                /*** Declaration ***/
                WsChannel   m_Channel   = new WsChannel();
                string      m_Role      = String.Empty;
                /*** Declaration ***/

                for ( int i = 0; i < _Reader.FieldCount; ++i )
                {
                    // A NULL column is skipped, so its property keeps whatever a new WsChannel
                    // holds. Column names not listed below, such as Role and MSUnSync, are
                    // ignored.
                    if ( !_Reader.IsDBNull( i ) )
                    {
                        // Matching uses the exact, case-sensitive column name from the reader, so
                        // every query must use these spellings for its columns or aliases.
                        switch ( _Reader.GetName( i ) )
                        {
                            case "Guid":
                                {
                                    m_Channel.Guid = _Reader.GetGuid( i );
                                    break;
                                }
                            case "LsmSerialNum":
                                {
                                    m_Channel.SerialNumber = _Reader.GetInt32( i );
                                    break;
                                }
                            case "Name":
                                {
                                    m_Channel.Name = _Reader.GetString( i );
                                    break;
                                }
                            case "WSChannelType":
                                {
                                    m_Role = _Reader.GetString( i );
                                    // The queries in this class produce only REC, for source
                                    // items, and PGM, for player items. Any other text maps to
                                    // Preview, not just a dedicated preview marker.
                                    if ( m_Role == "REC" )
                                    {
                                        m_Channel.ChannelType = CIPRemoteConstants.ChannelType.Record;
                                    }
                                    else if ( m_Role == "PGM" )
                                    {
                                        m_Channel.ChannelType = CIPRemoteConstants.ChannelType.Play;
                                    }
                                    else
                                    {
                                        m_Channel.ChannelType = CIPRemoteConstants.ChannelType.Preview;
                                    }
                                    break;
                                }
                            case "Mode":
                                {
                                    // Mode is read as a single byte and cast to the enum, so the
                                    // column must be tinyint. A stored 1 becomes the Mode value
                                    // whose number is 1.
                                    m_Channel.Mode = ( CIPRemoteConstants.Mode ) _Reader.GetByte( i );
                                    break;
                                }
                            // Num, MSListPos and FillKeyPos are also read with GetByte, so they
                            // must be tinyint columns holding 0 to 255 before the widening cast to
                            // int.
                            case "Num":
                                {
                                    m_Channel.Num = ( int ) _Reader.GetByte( i );
                                    break;
                                }
                            case "PlayerLiveTrainLsmSN":
                                {
                                    m_Channel.PlayerLiveTrainLsmSN = ( int ) _Reader.GetInt32( i );
                                    break;
                                }
                            case "PlayerLiveTrainCamera":
                                {
                                    m_Channel.PlayerLiveTrainCamera = _Reader.GetString( i );
                                    break;
                                }
                            case "MSListID":
                                {
                                    m_Channel.MSListID = ( int ) _Reader.GetInt32( i );
                                    break;
                                }
                            case "MSListPos":
                                {
                                    m_Channel.MSListPos = ( int ) _Reader.GetByte( i );
                                    break;
                                }
                            case "FillKeyID":
                                {
                                    m_Channel.FillKeyID = ( int ) _Reader.GetInt32( i );
                                    break;
                                }
                            case "FillKeyPos":
                                {
                                    m_Channel.FillKeyPos = ( int ) _Reader.GetByte( i );
                                    break;
                                }
                            // ClipLouthID appears only in the log sheet channel query, and it
                            // fills Umid.
                            case "ClipLouthID":
                                {
                                    m_Channel.Umid = _Reader.GetString( i );
                                    break;
                                }
                            // IsPreview appears only in GetLogSheetChannelRequest. For the other
                            // queries this property is never assigned here.
                            case "IsPreview":
                                {
                                    m_Channel.IsPreview = _Reader.GetBoolean( i );
                                    break;
                                }
                        }
                    }
                }
                return m_Channel;
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return null;
        }

        /// <summary>
        /// Builds a UNION of record channels tagged REC, from SourceItem joined to Source, and
        /// program channels tagged PGM, from PlayerItem joined to Player. Both halves list the same
        /// 14 columns in the same order, as UNION requires, so a column added to one half needs a
        /// matching column in the other. Only the source half also requires Status 1 and Type 2.
        /// UNION drops rows that are identical in every column.
        /// </summary>
        private string GetRequestForWSChannel( string _SourceItemClause, string _PlayerClause )
        {
            string m_Request = string.Empty;

            try
            {
                m_Request = "SELECT " +
                "[SourceItem].[Guid]," +
                "[SourceItem].[Role]," + 
                "[SourceItem].[Name]," +
                "'REC' AS [WSChannelType]," +
                "[SourceItem].[Mode], " +
                "[SourceItem].[LsmSerialNum]," + 
                "[SourceItem].[PlayerLiveTrainLsmSN]," +
                "[SourceItem].[PlayerLiveTrainCamera], " +
                "[Source].[MSListID], " +
                "[Source].[MSListPos]," +
                "[Source].[MSUnSync]," + 
                "[Source].[FillKeyID]," + 
                "[Source].[FillKeyPos]," + 
                "[SourceItem].[Num]" +
                "FROM [SourceItem],[Source] " +
                "WHERE [Online] = 1 AND " + _SourceItemClause + " AND [SourceItem].[SourceID] = [Source].[ID] AND [SourceItem].[Status] = 1 AND [SourceItem].[Type] = 2 " +
                " UNION " +
                "SELECT [PlayerItem].[Guid]," +
                "[PlayerItem].[Role]," +
                "[PlayerItem].[Name]," +
                "'PGM' AS [WSChannelType]," +
                "[PlayerItem].[Mode], " +
                "[PlayerItem].[LsmSerialNum]," +
                "[PlayerItem].[PlayerLiveTrainLsmSN] ," +
                "[PlayerItem].[PlayerLiveTrainCamera], " +
                "[Player].[MSListID], " +
                "[Player].[MSListPos]," +
                "[Player].[MSUnSync]," +
                "[Player].[FillKeyID]," +
                "[Player].[FillKeyPos]," +
                "[PlayerItem].[Num]" +
                "From [PlayerItem],[Player] WHERE [Online] = 1 AND " + _PlayerClause + " AND [PlayerItem].[PlayerID] = [Player].[ID]";
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_Request;
        }

        /// <summary>
        /// Selects the Guid of each online source item with Status 1 and Mode 0 whose ID is the
        /// SourceItemID of an online media item. That media item must belong to media the log sheet
        /// lists with IsPreview = 1. The log sheet Guid is inserted with Guid.ToString(), the
        /// 36-character hyphenated form, inside quotes. The byte casts render as 1 and 0, so the
        /// first filter reads [Online] = '1'.
        /// </summary>
        private string GetRequestForLogSheetChannelPreviewUltraSmall( Guid _LogSheetID )
        {
            string m_Request    = String.Empty;

            try
            {
                m_Request = "SELECT [SourceItem].[Guid] " +
                            "FROM [SourceItem],[Source] " +
                            "WHERE " +
                                "[Online] = '" + ( byte ) 1 + "' AND [SourceItem].[SourceID] = [Source].[ID] AND [SourceItem].[Status] = 1" +
                                " AND [SourceItem].[Mode] = " + ( byte ) 0 +
                                " AND [SourceItem].[ID] IN " +
                                    "(SELECT [MediaItem].[SourceItemID] FROM [Logsheet],[LogsheetRelevantMedia],[Media],[MediaItem] " +
                                    "WHERE " +
                                        "[Logsheet].[Guid] = '" + _LogSheetID.ToString() + "' AND " +
                                        "[LogsheetRelevantMedia].[LogsheetID] = [Logsheet].[ID] AND " +
                                        "[LogsheetRelevantMedia].[MediaID] = [Media].[ID] AND " +
                                        "[LogsheetRelevantMedia].[IsPreview] = 1 AND " +
                                        "[MediaItem].[MediaID] = [Media].[ID] AND " +
                                        "[MediaItem].[Online] = '" + ( byte ) 1 + "') ";

            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_Request;
        }

        /// <summary>
        /// Joins all seven tables directly instead of using IN, so each row also carries
        /// ClipLouthID from asset items with IsTrain = 1 and the IsPreview flag of the log sheet's
        /// media entry. A source item reached through several media items, asset items or log sheet
        /// entries gives one row per combination. The filters on SourceItem Online, Status 1, Mode
        /// 0 and online media items match the ultra-small queries.
        /// </summary>
        private string GetLogSheetChannelRequest( Guid _LogSheetID )
        {
            string m_Request = String.Empty;

            try
            {
                m_Request = "SELECT " +
                                "[AssetItem].ClipLouthID, " +
                                "[SourceItem].[Guid]," +
                                "[SourceItem].[Role]," +
                                "[SourceItem].[Name]," +
                                "'REC' AS [WSChannelType]," +
                                "        [SourceItem].[Mode], " +
                                "[SourceItem].[LsmSerialNum]," +
                                "[SourceItem].[PlayerLiveTrainLsmSN], " +
                                "[SourceItem].[PlayerLiveTrainCamera]," +
                                "        [Source].[MSListID], " +
                                "[Source].[MSListPos], " +
                                "[Source].[MSUnSync]," +
                                "[Source].[FillKeyID]," +
                                "[Source].[FillKeyPos]," +
                                "[SourceItem].[Num]," +
                                "        [LogsheetRelevantMedia].[IsPreview] " +
                            "FROM " +
                                "[SourceItem], [Source], [Logsheet], [LogsheetRelevantMedia], [Media], [MediaItem], [AssetItem] " +
                            "WHERE " +
                                "[SourceItem].[Online] = '" + ( byte ) 1 + "' AND " +
                                "[SourceItem].[SourceID] = [Source].[ID] AND [SourceItem].[Status] = 1" +
                                " AND [SourceItem].[Mode] = " + ( byte ) 0 +
                                " AND [SourceItem].[ID] = [MediaItem].[SourceItemID] " +
                                " AND [Logsheet].[Guid] = '" + _LogSheetID.ToString() + "' " +
                                " AND [LogsheetRelevantMedia].[LogsheetID] = [Logsheet].[ID] " +
                                " AND [LogsheetRelevantMedia].[MediaID] = [Media].[ID] " +
                                " AND [MediaItem].[MediaID] = [Media].[ID] " +
                                " AND [MediaItem].[Online] = '" + ( byte ) 1 + "'" + 
                                " AND [AssetItem].IsTrain = 1" + 
                                " AND [AssetItem].MediaItemID = [MediaItem].[ID]";

            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_Request;
        }

        /// <summary>
        /// Same as GetRequestForLogSheetChannelPreviewUltraSmall without the IsPreview = 1
        /// condition. The IN subquery, unlike a join, does not repeat a source item once for each
        /// media row that links to it.
        /// </summary>
        private string GetLogSheetChannelRequestUltraSmall( Guid _LogSheetID )
        {
            string m_Request = String.Empty;

            try
            {
                m_Request = "SELECT [SourceItem].[Guid] " +
                            "FROM [SourceItem],[Source] " +
                            "WHERE " +
                                "[Online] = '" + ( byte ) 1 + "' AND [SourceItem].[SourceID] = [Source].[ID] AND [SourceItem].[Status] = 1" +
                                " AND [SourceItem].[Mode] = " + ( byte ) 0 +
                                " AND [SourceItem].[ID] IN " +
                                    "(SELECT [MediaItem].[SourceItemID] FROM [Logsheet],[LogsheetRelevantMedia],[Media],[MediaItem] " +
                                    "WHERE " +
                                        "[Logsheet].[Guid] = '" + _LogSheetID.ToString() + "' AND " +
                                        "[LogsheetRelevantMedia].[LogsheetID] = [Logsheet].[ID] AND " +
                                        "[LogsheetRelevantMedia].[MediaID] = [Media].[ID] AND " +
                                        "[MediaItem].[MediaID] = [Media].[ID] AND " +
                                        "[MediaItem].[Online] = '" + ( byte ) 1 + "') ";
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_Request;
        }
        #endregion

        #region Protected
        /// <summary>
        /// Log category for every entry this class writes and for the database objects it requests.
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion
    }
}
