/*
 * Implements the shared machinery of a generic logic action. Derived actions turn parameters T
 * into a check object U and then into an execute object V, each created by LogicFactory and
 * wrapped in a ReturnCodeGeneric. Query trees are held as lists of ILogicQuery whose items carry
 * user answers and whose sub queries are keyed by answer Guid. The class merges these trees, fills
 * unanswered items with each query's logical default answer, and reads back the answer Guid for a
 * query type or a parameter key of type W. Every method catches its own exceptions and logs them
 * under one category instead of rethrowing.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal abstract partial class ActionBase<T, U, V, W, X> : ILogicActionBase<T, U, V, W, X>
             where T : class, ILogicActionParamsBase
                   where U : class, ILogicActionCheckBase<T, W>
                   where V : class, ILogicActionExecuteBase<T, U, W>
                   where W : IEquatable<W>
                   where X : class, ILogicMngtActionBase
    {


        /// <summary>
        /// Category string passed to the logger by every catch block in this class.
        /// </summary>
        private string m_LogType = "LogicAction";
        /// <summary>
        /// Each concrete action supplies this final step, which receives the manager and the check
        /// object produced by CheckParams.
        /// </summary>
        public abstract ReturnCodeGeneric<V> Execute(X _manager, U _ILogicActionCheckBase);

        /// <summary>
        /// Pre execute the query: finds the logical default answer of the query, gives it to every query item
        /// without a user answer, then processes the sub queries of each answer.
        /// </summary>
        /// <param name="_iLogicQuery">Query to be processed</param>
        private void PreExecuteQuery(ILogicQuery _iLogicQuery)
        {
            List<ILogicQuery> l_list = null;
            ILogicAnswerItem l_defaultResponse = null;

            try
            {
                // A null query or null answer list is skipped silently, with nothing logged.
                if ((_iLogicQuery != null) && (_iLogicQuery.AnswerList != null))
                {
                    if (_iLogicQuery.AnswerList.Count > 0)
                    {
                        // When several answers are flagged as logical default, the last one in the
                        // list wins; when none is flagged, the default stays null and the item
                        // overload leaves every item unchanged.
                        for (int i = 0; i < _iLogicQuery.AnswerList.Count; i++)
                        {
                            if (_iLogicQuery.AnswerList[i].IsLogicalDefault)
                            {
                                l_defaultResponse = _iLogicQuery.AnswerList[i];
                            }
                        }

                        // Items that already hold a user answer keep it; only unanswered items
                        // receive the default.
                        for (int i = 0; i < _iLogicQuery.QueryList.Count; i++)
                        {
                            PreExecuteQuery(_iLogicQuery.QueryList[i], l_defaultResponse);
                        }

                        if (_iLogicQuery.AnswerList != null && _iLogicQuery.AnswerList.Count > 0)
                        {
                            for (int i = 0; i < _iLogicQuery.AnswerList.Count; i++)
                            {
                                // Sub queries are walked for every answer that has an entry, not
                                // only for the answer chosen on each item, so whole branches get
                                // their defaults filled in advance.
                                if (_iLogicQuery.SubQueryList.ContainsKey(_iLogicQuery.AnswerList[i].Guid))
                                {
                                    l_list = _iLogicQuery.SubQueryList[_iLogicQuery.AnswerList[i].Guid];

                                    if (l_list != null && l_list.Count > 0)
                                    {
                                        for (int j = 0; j < l_list.Count; j++)
                                        {
                                            // Recursion follows the tree depth-first. An exception
                                            // in a nested call is caught and logged inside that
                                            // call, so the siblings of that sub query are still
                                            // processed.
                                            PreExecuteQuery(l_list[j]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
            }
        }

        /// <summary>
        /// Pre execute the query item: if it has no user answer, the default response is set as its answer.
        /// </summary>
        /// <param name="_iLogicQueryItem">Query item to be processed</param>
        /// <param name="_defaultResponse">Default response of the query</param>
        private void PreExecuteQuery(ILogicQueryItem _iLogicQueryItem, ILogicAnswerItem _defaultResponse)
        {
            try
            {
                // If there is no default response, the item keeps its null answer; an existing
                // answer is never overwritten.
                if ((_iLogicQueryItem != null) &&
                    (_defaultResponse != null) &&
                    (_iLogicQueryItem.UserAnswer == null))
                {
                    _iLogicQueryItem.UserAnswer = _defaultResponse;
                }
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
            }
        }

        /// <summary>
        /// Returns the ReturnCodeGeneric containing the ActionCheckBase compliant with the type T
        /// </summary>
        /// <param name="_creator"></param>
        /// <returns></returns>
        protected ReturnCodeGeneric<T> CreateReturnParams(String _creator)
        {
            // The new parameters object is wrapped with NOT_OK status, so the caller decides when
            // the result counts as successful.
            return new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, LogicFactory.Instance.CreateInstance<T>(_creator));
        }

        protected ReturnCodeGeneric<V> CreateReturnExecute(String _creator, U _checkParams)
        {
            ReturnCodeGeneric<V> l_ret = null;

            try
            {
                // PreExecute runs on the check object before the execute object is built. If
                // either step throws, the exception is logged and null is returned rather than a
                // NOT_OK wrapper.
                PreExecute(_checkParams);
                l_ret = new ReturnCodeGeneric<V>(ReturnCode.NOT_OK, LogicFactory.Instance.CreateInstance<V>(_creator, _checkParams));
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
            }

            return l_ret;
        }

        protected ReturnCodeGeneric<U> CreateReturnCheck(String _creator, T _params)
        {
            return new ReturnCodeGeneric<U>(ReturnCode.NOT_OK, LogicFactory.Instance.CreateInstance<U>(_creator, _params));
        }

        /// <summary>
        /// The default check accepts any parameters and returns OK. Derived actions override it to
        /// validate the input.
        /// </summary>
        public virtual ReturnCodeGeneric<U> CheckParams(X _manager, T _ILogicActionParamsBase)
        {
            return new ReturnCodeGeneric<U>(ReturnCode.OK, LogicFactory.Instance.CreateInstance<U>("LogicActionBase", _ILogicActionParamsBase));
        }

        public ReturnCode MergeQuery(List<ILogicQuery> _list, List<ILogicQuery> _queriesToAdd)
        {
            ILogicQuery l_it = null;
            ReturnCode l_ret = ReturnCode.NOT_OK;

            try
            {
                // Each incoming query is matched by Guid against the first such query in _list.
                // For example, if _list holds A and the incoming queries are A' (same Guid as A)
                // and B, then A takes A''s items and sub queries, and B is appended.
                foreach (ILogicQuery l_iQuery in _queriesToAdd)
                {
                    l_it = null;

                    foreach (ILogicQuery l_it2 in _list)
                    {
                        if (l_it2.Guid.Equals(l_iQuery.Guid))
                        {
                            l_it = l_it2;
                            break;
                        }
                    }

                    if (l_it != null)
                    {
                        l_it.QueryList.AddRange(l_iQuery.QueryList);

                        l_it.SubQueryList.IPD_AddRange(l_iQuery.SubQueryList);
                    }
                    else
                    {
                        // The incoming query object itself is added, not a copy, so later changes
                        // to it show up in _list.
                        _list.Add(l_iQuery);
                    }
                }

                // OK is reached only when every incoming query is merged. After an exception the
                // result is NOT_OK, and _list may already hold part of the merge.
                l_ret = ReturnCode.OK;
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
            }

            return l_ret;
        }

        public ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>> GetSubQueryList(List<ILogicQuery> _QueryList, Guid _queryTypeId)
        {
            ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>> l_ret;

            try
            {
                Dictionary<Guid, List<ILogicQuery>> l_SubQueryList = null;

                // Only the first query whose Guid matches is used.
                for (int i = 0; i < _QueryList.Count; i++)
                {
                    if (_QueryList[i].Guid == _queryTypeId)
                    {
                        l_SubQueryList = _QueryList[i].SubQueryList;
                        break;
                    }
                }

                // The result is OK even when no query matches, in which case it carries a null
                // dictionary, so callers must check the value as well as the status.
                l_ret = new ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>>(ReturnCode.OK, l_SubQueryList);
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
                l_ret = new ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>>(null);
            }

            return l_ret;
        }

        public ReturnCodeGeneric<Guid> GetAnswer(List<ILogicQuery> _QueryList, Dictionary<W, Guid> _ParamsGuid, Guid _queryTypeId, W _queryParam)
        {
            ReturnCodeGeneric<Guid> l_ret = null;

            try
            {
                // This empty result is what the caller gets when the key is absent or when an
                // exception is thrown, for example because the matching item has a null
                // UserAnswer.
                l_ret = new ReturnCodeGeneric<Guid>(Guid.Empty);
                if (_ParamsGuid.ContainsKey(_queryParam))
                {
                    Guid l_answerGuid = Guid.Empty;
                    Guid l_paramGuid = _ParamsGuid[_queryParam];

                    // Scanning goes on through later queries of the same type until a non-empty
                    // answer is found. Example: ParamsGuid maps p1 to g1, and the query of type t
                    // has items I1 (params g0) and I2 (params g1, answer a2); the result is OK
                    // with a2's Guid.
                    for (int i = 0; i < _QueryList.Count && l_answerGuid == Guid.Empty; i++)
                    {
                        ILogicQuery l_Query = _QueryList[i];
                        if (l_Query.Guid == _queryTypeId)
                        {
                            for (int j = 0; j < l_Query.QueryList.Count && l_answerGuid == Guid.Empty; j++)
                            {
                                ILogicQueryItem l_queryItem = l_Query.QueryList[j];
                                if (l_queryItem.ListParams.Contains(l_paramGuid))
                                {
                                    // The break only leaves the item loop; the outer loop then
                                    // stops because l_answerGuid is no longer empty, unless the
                                    // answer's own Guid is empty.
                                    l_answerGuid = l_queryItem.UserAnswer.Guid;
                                    break;
                                }
                            }
                        }
                    }

                    l_ret = new ReturnCodeGeneric<Guid>(ReturnCode.OK, l_answerGuid);
                }
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
            }

            return l_ret;
        }

        public ReturnCodeGeneric<Guid> GetAnswer(List<ILogicQuery> _QueryList, Guid _queryTypeId)
        {
            ReturnCodeGeneric<Guid> l_ret;

            try
            {
                Guid l_answerGuid = Guid.Empty;

                for (int i = 0; i < _QueryList.Count && l_answerGuid == Guid.Empty; i++)
                {
                    ILogicQuery l_Query = _QueryList[i];
                    if (l_Query.Guid == _queryTypeId)
                    {
                        // A matching query with no items ends the search, and OK is returned with
                        // Guid.Empty.
                        if (l_Query.QueryList.Count <= 0)
                        {
                            break;
                        }
                        else if (l_Query.QueryList.Count > 1)
                        {
                            // More than one item is logged with the current stack trace but does
                            // not stop the call; the first item's answer is still returned.
                            InfraStaticPublic.Instance.Log.AddException
                            (
                                m_LogType, 
                                String.Format("There is more than 1 query item for question {0}, the \"GetAnswer(List<ILogicQuery> _QueryList, Guid _queryTypeId)\" call expect only one query item to be accurate. The complete callStack:\n {1}", _queryTypeId, System.Environment.StackTrace)
                            );
                        }

                        // A null UserAnswer here throws; the exception is logged and Guid.Empty is
                        // returned.
                        l_answerGuid = l_Query.QueryList[0].UserAnswer.Guid;
                        break;
                    }
                }

                // When no query has the requested type, the result is also OK with Guid.Empty, the
                // same as a matching query with no items.
                l_ret = new ReturnCodeGeneric<Guid>(ReturnCode.OK, l_answerGuid);
            }
            catch (Exception l_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_ex);
                l_ret = new ReturnCodeGeneric<Guid>(Guid.Empty);
            }

            return l_ret;
        }
    }
}
