/*
 * Bin element actions (delete-or-remove, insert, move, remove) are built and run here in two
 * stages, plus lookups of the bins that hold an element and of a bin's parent hierarchy. Each core
 * Create method gets a fresh action object from LogicFactory, has it build a params object, and
 * then runs CheckParams with this manager. The action is destroyed in a finally block. The
 * matching Execute overload later creates another action instance and hands it that check result,
 * so the check object is what carries the work from one stage to the next. Failures are logged
 * rather than thrown, and results start as NOT_OK or null-constructed until a lower call succeeds.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Linq;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager    
    {
        #region ILogicBinManager Members

        /// <summary>
        /// Builds and validates a delete-or-remove request for the given elements of a bin without
        /// changing anything; the returned check is meant to be passed to the matching Execute
        /// overload.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> CreateDeleteOrRemoveBinElemAction(ILogicBin _bin, List<ILogicBinElem> _elems)
        {
            ILogicDeleteOrRemoveBinElemAction deleteOrRemoveBinElemAction = null;
            ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> deleteOrRemoveBinElemParams = null;
            // Starts as NOT_OK, so a null action from the factory or an exception before
            // CheckParams leaves the caller with a failure code and no check object.
            ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> deleteOrRemoveBinElemCheck = new ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck>(ReturnCode.NOT_OK);

            try
            {
                deleteOrRemoveBinElemAction = LogicFactory.Instance.CreateInstance<ILogicDeleteOrRemoveBinElemAction>("ILogicBinManager - CreateDeleteOrRemoveBinElemAction");

                if (deleteOrRemoveBinElemAction != null)
                {
                    deleteOrRemoveBinElemParams = deleteOrRemoveBinElemAction.CreateParams(_bin, _elems);
                    // CheckParams runs only when params creation reported OK and produced an
                    // object; otherwise the params' own return code is copied into the result so
                    // the caller sees why creation failed.
                    if ((ReturnCode)deleteOrRemoveBinElemParams == ReturnCode.OK && deleteOrRemoveBinElemParams.ReturnValue != null)
                    {
                        // check parameters only
                        deleteOrRemoveBinElemCheck = deleteOrRemoveBinElemAction.CheckParams(this, deleteOrRemoveBinElemParams.ReturnValue);
                    }
                    else
                    {
                        deleteOrRemoveBinElemCheck.ReturnCode = (ReturnCode) deleteOrRemoveBinElemParams;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The action instance lives only for this call and is destroyed even if
                // CheckParams throws; Execute obtains a new instance, so nothing on this one is
                // relied on afterwards.
                if (deleteOrRemoveBinElemAction != null)
                {
                    LogicFactory.Instance.Destroy(deleteOrRemoveBinElemAction); 
                    deleteOrRemoveBinElemAction = null;
                }
            }

            // return
            return deleteOrRemoveBinElemCheck;
        }
        
        /// <summary>
        /// Runs a previously checked delete-or-remove request on a new action instance, passing
        /// this manager so the action can call back into it. The result stays NOT_OK if an
        /// exception is caught.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute> Execute(ILogicDeleteOrRemoveBinElemCheck _checkParams)
        {
            ILogicDeleteOrRemoveBinElemAction deleteOrRemoveBinElemAction = null;
            ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute> returnValue = new ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute>(ReturnCode.NOT_OK);

            try
            {
                deleteOrRemoveBinElemAction = LogicFactory.Instance.CreateInstance<ILogicDeleteOrRemoveBinElemAction>("ILogicBinManager - Execute - DeleteOrRemoveBinElem");

                returnValue = deleteOrRemoveBinElemAction.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (deleteOrRemoveBinElemAction != null)
                {
                    LogicFactory.Instance.Destroy(deleteOrRemoveBinElemAction); 
                    deleteOrRemoveBinElemAction = null;
                }
            }

            // return
            return returnValue;
        }

        /// <summary>
        /// Finds every bin that contains the given element by reading bin IDs for the element's ID
        /// and type from the database, then loading each bin. A null element returns NOT_OK with no
        /// list.
        /// </summary>
        public ReturnCodeGeneric<List<ILogicBin>> GetBins(ILogicBinElem _elem)
        {
            IDABin daBin = null;
            ILogicBin logicBin = null;
            List<ILogicBin> _binList = null;
            ReturnCodeGeneric<List<ILogicBin>> _retValue = new ReturnCodeGeneric<List<ILogicBin>>(ReturnCode.NOT_OK);
            try
            {
                if(_elem != null)
                {
                    // get ids from DB
                    ReturnCodeGeneric<List<int>> _ids = DAStatic.Instance.BinElemStatic.GetBinIDsFromBinElemsAndType(_elem.ID.Value, _elem.BinElemType);
                    // The lookup's return code is copied first, so a failing ID query is reported
                    // with its own code rather than a generic NOT_OK.
                    _retValue.ReturnCode = _ids;
                    if (_ids == ReturnCode.OK)
                    {
                        // An empty ID list skips the loop and returns OK with an empty list.
                        _binList = new List<ILogicBin>();
                        
                        // build domain object
                        foreach (int id in _ids.ReturnValue)
                        {
                            daBin = DAFactory.Instance.CreateIDABin("GetBins");
                            daBin.ID.Value = id;
                            // Each bin is loaded by ID; the first load that does not return OK
                            // stops the loop and its code becomes the result. For IDs 4, 7, 9
                            // where loading 7 fails, bin 9 is never read and no list is returned.
                            _retValue.ReturnCode = daBin.LoadFromDB(false);
                            if (_retValue != ReturnCode.OK) break;
                            logicBin = LogicFactoryInternal.Instance.CreateILogicBin("GetBins", daBin);

                            // add  
                            _binList.Add(logicBin);
                        }

                        //return list
                        if (_retValue == ReturnCode.OK) _retValue.ReturnValue = _binList;
                    }
                }
            }
            catch (Exception e)
            {
                _retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return _retValue;
        }

        /// <summary>
        /// Returns the bin hierarchy for a bin ID as logic bins, using the in-memory bin tree
        /// rather than a database query. If the tree lookup fails, the null-constructed result is
        /// returned unchanged.
        /// </summary>
        public ReturnCodeGeneric<List<ILogicBin>> GetParentBins(int _BinID)
        {
            ReturnCodeGeneric<List<ILogicBin>> returnValue = new ReturnCodeGeneric<List<ILogicBin>>(null);
            try
            {
                // Get the Bins from
                ReturnCodeGeneric<List<IDABin>> daBinTree = m_BinTree.FindAllHierarchy(_BinID);
                if (daBinTree)
                {
                    List<ILogicBin> logicBinsLst = new List<ILogicBin>();
                    // Each data bin is copied into a new logic bin through From, in the order
                    // FindAllHierarchy returned them.
                    foreach (IDABin item in daBinTree.ReturnValue)
                    {
                        ILogicInternalBin logicBin = (ILogicInternalBin) LogicFactory.Instance.CreateILogicBin(m_LogType);
                        logicBin.From(item);
                        logicBinsLst.Add(logicBin);
                    }
                    // A new OK result replaces the initial one only after every item has been
                    // converted; an exception during conversion leaves the initial result in
                    // place.
                    returnValue = new ReturnCodeGeneric<List<ILogicBin>>(ReturnCode.OK, logicBinsLst);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Inserts assets into a bin by turning each asset item into its ID, passing those to
        /// GetAssetIDs, and using the IDs it returns as asset-type bin elements.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicAssetItem[] _assetItems)
        {
            List<int> IDs;
            List<int> AssetsIDs;
            List<ILogicBinElem> binElems;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> insertElemInBinCheck = new ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>(ReturnCode.NOT_OK);
            try
            {
                AssetsIDs = ConvertAssetItemIntoID(_assetItems);
                // The insert is prepared only if GetAssetIDs succeeds and hands back a non-null
                // list; otherwise the NOT_OK result is returned.
                if (DAStatic.Instance.AssetStatic.GetAssetIDs(AssetsIDs, out IDs) && IDs != null)
                {
                    binElems = ConvertIntoILogicBinElem(IDs, CIPRemoteConstants.BinElemType.Asset);
                    // Goes through the array overload, which means user rights are not ignored and
                    // both user order and import item ID are -1.
                    insertElemInBinCheck = CreateInsertElemInBinAction(_bin, binElems.ToArray());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return insertElemInBinCheck;
        }

        /// <summary>
        /// Creates bare element objects that carry only an ID, one per entry, with the concrete
        /// kind chosen by the element type. A null ID list gives null.
        /// </summary>
        private static List<ILogicBinElem> ConvertIntoILogicBinElem(List<int> _ids, CIPRemoteConstants.BinElemType _type)
        {
            List<ILogicBinElem> returnValue = null;
            try
            {
                if (_ids != null)
                {
                    ILogicBinElem logicBinElem;
                    returnValue = new List<ILogicBinElem>();
                    foreach (int _id in _ids)
                    {
                        // The type is the same for every ID, so all elements in one call are of
                        // one kind. Asset, and any type not listed, falls to the default case and
                        // creates an asset object.
                        switch (_type)
                        {
                            case CIPRemoteConstants.BinElemType.Playlist:
                                logicBinElem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("ConvertIntoILogicBinElem");
                                break;
                            case CIPRemoteConstants.BinElemType.Timeline:
                                logicBinElem = LogicFactoryInternal.Instance.CreateILogicDataTimeline("ConvertIntoILogicBinElem");
                                break;
                            case CIPRemoteConstants.BinElemType.AuditTrail:
                                logicBinElem = LogicFactory.Instance.CreateILogicEdit("ConvertIntoILogicBinElem");
                                break;
                            default:
                                logicBinElem = LogicFactoryInternal.Instance.CreateILogicAsset("ConvertIntoILogicBinElem");
                                break;
                        }
                        logicBinElem.ID.Value = _id;
                        returnValue.Add(logicBinElem);
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception the partly built list is discarded and null is returned.
                returnValue = null;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return returnValue;
        }
        
        /// <summary>
        /// Collects the ID of each asset item by casting it to the internal asset item interface. A
        /// null array gives an empty list.
        /// </summary>
        private static List<int> ConvertAssetItemIntoID(ILogicAssetItem[] _assetItems)
        {
            List<int> returnValue = null;
            try
            {
                returnValue = new List<int>();
                if (_assetItems != null)
                {
                    ILogicInternalAssetItem tmpItem;
                    foreach (ILogicAssetItem item in _assetItems)
                    {
                        // An item that does not implement the internal interface makes this cast
                        // throw. The exception is logged, and the IDs gathered before it are what
                        // get returned.
                        tmpItem = (ILogicInternalAssetItem)item;
                        returnValue.Add(tmpItem.ID.Value);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return returnValue;
        }
        
        /// <summary>
        /// The overloads from here on wrap a single element in an array or fill in defaults. In
        /// this file they pass false for ignoring user rights and -1 for user order and import item
        /// ID, and all of them end in the int-based overload below.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem _elem)
        {
            return CreateInsertElemInBinAction(_bin, new ILogicBinElem[] { _elem }, false);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem _elem, bool _IgnoreUserRights)
        {
            return CreateInsertElemInBinAction(_bin, new ILogicBinElem[] { _elem }, _IgnoreUserRights);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems)
        {
            return CreateInsertElemInBinAction(_bin, _elems, false);
        }

        /// <summary>
        /// Bin-ID overloads skip the bin object and go straight to the core overload with default
        /// ordering, no rights bypass and no import item ID.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(int _binID, ILogicBinElem _elem)
        {
            return CreateInsertElemInBinAction(_binID, new ILogicBinElem[] { _elem }, -1, false, -1);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(int _binID, ILogicBinElem[] _elems)
        {
            return CreateInsertElemInBinAction(_binID, _elems, -1, false, -1);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elem, bool _IgnoreUserRights)
        {
            return CreateInsertElemInBinAction(_bin, _elem, -1, _IgnoreUserRights, -1);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _UserOrder, bool _IgnoreUserRights)
        {
            // The import item ID is passed as minus one, since this overload takes none.
            return CreateInsertElemInBinAction(_bin, _elems, _UserOrder, _IgnoreUserRights, -1);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem _elem, int _UserOrder, bool _IgnoreUserRights, int _AssetItemIDFromImportXML)
        {
            return CreateInsertElemInBinAction(_bin, new ILogicBinElem[] { _elem }, _UserOrder, _IgnoreUserRights, _AssetItemIDFromImportXML);
        }

        /// <summary>
        /// Accepts only a bin that implements the internal bin interface and has a non-null ID. Any
        /// other bin, including null, returns a result constructed from null instead of calling the
        /// action.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _userOrder, bool _ignoreUserRights, int _assetItemIDFromImportXML)
        {
            try
            {
                ILogicInternalBin logicInternalBin = _bin as ILogicInternalBin;
                if (logicInternalBin != null && !logicInternalBin.ID.IsNull)
                {
                    // Only the bin's ID goes forward; the rest of the bin object is not used past
                    // this point.
                    return CreateInsertElemInBinAction(logicInternalBin.ID.Value, _elems, _userOrder, _ignoreUserRights, _assetItemIDFromImportXML);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return new ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>(null);
        }

        /// <summary>
        /// Core insert preparation. The action builds params from the bin ID, the elements, user
        /// order, the rights flag and the import item ID, and then checks them against this
        /// manager.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(int _binID, ILogicBinElem[] _elems, int _userOrder, bool _ignoreUserRights, int _assetItemIDFromImportXML)
        {
            ILogicInsertElemInBinAction insertElemInBinAction = null;
            ReturnCodeGeneric<ILogicInsertElemInBinParams> insertElemInBinParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> insertElemInBinCheck = new ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>>(ReturnCode.NOT_OK);
            
            try
            {
                insertElemInBinAction = LogicFactory.Instance.CreateInstance<ILogicInsertElemInBinAction>("BinManager");

                if (insertElemInBinAction != null)
                {
                    insertElemInBinParams = insertElemInBinAction.CreateParams(_binID, _elems, _userOrder, _ignoreUserRights, _assetItemIDFromImportXML);
                    // As with delete-or-remove, a failing or empty params result is turned into
                    // the returned code instead of being checked.
                    if ((ReturnCode)insertElemInBinParams == ReturnCode.OK && insertElemInBinParams.ReturnValue != null)
                    {
                        insertElemInBinCheck = insertElemInBinAction.CheckParams(this, insertElemInBinParams.ReturnValue);
                    }
                    else
                    {
                        insertElemInBinCheck.ReturnCode = (ReturnCode)insertElemInBinParams;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                // The action is destroyed here whether checking succeeded, failed or threw; the
                // returned check holds what Execute needs.
                if (insertElemInBinAction != null)
                {
                    LogicFactory.Instance.Destroy(insertElemInBinAction);
                    insertElemInBinAction = null;
                }
            }

            return insertElemInBinCheck;
        }
        
        /// <summary>
        /// Performs a checked insert on a new action instance. It expects the object returned by
        /// one of the CreateInsertElemInBinAction overloads.
        /// </summary>
        public ReturnCodeGeneric<ILogicInsertElemInBinExecute> Execute(ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> _checkParams)
        {
            ILogicInsertElemInBinAction insertElemInBinAction = null;
            ReturnCodeGeneric<ILogicInsertElemInBinExecute> returnValue = new ReturnCodeGeneric<ILogicInsertElemInBinExecute>(ReturnCode.NOT_OK);

            try
            {
                insertElemInBinAction = LogicFactory.Instance.CreateInstance<ILogicInsertElemInBinAction>("BinMaanger");
              
                returnValue = insertElemInBinAction.Execute(this, _checkParams); 
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                if (insertElemInBinAction != null)
                {
                    LogicFactory.Instance.Destroy(insertElemInBinAction); 
                    insertElemInBinAction = null;
                }
            }

            return returnValue;
        }
        #endregion
        #region ILogicBinManager Members

        /// <summary>
        /// Prepares moving the given elements of a bin to a new position without changing anything.
        /// It uses the same create, check and destroy sequence as the insert and delete
        /// preparations.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>> CreateMoveElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _newPosition)
        {
            ILogicMoveElemInBinAction logicMoveElemInBinAction = null;
            ReturnCodeGeneric<ILogicMoveElemInBinParams> logicMoveElemInBinParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>> logicMoveElemInBinCheck = new ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>>(ReturnCode.NOT_OK);
            
            try
            {
                logicMoveElemInBinAction = LogicFactory.Instance.CreateInstance<ILogicMoveElemInBinAction>("BinManager");

                if (logicMoveElemInBinAction != null)
                {
                    logicMoveElemInBinParams = logicMoveElemInBinAction.CreateParams(_bin, _elems, _newPosition);
                    // A move is checked only when params creation reported OK with a non-null
                    // object; otherwise that code is passed back.
                    if ((ReturnCode)logicMoveElemInBinParams == ReturnCode.OK && logicMoveElemInBinParams.ReturnValue != null)
                    {
                        logicMoveElemInBinCheck = logicMoveElemInBinAction.CheckParams(this, logicMoveElemInBinParams.ReturnValue);
                    }
                    else
                    {
                        logicMoveElemInBinCheck.ReturnCode = (ReturnCode)logicMoveElemInBinParams;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                if (logicMoveElemInBinAction != null)
                {
                    LogicFactory.Instance.Destroy(logicMoveElemInBinAction);
                    logicMoveElemInBinAction = null;
                }
            }

            return logicMoveElemInBinCheck;
        }
        
        /// <summary>
        /// Carries out a checked move on a new action instance and returns its result. It stays
        /// NOT_OK if an exception is logged.
        /// </summary>
        public ReturnCodeGeneric<ILogicMoveElemInBinExecute> Execute(ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> _checkParams)
        {
            ILogicMoveElemInBinAction logicMoveElemInBinAction = null;
            ReturnCodeGeneric<ILogicMoveElemInBinExecute> returnValue = new ReturnCodeGeneric<ILogicMoveElemInBinExecute>(ReturnCode.NOT_OK);

            try
            {
                logicMoveElemInBinAction = LogicFactory.Instance.CreateInstance<ILogicMoveElemInBinAction>("BinMaanger");
              
                returnValue = logicMoveElemInBinAction.Execute(this, _checkParams); 
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                if (logicMoveElemInBinAction != null)
                {
                    LogicFactory.Instance.Destroy(logicMoveElemInBinAction); 
                    logicMoveElemInBinAction = null;
                }
            }

            return returnValue;
        }

        #endregion
        #region ILogicBinManager Members

        /// <summary>
        /// Prepares removing assets from a bin, converting asset items to IDs and then to
        /// asset-type bin elements, as the asset insert overload does.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicAssetItem[] _AssetItems)
        {
            List<int> IDs;
            List<int> AssetsIDs;
            List<ILogicBinElem> binElems;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> logicRemoveElemFromBinCheck = new ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>>(ReturnCode.NOT_OK);
            try
            {
                AssetsIDs = ConvertAssetItemIntoID(_AssetItems);
                
                // Only the success of GetAssetIDs is tested here before its IDs are converted and
                // passed on.
                if (DAStatic.Instance.AssetStatic.GetAssetIDs(AssetsIDs, out IDs))
                {
                    binElems = ConvertIntoILogicBinElem(IDs, CIPRemoteConstants.BinElemType.Asset);
                    // Resolves to the array overload, which adds -1 as the third argument.
                    logicRemoveElemFromBinCheck = CreateRemoveElemFromBinAction(_bin, binElems.ToArray());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return logicRemoveElemFromBinCheck;
        }
        
        /// <summary>
        /// Wraps the single element in a one-item array and passes -1 as the third argument.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem _elem)
        {
            return CreateRemoveElemFromBinAction(_bin, new ILogicBinElem[] { _elem }, -1);
        }

        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem[] _elems)
        {
            return CreateRemoveElemFromBinAction(_bin, _elems, -1);
        }
        
        #endregion
    }
}
