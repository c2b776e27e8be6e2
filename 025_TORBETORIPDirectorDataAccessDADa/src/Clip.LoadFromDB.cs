/*
 * Loads a clip by reading its asset item, then the asset that item points to, then the item's
 * keywords of two keyword types through a direct database query. Only after all three succeed is
 * the clip filled from them. The clip's IPClipID is the asset item key, and the item's AssetID
 * selects the asset. A failed load or a caught exception yields NOT_OK.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;

using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip
    {
        #region Methods
        /// <summary>
        /// Any exception raised while checking LOGINFOS is logged under m_LogType instead of
        /// propagating to the caller.
        /// </summary>
        private void AddLog(string _Log)
        {
            try
            {
                if (this.LOGINFOS)
                {
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region DataObjectBase<IDAClip, Clip> Members
        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            try
            {
                IDAAssetItem assetitem = DAFactory.Instance.CreateIDAAssetItem("DADataObject");
                // The clip's IPClipID is used directly as the asset item's ID.
                assetitem.ID.Value = this.IPClipID.Value;
                if (assetitem.LoadFromDB(false) == InfraLibrary.ReturnCode.OK)
                {
                    IDAAsset asset = DAFactory.Instance.CreateIDAAsset("DADataObject");

                    asset.ID.Value = assetitem.AssetID.Value;
                    // The clip's AssetID is overwritten only when the item has one, so a null item
                    // AssetID leaves the clip's current value in place.
                    if (!assetitem.AssetID.IsNull)
                        this.AssetID.Value = assetitem.AssetID.Value;
                    if (asset.LoadFromDB(false) == InfraLibrary.ReturnCode.OK)
                    {
                        // Keywords
                        for (int i = 0; i < this.Keywords.Length; i++)
                        {
                            // Each slot gets a fresh primitive holding an empty string. When
                            // _setWasChanged is false, its change flag is cleared so this reset is
                            // not counted as an edit.
                            this.Keywords[i] = new DataPrimitif<string>();
                            this.Keywords[i].Value = "";
                            if (!_setWasChanged)
                                this.Keywords[i].WasChanged = false;
                        }

                        #region Load Asset Item Keywords
                        InfraRemoteDB.IInfraRemoteDb db = null;
                        System.Data.SqlClient.SqlDataReader reader = null;
                        List<string> AssetItemKWs = new List<string>();
                        // This flag turns true only when Select returns OK, so a failed
                        // connection, a failed query or an exception ends the method with NOT_OK.
                        bool kwLoaded = false;
                        
                        try
                        {
                            db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PrivateLoadFromDB", m_LogType);
                            if (db.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                            {
                                string SQL;
                                SQL = "SELECT [Value] FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";
                                // @1 is the asset item ID; @2 and @3 restrict rows to the
                                // Selection and Dynamic keyword types.
                                if (db.Select(ref reader, SQL, assetitem.ID.Value, (int)CIPRemoteConstants.KeywordTypeEnum.Selection, (int)CIPRemoteConstants.KeywordTypeEnum.Dynamic) == InfraLibrary.ReturnCode.OK)
                                {
                                    // Rows are capped at the number of keyword slots. With 10
                                    // slots and 12 rows, only the first 10 trimmed values are
                                    // kept.
                                    for (int i = 0; reader.Read() && i < this.Keywords.Length; i++)
                                    {
                                        AssetItemKWs.Add(reader.GetString(0).Trim());
                                    }
                                    kwLoaded = true;
                                } // end if
                            } // end if
                        }
                        catch (System.Exception ex)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                        finally
                        {
                            // Cleanup has its own try, so an error closing the reader or
                            // destroying the connection is logged without replacing the outcome
                            // already decided. The reader is closed before its connection is
                            // destroyed.
                            try
                            {
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader = null;
                                } // end if

                                if (db != null)
                                {
                                    InfraFactoryDataAccess.Instance.Destroy(db);
                                    db = null;
                                } // end if

                            }
                            catch (System.Exception ex)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                        }
                        #endregion

                        if (!kwLoaded)
                            return InfraLibrary.ReturnCode.NOT_OK;

                        #region Fill Clip
                        // The filling step receives the keywords as a separate list; the cleared
                        // Keywords slots are not written here.
                        FillClipFromAssetAndAssetItem(asset, assetitem, AssetItemKWs, _setWasChanged);
                        #endregion

                        return InfraLibrary.ReturnCode.OK;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Reached when the asset item or asset load does not return OK, or when an exception
            // was caught above.
            return InfraLibrary.ReturnCode.NOT_OK;
        }
        #endregion // DataObjectBase<IDAClip, Clip> Members
    }
}
