using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class WSKeywordStatic : IDAWSKeywordStatic
    {
        #region variables
        /// <summary>
        /// Log type
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion

        #region interface IDAWSKeywordStatic Members
        /// <summary>
        /// Get keyword for an asset.
        /// </summary>
        /// <param name="_AssetID">Asset identifier.</param>
        public ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForAsset(int _AssetID)
        {
            return GetFullKeywordForX(_AssetID, 0, GetRequestForAssetKeyword, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Get keyword for a timeline.
        /// </summary>
        /// <param name="_TimelineID">Timeline identifier.</param>
        public ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForTimeline(int _TimelineID)
        {
            //Request in DB returns a 5 Keyword columns farmatted
            return GetFullKeywordForX(_TimelineID, 5, GetRequestForTimelineKeyword, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Get keyword for a playlist.
        /// </summary>
        /// <param name="_PlaylistID">Playlist identifier.</param>
        /// <param name="nbKeyword">the number of keyword to retrieve</param>
        public ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForPlaylist(int _PlaylistID, int nbKeyword)
        {
            //Request in DB returns a nbKeyword Keyword columns farmatted
            return GetFullKeywordForX(_PlaylistID, nbKeyword, GetRequestForPlaylistKeyword, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Get keyword for a X.
        /// </summary>
        /// <param name="_XID">X identifier.</param>
        /// <param name="_nbKeyword">the number of keyword to retrieve</param>
        /// <param name="_getRequest">builds the SQL request for the element</param>
        /// <returns>the list of Keywords retrieved</returns>
        private ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForX(int _XID, int _nbKeyword, GetRequestForX _getRequest, string _methodeName)
        {
            //Member variables
            IDAWSKeyword m_Keyword = null;
            IInfraRemoteDb m_InfraDB = null;
            List<IDAWSKeyword> m_ListKeyword = null;
            SqlDataReader m_Reader = null;

            ReturnCodeGeneric<List<IDAWSKeyword>> m_Code = new ReturnCodeGeneric<List<IDAWSKeyword>>(null);
            try
            {
                //Create an access to database object
                m_InfraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(_methodeName, m_LogType);
                if (m_InfraDB != null)
                {
                    //Select object informations
                    ReturnCode m_RetCode = m_InfraDB.Select(ref m_Reader, _getRequest.Invoke(_XID, _nbKeyword));
                    if (m_RetCode && m_Reader != null)
                    {
                        m_ListKeyword = new List<IDAWSKeyword>();
                        while (m_Reader.Read())
                        {
                            //Create the keyword object
                            m_Keyword = DAFactory.Instance.CreateIDAWSKeyword(_methodeName);
                            //Load keywords informations from database into the objects
                            LoadFromDataReader(m_Reader, m_Keyword);

                            m_ListKeyword.Add(m_Keyword);
                        }
                        //Return the object
                        m_Code.ReturnValue = m_ListKeyword;
                        m_Code.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        m_Code.ReturnCode = m_RetCode;
                    }
                }
            }
            catch (Exception m_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
            }
            finally
            {
                try
                {
                    if (m_Reader != null)
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }

                    if (m_InfraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraDB);
                        m_InfraDB = null;
                    }
                }
                catch (Exception m_Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
                }
            }
            return m_Code;
        }

        /// <summary>
        /// Delegate to get XGen keyword request 
        /// </summary>
        private delegate string GetRequestForX(int _XID, int _nbKeyword);

        /// <summary>
        /// Gets the full keyword request from an asset.
        /// </summary>
        /// <param name="AssetID">Asset ID</param>
        /// <returns>SQL request to get keyword</returns>
        private string GetRequestForAssetKeyword(int AssetID, int nbKeyword)
        {
            string m_Request = String.Empty;

            try
            {
                m_Request = "SELECT " +
                                "AssetKeyword.Position, Keyword.Value, Keyword.Type, Keyword.ThirdPartyID, " +
                                "Keyword.Guid " +
                            "FROM AssetKeyword " +
                            "LEFT JOIN Keyword ON Keyword.ID = AssetKeyword.KeywordID " +
                            "WHERE AssetKeyword.AssetID = '" + AssetID + "' AND AssetKeyword.Position IS NOT NULL";
            }
            catch (Exception m_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
            }
            return m_Request;
        }

        /// <summary>
        /// Gets the full keyword request from a timeline.
        /// </summary>
        /// <param name="AssetID">Timeline ID</param>
        /// <returns>SQL request to get keyword</returns>
        private string GetRequestForTimelineKeyword(int AssetID, int nbKeyword)
        {
            string m_Request = String.Empty;

            try
            {
                m_Request = GetRequestKeywordForXGen("Timeline", AssetID, nbKeyword);
            }
            catch (Exception m_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
            }
            return m_Request;
        }

        /// <summary>
        /// Gets the full keyword request from a playlist.
        /// </summary>
        /// <param name="PlaylistID">Playlist ID</param>
        /// <returns>SQL request to get keyword</returns>
        private string GetRequestForPlaylistKeyword(int PlaylistID, int nbKeyword)
        {
            return GetRequestKeywordForXGen("IpdBasedPlaylist", PlaylistID, nbKeyword);
        }

        /// <summary>
        /// Gets the full keyword request from a xGen element.
        /// </summary>
        /// <param name="ID">Element ID</param>
        /// <returns>SQL request to get keyword</returns>
        private string GetRequestKeywordForXGen(string tableName, int ID, int nbKeyword)
        {
            StringBuilder m_Request = new StringBuilder();

            try
            {
                for (int i = 1; i <= nbKeyword; ++i)
                {
                    m_Request.Append(String.Format("SELECT '{0}' AS Position, Keyword.Value, Keyword.Type, Keyword.ThirdPartyID, Keyword.Guid " +
                                                                       "FROM Keyword," + tableName + " WHERE " + tableName + ".KWID{0} = Keyword.ID AND " +
                                                                                       tableName + ".ID ={1} ", i, ID));
                    if (i < nbKeyword)
                    {
                        m_Request.Append("UNION ");
                    }
                }
            }
            catch (Exception m_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
            }

            return m_Request.ToString();
        }

        /// <summary>
        /// Loads the information of the keyword from the datareader.
        /// </summary>
        /// <param name="_Reader">Reader with keyword information.</param>
        /// <param name="_Keyword">Keyword object.</param>
        /// <returns>return code.</returns>
        private ReturnCode LoadFromDataReader(SqlDataReader _Reader, IDAWSKeyword _Keyword)
        {
            ReturnCode m_Code = ReturnCode.NOT_OK;
            try
            {
                for (int i = 0; i < _Reader.FieldCount; ++i)
                {
                    //Skip no value fields.
                    if (_Reader.IsDBNull(i))
                    {
                        continue;
                    }

                    switch (_Reader.GetName(i))
                    {
                        case "ID":
                            _Keyword.ID = _Reader.GetInt32(i);
                            break;
                        case "Guid":
                            _Keyword.Guid = _Reader.GetGuid(i);
                            break;
                        case "Value":
                            _Keyword.Value = _Reader.GetString(i);
                            break;
                        case "Type":
                            _Keyword.Type = (CIPRemoteConstants.KeywordType)_Reader.GetByte(i);
                            break;
                        case "ThirdPartyID":
                            _Keyword.ThirdPartyID = _Reader.GetString(i);
                            break;
                        case "Position":
                            if (_Reader.GetValue(i) is System.String)
                            {
                                _Keyword.Position = Int32.Parse(_Reader.GetString(i));
                            }
                            else
                            {
                                _Keyword.Position = _Reader.GetInt32(i);
                            }
                            break;
                    }
                }
                m_Code = ReturnCode.OK;
            }
            catch (Exception m_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Exception);
            }
            return m_Code;
        }
        #endregion
    }
}
