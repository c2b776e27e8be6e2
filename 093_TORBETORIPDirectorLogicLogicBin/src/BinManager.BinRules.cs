/*
 * Partial BinManager that removes elements from bins, reads bin paths and bin-rule data, and runs
 * create, update and delete steps for bin rules. Each action follows a two-call protocol: a
 * Create…Action method gets an action instance from LogicFactory, builds its parameters, checks
 * them against this manager and returns the check result. A later Execute call takes that check
 * result, gets a new instance of the same action type and runs it. Both calls release their
 * instance through LogicFactory.Destroy in a finally block, so no action object lives between the
 * two calls; only the check result links them. Exceptions are logged under s_LogType and the
 * preset result is returned.
 */
using System;
using TORBETOR.IPDirector.Logic;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess.Interfaces;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;
namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager, ILogicInternalBinManager, ILogicBinManager
    {
        #region ILogicPrivateBinManager Members

        /// <summary>
        /// First half of the check-then-execute pattern: the action builds its parameters from the
        /// bin and elements, then validates them against this manager. As in the multi-bin
        /// variant, the action instance is destroyed here.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _assetItemIDFromImportXML)
        {
            ILogicRemoveElemFromBinAction action = null;
            ReturnCodeGeneric<ILogicRemoveElemFromBinParams> actionParams = null;
            // Preset to NOT_OK with a null value, so a null instance from the factory or an
            // exception before CheckParams still gives the caller a failure.
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> actionCheck =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicRemoveElemFromBinAction>("BinManager");
                if (action != null)
                {
                    actionParams = action.CreateParams(_bin, _elems, _assetItemIDFromImportXML);
                    // CheckParams runs only when parameter creation reports OK and returns a
                    // value; every other outcome goes to the else branch.
                    if ((ReturnCode)actionParams == ReturnCode.OK && (Object)actionParams.ReturnValue != null)
                    {
                        actionCheck = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // The parameter step's return code is copied into the check result, whose
                        // value stays null.
                        actionCheck.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                // Runs after success, failure or exception, so each CreateInstance here is matched
                // by exactly one Destroy.
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionCheck;
        }

        /// <summary>
        /// Second half of the single-bin removal: a new action instance runs with the check result
        /// from CreateRemoveElemFromBinAction, so everything the execution needs must travel in
        /// _checkParams. An exception during creation or execution is logged and the preset NOT_OK
        /// result is returned.
        /// </summary>
        public ReturnCodeGeneric<ILogicRemoveElemFromBinExecute> Execute(ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty> _checkParams)
        {
            ILogicRemoveElemFromBinAction action = null;
            ReturnCodeGeneric<ILogicRemoveElemFromBinExecute> actionExecute =
                new ReturnCodeGeneric<ILogicRemoveElemFromBinExecute>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicRemoveElemFromBinAction>("BinManager");
                actionExecute = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionExecute;
        }

        /// <summary>
        /// Multi-bin variant: the action is built from an element type and a list of element IDs
        /// rather than from a bin, and it follows the same build, check and destroy sequence as the
        /// single-bin method.
        /// </summary>
        public ReturnCodeGeneric<ILogicRemoveElemFromBinsCheck> CreateRemoveElemFromBinsAction(CIPRemoteConstants.BinElemType _type, List<Int32> _elemIDs)
        {
            ILogicRemoveElemFromBinsAction action = null;
            ReturnCodeGeneric<ILogicRemoveElemFromBinsParams> actionParams = null;
            ReturnCodeGeneric<ILogicRemoveElemFromBinsCheck> actionCheck = new ReturnCodeGeneric<ILogicRemoveElemFromBinsCheck>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicRemoveElemFromBinsAction>("ILogicBinManager - CreateRemoveElemFromBinsAction");
                if (action != null)
                {
                    actionParams = action.CreateParams(_type, _elemIDs);
                    if ((ReturnCode)actionParams == ReturnCode.OK && (Object)actionParams.ReturnValue != null)
                    {
                        actionCheck = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        actionCheck.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }

            return actionCheck;
        }

        /// <summary>
        /// Executes the multi-bin removal with the check result from
        /// CreateRemoveElemFromBinsAction, using its own action instance that is destroyed before
        /// returning.
        /// </summary>
        public ReturnCodeGeneric<ILogicRemoveElemFromBinsExecute> Execute(ILogicRemoveElemFromBinsCheck _checkParams)
        {
            ILogicRemoveElemFromBinsAction action = null;
            ReturnCodeGeneric<ILogicRemoveElemFromBinsExecute> actionExecute = new ReturnCodeGeneric<ILogicRemoveElemFromBinsExecute>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicRemoveElemFromBinsAction>("ILogicBinManager - Execute - RemoveElemFromBins");
                actionExecute = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionExecute;
        }

        /// <summary>
        /// Builds a slash-separated path by walking from the bin up through its parents and putting
        /// each name in front of the path built so far. Example: bin "Clips" (ID 7) under "News"
        /// (ID 3) under a parent whose ID is 0 gives "Bins/News/Clips/", with a trailing slash. An
        /// unknown _binID leaves the path empty and returns "Bins/" with OK.
        /// </summary>
        public ReturnCodeGeneric<string> GetBinPaths(int _binID)
        {
            IDABin bin = null;
            string path = string.Empty;
            ReturnCodeGeneric<string> actionGetBinPath = new ReturnCodeGeneric<string>(string.Empty);

            try
            {
                bin = m_BinTree.Find(_binID);
                // The walk stops at a null parent or at the first bin whose ID is not positive;
                // that bin's name is not added.
                for (; bin != null && bin.ID.Value > 0; bin = bin.Parent)
                {
                    path = bin.Name.Value + "/" + path;
                }
                actionGetBinPath.ReturnValue = "Bins/" + path;
                actionGetBinPath.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return actionGetBinPath;
        }

        /// <summary>
        /// Builds a readable, multi-line description of a bin rule's filter for one element type.
        /// The lines for the quick text and time-code searches come first, then one line per saved
        /// column filter, each ending in CRLF. The result is OK only when the saved-column query
        /// succeeds with a non-null list.
        /// </summary>
        public ReturnCodeGeneric<string> GetBinRulesFilterCondition(ILogicBinRules _binRules, LogicElementType _type)
        {
            IDAColumn columnStaticFromString = null;
            string ftSearch = string.Empty;
            TimeCode tcSearch = TimeCode.Empty;
            string returnString = string.Empty;
            IDAColumnSaved newFilter = null;
            ReturnCodeGeneric<string> actionGetStringFilter = new ReturnCodeGeneric<string>(string.Empty); ;
            try
            {
                // IsFilter is used as a bit mask: 0x0001 enables the asset rule, 0x0002 the
                // playlist rule and 0x0004 the timeline rule. Because && binds tighter than ||,
                // each type is tested only against its own bit. Example: IsFilter = 5 enables
                // asset and timeline, so a playlist request skips everything and returns the
                // initial empty string.
                if (_type == LogicElementType.BIN_RULE_ASSET && (((Int32)_binRules.IsFilter.Value & 0x0001)) == 0x0001
                    || (_type == LogicElementType.BIN_RULE_PLAYLIST && (((Int32)_binRules.IsFilter.Value & 0x0002)) == 0x0002
                        || ((_type == LogicElementType.BIN_RULE_TIMELINE) && (((Int32)_binRules.IsFilter.Value & 0x0004)) == 0x0004)))
                {
                    // Takes the quick text and time-code searches that belong to the requested
                    // type. A null or empty value leaves the default empty string or
                    // TimeCode.Empty, and no line is written for it.
                    switch (_type)
                    {
                        case LogicElementType.BIN_RULE_ASSET:
                            if (!_binRules.AssetQuickTextSearch.IsNull && !string.IsNullOrEmpty(_binRules.AssetQuickTextSearch.Value))
                            {
                                ftSearch = _binRules.AssetQuickTextSearch.Value;
                            }
                            if (!_binRules.AssetQuickTCSearch.IsNull && _binRules.AssetQuickTCSearch.Value != TimeCode.Empty)
                            {
                                tcSearch = _binRules.AssetQuickTCSearch.Value;
                            }
                            break;

                        case LogicElementType.BIN_RULE_PLAYLIST:
                            if (!_binRules.PlaylistQuickTextSearch.IsNull && !string.IsNullOrEmpty(_binRules.PlaylistQuickTextSearch.Value))
                            {
                                ftSearch = _binRules.PlaylistQuickTextSearch.Value;
                            }
                            if (!_binRules.PlaylistQuickTCSearch.IsNull && _binRules.PlaylistQuickTCSearch.Value != TimeCode.Empty)
                            {
                                tcSearch = _binRules.PlaylistQuickTCSearch.Value;
                            }
                            break;

                        case LogicElementType.BIN_RULE_TIMELINE:
                            if (!_binRules.TimelineQuickTextSearch.IsNull && !string.IsNullOrEmpty(_binRules.TimelineQuickTextSearch.Value))
                            {
                                ftSearch = _binRules.TimelineQuickTextSearch.Value;
                            }
                            if (!_binRules.TimelineQuickTCSearch.IsNull && _binRules.TimelineQuickTCSearch.Value != TimeCode.Empty)
                            {
                                tcSearch = _binRules.TimelineQuickTCSearch.Value;
                            }
                            break;

                        default:
                            break;
                    }

                    if (ftSearch != string.Empty)
                    {
                        returnString += "FreeTextSearch : " + ftSearch + "\r\n";
                    }
                    // The time code is turned into a DateTime and formatted with the project's
                    // date-and-time extension before it is added to the text.
                    if (tcSearch != TimeCode.Empty)
                    {
                        returnString += "QuickTCSearch : " + tcSearch.ToDateTime().IPD_ToTORBETORDateAndTimeString() + "\r\n";
                    }

                    // A saved-column object gets the rule's bin ID and the element type converted
                    // to its data-access form. SelectFromDB(false) is then called on that object
                    // and returns a list of saved columns.
                    newFilter = DAFactory.Instance.CreateIDAColumnSaved("BinManager");
                    newFilter.BinID.Value = _binRules.BinID.Value;
                    newFilter.GridElementType.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(_type);

                    ReturnCodeGeneric<List<IDAColumnSaved>> actionColumnsGet = newFilter.SelectFromDB(false);

                    if ((ReturnCode)actionColumnsGet != null)
                    {
                        // The implicit boolean conversion reports success. On failure, the query's
                        // code is passed on and the returned text stays empty, even if
                        // quick-search lines were already built.
                        if (actionColumnsGet)
                        {
                            // The built text is returned only inside this branch, so a null list
                            // leaves the initial result and drops the quick-search lines.
                            if (actionColumnsGet.ReturnValue != null)
                            {
                                foreach (IDAColumnSaved column in actionColumnsGet.ReturnValue)
                                {
                                    // Each saved column is turned into a static column definition,
                                    // which is loaded into a new logic column. That logic column
                                    // supplies the filter's display string.
                                    ILogicColumnInternal filterILogicColumn = LogicFactoryInternal.Instance.CreateFilterILogicColumnInternal("GetBinRulesFilterCondition");
                                    columnStaticFromString = DAStatic.Instance.FilterColumnFactoryStatic.GetColumn(column);

                                    filterILogicColumn.From(columnStaticFromString);

                                    // Produces lines such as "<localised name> : <filter
                                    // display>". When the column's filter is recursive, the
                                    // localised recursive-search label in parentheses goes in
                                    // front.
                                    returnString += (columnStaticFromString.FilterData.Recursive == true ? "(" + InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MENU_RECURSIVESEARCH") + ") " : "") +
                                                    InfraStaticPublic.Instance.RessourceStringManagement.GetString(columnStaticFromString.DisplayedName) + " : " +
                                                    filterILogicColumn.FilterData.FilterDisplayString + "\r\n";
                                }
                                // Set even for an empty list; the text then holds only the
                                // quick-search lines, or is empty.
                                actionGetStringFilter.ReturnCode = ReturnCode.OK;
                                actionGetStringFilter.ReturnValue = returnString;
                            }
                        }
                        else
                        {
                            actionGetStringFilter.ReturnCode = actionColumnsGet;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }

            return actionGetStringFilter;
        }
        #endregion

        #region ILogicInternalBinManager member
        /// <summary>
        /// Reads the bin's rules through the data-access layer and wraps the record in a logic
        /// rules object. When the read fails or returns nothing, a rules object is created from the
        /// factory without data instead. Only an exception leaves the result null.
        /// </summary>
        public ILogicBinRules GetBinRules(int _binID)
        {
            ILogicInternalBinRules newBinRules = null;
            try
            {
                ReturnCodeGeneric<IDABinRules> result = DAStatic.Instance.BinRulesStatic.GetBinRules(_binID);
                if ((ReturnCode)result != null && result && result.ReturnValue != null)
                {
                    newBinRules = LogicFactoryInternal.Instance.CreateILogicBinRules("BinManager", result.ReturnValue);
                }
                else
                {
                    newBinRules = LogicFactoryInternal.Instance.CreateILogicBinRules("BinManager");
                }
            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return newBinRules;
        }

        /// <summary>
        /// Looks only in the in-memory m_ListBinRules map keyed by bin ID and does not query the
        /// database. Returns null when there is no entry for the bin.
        /// </summary>
        public ILogicBinRulesItem ExistBinRules(int _binID)
        {
            ILogicBinRulesItem binRulesItem = null;
            try
            {
                m_ListBinRules.TryGetValue(_binID, out binRulesItem);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return binRulesItem;
        }

        /// <summary>
        /// Returns rule statistics for the bin within the given From/To range, each wrapped as a
        /// logic stat. The collection is created before the query, so a failed or empty query
        /// returns an empty collection. _bin must implement ILogicInternalBin; otherwise the ID
        /// access throws, the exception is logged and the empty collection is returned.
        /// </summary>
        public ILogicBinRulesStatCollection GetListBinRules(DateTime _From, DateTime _To, ILogicBin _bin)
        {
            ILogicBinRulesStatCollection binRulesStats = null;
            try
            {
                binRulesStats = FactoryPrivate.Instance.CreateILogicBinRulesStatCollection();
                var actionGetBinRulesStats = DAStatic.Instance.BinStatic.GetListBinRules(_From, _To, (int)((_bin as ILogicInternalBin).ID));
                // Stats are added only when the query reports exactly OK and a non-null list;
                // anything else leaves the collection empty.
                if ((ReturnCode)actionGetBinRulesStats == ReturnCode.OK && actionGetBinRulesStats.ReturnValue != null)
                {
                    foreach (IDABinRulesStat binRulesStat in actionGetBinRulesStats.ReturnValue)
                    {
                        binRulesStats.Add(LogicFactoryInternal.Instance.CreateILogicBinRulesStat("GetListBinRules", binRulesStat));
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return binRulesStats;
        }
        #endregion

        #region Bin rules actions
        /// <summary>
        /// First half of rule creation: builds parameters from the rules object, checks them
        /// against this manager, and returns the check result for a later Execute call.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>> CreateCreateBinRulesAction(ILogicBinRules _binRules)
        {
            ILogicCreateBinRulesAction action = null;
            ReturnCodeGeneric<ILogicCreateBinRulesParams> actionParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>> actionCheck =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicCreateBinRulesAction>("BinManager");
                if (action != null)
                {
                    actionParams = action.CreateParams(_binRules);
                    if ((ReturnCode)actionParams == ReturnCode.OK && (Object)actionParams.ReturnValue != null)
                    {
                        actionCheck = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        actionCheck.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionCheck;
        }

        /// <summary>
        /// Runs rule creation from its check result. When execution succeeds, the logic hierarchy
        /// is refreshed so in-memory bin data reflects the new rules. A failed or throwing
        /// execution skips the refresh.
        /// </summary>
        public ReturnCodeGeneric<ILogicCreateBinRulesExecute> Execute(ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> _checkParams)
        {
            ILogicCreateBinRulesAction action = null;
            ReturnCodeGeneric<ILogicCreateBinRulesExecute> actionExecute =
                new ReturnCodeGeneric<ILogicCreateBinRulesExecute>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicCreateBinRulesAction>("BinMaanger");
                actionExecute = action.Execute(this, _checkParams);
                if (actionExecute)
                {
                    RefreshLogicHierarchy();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionExecute;
        }

        /// <summary>
        /// First half of a rule update; it follows the same build and check sequence as creation,
        /// with the update action type.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>> CreateUpdateBinRulesAction(ILogicBinRules _binRules)
        {
            ILogicUpdateBinRulesAction action = null;
            ReturnCodeGeneric<ILogicUpdateBinRulesParams> actionParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>> actionCheck =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicUpdateBinRulesAction>("BinManager");
                if (action != null)
                {
                    actionParams = action.CreateParams(_binRules);
                    if ((ReturnCode)actionParams == ReturnCode.OK && (Object)actionParams.ReturnValue != null)
                    {
                        actionCheck = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        actionCheck.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionCheck;
        }

        /// <summary>
        /// Runs the rule update. As with creation, the hierarchy is refreshed only after a
        /// successful execution.
        /// </summary>
        public ReturnCodeGeneric<ILogicUpdateBinRulesExecute> Execute(ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> _checkParams)
        {
            ILogicUpdateBinRulesAction action = null;
            ReturnCodeGeneric<ILogicUpdateBinRulesExecute> actionExecute =
                new ReturnCodeGeneric<ILogicUpdateBinRulesExecute>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicUpdateBinRulesAction>("BinMaanger");
                actionExecute = action.Execute(this, _checkParams);
                if (actionExecute)
                {
                    RefreshLogicHierarchy();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionExecute;
        }

        /// <summary>
        /// First half of rule deletion: the parameters are built from the bin itself rather than
        /// from a rules object, then checked against this manager.
        /// </summary>
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>> CreateDeleteBinRulesAction(ILogicBin _bin)
        {
            ILogicDeleteBinRulesAction action = null;
            ReturnCodeGeneric<ILogicDeleteBinRulesParams> actionParams = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>> actionCheck =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinRulesAction>("BinManager");
                if (action != null)
                {
                    actionParams = action.CreateParams(_bin);
                    if ((ReturnCode)actionParams == ReturnCode.OK && (Object)actionParams.ReturnValue != null)
                    {
                        actionCheck = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        actionCheck.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return actionCheck;
        }
        #endregion
    }
}
