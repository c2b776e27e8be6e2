/*
 * Looks up the LSM identity of an asset item: one query joins AssetItem to Storage of the FTP
 * read-only type, and the first row is copied into a new IDAIDLSMEx from DAFactory. Bad input, a
 * failed select, no row and an exception each return null. The finally block releases the reader
 * and the remote database object on every path.
 */
#region using

using System;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region IDLSMExStatic class

  /// <summary>
  /// </summary>
  internal class IDLSMExStatic : IDAIDLSMExStatic
  {

    #region Private

    protected IDAIDLSMEx m_Empty;
    /// <summary>
    /// Category string used when logging caught exceptions.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #endregion


    #region Public

    public IDAIDLSMEx Empty
		{
			get { return m_Empty; }
		}

    public IDAIDLSMEx FromAssetItemId(int _assetItemId)
    {		
      IInfraRemoteDb infraFinalDb = null;
      SqlDataReader infraReader = null;
      try 
      {
        // Ids below 1 return null before any database object is created; the finally block then
        // finds both locals null and does nothing.
        if ( _assetItemId < 1 )
        {
          return null;
        }//if
		  
        // When the asset item has no LsmSerialNum, isnull falls back to the SerialNumber of the
        // joined storage row. @1 takes the storage type and @2 the asset item id, in the order
        // they are passed to Select.
        const string request = @"
          SELECT isnull(ai.LsmSerialNum, s.SerialNumber) AS LsmSerialNum, ai.LsmID, ai.Camera
          FROM AssetItem ai
          INNER JOIN Storage s ON ai.LsmNum = s.NumUser AND s.Type = @1
          WHERE ai.[ID] = @2
        ";
        infraFinalDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "IDLSMExFromAssetItemId", m_LogType);
		  
        if  ( infraFinalDb.Select( ref infraReader, request, (int) CIPRemoteConstants.StorageType.e_FTP_RO, _assetItemId ) != ReturnCode.OK )
        {
          return null;
        }//if
        // Only the first row is read; any further matches are ignored.
        if (infraReader.Read())
        {
          // Each column is copied only when it is not DBNull, so a null column leaves that
          // property as the factory created it.
          IDAIDLSMEx idLsmEx = DAFactory.Instance.CreateIDAIDLSMEx("IDLSMExStatic");
          
          // extract from reader ex
          if ( !infraReader.IsDBNull( 0 ) )
          {
            idLsmEx.LsmSerialNum.Value = (System.UInt32) infraReader.GetInt32( 0 );
          }//if
          if ( !infraReader.IsDBNull( 1 ) )
          {
            idLsmEx.LsmID.Value = (System.Int16) infraReader.GetInt16( 1 );
          }//if
          if ( !infraReader.IsDBNull( 2 ) )
          {
            // The camera text is trimmed and only its first character is kept, so " B2" gives 'B'.
            // An empty or all-space value leaves Camera unset.
            System.String s = infraReader.GetString( 2).Trim();
            if ( !String.IsNullOrEmpty( s ) )
            {
              idLsmEx.Camera.Value = s[0];
            }//if
          }//if
          return idLsmEx;
        }//if

        return null;
      }//try
      catch(Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

        return null;
      }//try/catch/finally
      finally
      {
        // Cleanup has its own try, so an error while closing the reader or destroying the database
        // object is logged. It never replaces the method's return value.
        try
        {
          if ( infraReader != null )
          {
            infraReader.Close();
            infraReader = null;
          }//if
          if ( infraFinalDb != null )
          {
            InfraFactoryDataAccess.Instance.Destroy(infraFinalDb);
            infraFinalDb = null;
          }//if			
        }//try
        catch(Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }//try/catch/finally
      }//finally
    }//FromAssetItemId

    #endregion Public	

  }//IDLSMExStatic

  #endregion IDLSMExStatic class

}//TORBETOR.IPDirector.DataAccess.DADataObject
