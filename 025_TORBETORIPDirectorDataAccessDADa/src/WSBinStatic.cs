/*
 * Loads every bin linked to a given element and returns them as IDAWSBin objects wrapped in a
 * ReturnCodeGeneric. GetFullBinForElement gets a database object from InfraFactoryDataAccess and
 * runs the SQL text built by GetRequestForElement. For each row it creates an object through
 * DAFactory and fills it with LoadFromReader. LoadFromReader maps the row onto a private bin,
 * copies that bin's non-null fields with LoadFromDAObject, then adds the parent's Guid from the
 * joined column. Exceptions are logged under m_LogType and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSBinStatic : IDAWSBinStatic
    {
        #region Constructor
        public WSBinStatic()
        {
        }
        #endregion

        #region Public members

        /// <summary>
        /// After a successful select the result is OK with a list, which is empty when no bin
        /// matches. On a failed select the select's code is passed through and the value stays
        /// null. A successful select that returns no reader also leaves the value null, yet reports
        /// OK.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSBin>> GetFullBinForElement( TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType _ElementType, int _ElementID )
        {

            /*** Declaration ***/
            IDAWSBin                m_Bin       = null;
            IInfraRemoteDb          m_Db        = null;
            List<IDAWSBin>          m_BinList   = null;
            SqlDataReader           m_Reader    = null;
            ReturnCodeGeneric<List<IDAWSBin>>  m_ReturnValue = new ReturnCodeGeneric<List<IDAWSBin>>( null );
            /*** Declaration ***/
            try
            {
                // The method's own name and m_LogType are handed to the factory. A null result
                // skips all work and returns the initial wrapper with a null list.
                m_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetFullBinForElement", m_LogType );
                if ( m_Db != null )
                {
                    ReturnCode m_ReturnCode = m_Db.Select( ref m_Reader, GetRequestForElement( _ElementType, _ElementID ) );
                    if ( ( bool ) m_ReturnCode )
                    {
                        if ( m_Reader != null )
                        {
                            m_BinList = new List<IDAWSBin>();
                            while ( m_Reader.Read() )
                            {
                                m_Bin = DAFactory.Instance.CreateIDAWSBin( "GetFullBinForElement" );
                                LoadFromReader( m_Reader, m_Bin );
                                m_BinList.Add( m_Bin );
                            }
                        }
                        m_ReturnValue.ReturnValue = m_BinList;
                        m_ReturnValue.ReturnCode  = ReturnCode.OK;
                    }
                    else
                    {
                        m_ReturnValue.ReturnCode  = m_ReturnCode;
                    }
                    // Only a null list writes this error entry, which means a failed select or a
                    // missing reader. An empty result list writes nothing.
                    if ( m_ReturnValue.ReturnValue == null )
                    {
                        string m_Type = "<invalid type>";

                        m_Type = _ElementType.ToString();

                        InfraStaticPublic.Instance.Log.AddError( m_LogType, "GetFullBinForElement - no bin of type '" + m_Type + "' found for ID:" + _ElementID );
                    }
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            finally
            {
                // The reader is closed before the database object is handed back to the factory
                // with Destroy. A failure in either step is logged here, so the method still
                // returns its value.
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
        #endregion

        #region Private members
        /// <summary>
        /// Selects bins whose ID appears in BinElem with this element ID and the numeric value of
        /// the element type. The self join on NParentID adds the parent's Guid as ParentGuid, and
        /// the LEFT JOIN keeps bins with no parent row, with ParentGuid NULL. For element ID 42 and
        /// a type whose byte value is 3, the filter reads ElemID = '42' AND ElemType = '3'.
        /// </summary>
        private string GetRequestForElement( CIPRemoteConstants.BinElemType _ElementType, int _ElementID )
        {
            string m_Request = string.Empty;

            try
            {
                m_Request = "SELECT Bin.*, ParentBin.Guid AS ParentGuid FROM Bin LEFT JOIN Bin AS ParentBin ON ParentBin.ID = Bin.NParentID WHERE Bin.ID IN (SELECT BinID FROM BinElem WHERE ElemID = '" + _ElementID + "' AND ElemType = '" + ( byte ) _ElementType + "')";
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_Request;
        }
        /// <summary>
        /// Fills _Bin from the reader's current row in two steps: the row is loaded into a private
        /// bin whose non-null fields LoadFromDAObject copies, then ParentGuid is set separately
        /// because it comes only from the joined column. Null arguments leave _Bin untouched.
        /// </summary>
        private ReturnCode LoadFromReader( SqlDataReader _Reader, IDAWSBin _Bin )
        {

            /*** Declaration ***/
            int                 m_ParentGuidOrdinal = int.MinValue;
            IDAPrivateBin       m_PrivateBin        = null;
            ReturnCode          m_ReturnCode        = ReturnCode.NOT_OK;
            /*** Declaration ***/
            try
            {
                if ( _Bin != null && _Reader != null )
                {
                    m_PrivateBin = FactoryPrivate.Instance.CreateBin();
                    m_PrivateBin.SetFieldValue( _Reader, false );
                    LoadFromDAObject( m_PrivateBin, _Bin );

                    m_ParentGuidOrdinal = _Reader.IPD_GetIndexColumnName( "ParentGuid" );
                    // A NULL value, as for a bin with no parent row, leaves the object's existing
                    // ParentGuid in place. The lookup must also return a positive ordinal for the
                    // copy to happen.
                    if ( m_ParentGuidOrdinal > 0 && !_Reader.IsDBNull( m_ParentGuidOrdinal ) )
                    {
                        _Bin.ParentGuid = _Reader.GetGuid( m_ParentGuidOrdinal );
                    }
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_ReturnCode;
        }

        /// <summary>
        /// Copies each field of _Bin that is not null onto _WSBin, mapping NParentID to ParentID. A
        /// null field leaves the target's current value, such as a WSBin's starting Int32.MinValue
        /// ID. Returns OK only when both arguments are non-null and no copy throws.
        /// </summary>
        private ReturnCode LoadFromDAObject( IDABin _Bin,  IDAWSBin _WSBin )
        {

            /*** Declaration ***/
            ReturnCode m_ReturnCode = ReturnCode.NOT_OK;
            /*** Declaration ***/
            try
            {
                if ( _Bin != null && _WSBin != null )
                {
                    if ( !_Bin.Date.IsNull )
                    {
                        _WSBin.Date = _Bin.Date.Value;
                    }
                    if ( !_Bin.Guid.IsNull )
                    {
                        _WSBin.Guid = _Bin.Guid.Value;
                    }
                    if ( !_Bin.ID.IsNull )
                    {
                        _WSBin.ID = _Bin.ID.Value;
                    }
                    if ( !_Bin.NParentID.IsNull )
                    {
                        _WSBin.ParentID = _Bin.NParentID.Value;
                    }
                    if ( !_Bin.Name.IsNull )
                    {
                        _WSBin.Name = _Bin.Name.Value;
                    }
                    if ( !_Bin.Type.IsNull )
                    {
                        _WSBin.Type = _Bin.Type.Value;
                    }
                    m_ReturnCode = ReturnCode.OK;
                }
            }
            catch ( Exception Ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, Ex );
            }
            return m_ReturnCode;
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Log category for every entry this class writes and for the database objects it requests.
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion
    }
}
