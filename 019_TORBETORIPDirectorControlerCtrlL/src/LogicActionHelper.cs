/*
 * Runs a logic action in two phases. First it walks the check object's question tree and gets each
 * unanswered question answered, by a message box or a caller-supplied CustomDisplayQuery delegate,
 * storing the answer on the question. Then it finds, by reflection, an Execute method on the
 * action manager that takes the check object and returns ReturnCodeGeneric<T>, and invokes it so
 * the action can read those answers. An answer can open sub-query lists keyed by its Guid, walked
 * recursively with a parameter list that filters which sub-questions apply. Failures are logged
 * rather than thrown.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Logic.LogicAction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    internal static class LogicActionHelper
    {
        #region private fields

        /// <summary>
        /// Log category for the entries this helper writes, except the unsupported-query message,
        /// which uses its own literal.
        /// </summary>
        private static string m_LogType = "CtrlLogicAction";

        #endregion private fields

        #region static private methods

        /// <summary>
        /// Loop each query and up to sub query are executed
        /// </summary>
        /// <param name="_parentWindowGuid"></param>
        /// <param name="_queries"></param>
        /// <param name="_customDisplayQueries"></param>
        /// <param name="_currentParams">when using a subQuery list, the current params pass manage the params to be passed to each method of OnCheckQuery</param>
        private static void DisplayQuery(Guid _parentWindowGuid, List<ILogicQuery> _queries, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, List<Guid> _currentParams = null, bool _ActivateOwner = true)
        {
            try
            {
                // The per-query overload catches its own exceptions, so one failing query does not
                // stop the others; this catch mainly covers a null _queries list.
                for (int i = 0; i < _queries.Count; i++)
                {
                    DisplayQuery(_parentWindowGuid, _queries[i], _customDisplayQueries, _currentParams, _ActivateOwner);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private static void DisplayQuery(Guid _parentWindowGuid, ILogicQuery _query, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, List<Guid> _currentParams, bool _ActivateOwner = true)
        {
            try
            {
                if (_query != null && _query.QueryList != null && _query.QueryList.Count > 0)
                {
                    //Preset things
                    CustomDisplayQuery customDispatcher = null;
                    // A custom dispatcher is looked up by the query's Guid; when found, it
                    // replaces the message box for every question in this query.
                    bool hasCustomDispatcher = (_customDisplayQueries != null && _customDisplayQueries.TryGetValue(_query.Guid, out customDispatcher));

                    ReturnCodeGeneric<List<ICtrlAnswerItem>> buttonToDisplay = null;
                    ICtrlAnswerItem defaultAnswer = null;

                    //The Button List menu are everywhere the same so retreive it and give it to the method call if user does not provide you its own
                    buttonToDisplay = GetFreeButtonList(_query);
                    // Buttons and the default are built once per query from its full answer list.
                    // GetDefaultAnswer falls back to the first button, so an empty list makes it
                    // throw and the query ends in the catch below.
                    defaultAnswer = GetDefaultAnswer(_query, buttonToDisplay.ReturnValue);

                    // Questions are shown only when building the button list succeeded; otherwise
                    // the query is logged as unsupported.
                    if (buttonToDisplay)
                    {
                        // Declared outside the loop so an answer marked IsGeneralizable carries
                        // over. For example, if the user picks such an answer on question 1 of 3,
                        // questions 2 and 3 receive the same answer without being shown.
                        ILogicAnswerItem result = null;
                        for (int i = 0; i < _query.QueryList.Count; i++)
                        {
                            // Questions that already hold an answer are skipped, so walking the
                            // tree again only asks what is still open.
                            if (_query.QueryList[i].UserAnswer == null)
                            {

                                List<Guid> actualParams = null;//No parent params list
                                // At the top level, each question's own ListParams become the
                                // parameters handed to its sub-queries.
                                if (_currentParams == null)//No params were pass so far so I pass the one of my own
                                {
                                    actualParams = _query.QueryList[i].ListParams;
                                }
                                else//Get the params that math the one that my parent pass
                                {//was in my level&parent level. Second param erase the first one
                                    // In a sub-query, a question applies only if its ListParams
                                    // share at least one Guid with the parent's list. For example,
                                    // parent {A,B} and question {B,C} match, while question {C} is
                                    // skipped. The parent's full list, not the intersection, is
                                    // then passed further down.
                                    if (!_query.QueryList[i].ListParams.Intersect(_currentParams).Any())
                                    {
                                        continue;
                                    }
                                    actualParams = _currentParams;
                                }


                                if (result == null || !result.IsGeneralizable)//if previous question were not generalizable
                                {
                                    if (hasCustomDispatcher)//Use the custom dispatcher
                                    {
                                        // The delegate receives the question, whether it is the
                                        // last in the list, the query Guid and the full answer
                                        // list; whatever it returns is stored as the answer.
                                        result = customDispatcher(_parentWindowGuid, _query.QueryList[i], i == (_query.QueryList.Count - 1), _query.Guid, _query.AnswerList);
                                    }
                                    else//just view the message and get the user answers
                                    {
                                        // On the last question, generalizable answers that are not
                                        // default are dropped, because no later question in this
                                        // list could reuse them.
                                        if (i == (_query.QueryList.Count - 1)) buttonToDisplay = GetFreeButtonList(_query, true);//Remove question mark on last of a list

                                        ICtrlAnswerItem respond = CtrlViewDispatcher.Instance.Show(_parentWindowGuid, _query.QueryList[i].Description, _query.QueryList[i].Title, buttonToDisplay.ReturnValue, defaultAnswer, CtrlMessageBoxOptions.MessageOnly, MessageBoxImage.Question, _ActivateOwner);
                                        // Maps the clicked button back to the query's logic answer
                                        // by Guid; an empty or unmatched Guid yields null.
                                        result = GetAnswerByCtrlAnswerItem(_query, respond);
                                    }
                                }

                                // The answer is stored even when it is null or carried over from
                                // an earlier generalizable answer. A null answer also ends any
                                // carry-over, so the next question is shown.
                                _query.QueryList[i].UserAnswer = result;
                                //if you have a result and you have a sub query list containing the answer
                                List<ILogicQuery> querySubList;
                                // Sub-queries are keyed by the chosen answer's Guid. The recursive
                                // call does not pass _ActivateOwner, so sub-queries use its
                                // default of true.
                                if (result != null && _query.SubQueryList != null && _query.SubQueryList.Count > 0 && _query.SubQueryList.TryGetValue(result.Guid, out querySubList) && querySubList != null && querySubList.Count > 0)
                                {
                                    //Call the sub query list at the end
                                    //  | Recursive call if q has sub queries
                                    //  v
                                    DisplayQuery(_parentWindowGuid, querySubList, _customDisplayQueries, actualParams);
                                }
                            }
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddCritical("LogicActionBase", "Query not supported : " + _query.Guid.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// These convenience overloads fill in what the caller left out: no custom display table,
        /// and owner activation true and silent mode false unless given.
        /// </summary>
        public static ReturnCodeGeneric<T> Execute<T>(Type _CallerType, Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _SilentMode = false)
        {
            return Execute<T>(_CallerType, _parentWindowGuid, _actionBase, _actionCheck, null, true, _SilentMode);
        }

        public static ReturnCodeGeneric<T> Execute<T>(Type _CallerType, Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _ActivateOwner, bool _SilentMode = false)
        {
            return Execute<T>(_CallerType, _parentWindowGuid, _actionBase, _actionCheck, null, _ActivateOwner, _SilentMode);
        }

        public static ReturnCodeGeneric<T> Execute<T>(Type _CallerType, Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries)
        {
            return Execute<T>(_CallerType, _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries, true, false);
        }


        public static ReturnCodeGeneric<T> Execute<T>(Type _CallerType, Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _ActivateOwner, bool _SilentMode)
        {
            // Starts as NOT_OK with default(T); the caller gets this back on every failure path
            // below, including exceptions.
            ReturnCodeGeneric<T> returnCode = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));

            try
            {
                object resultByReflexion;

                Type typeAction = _actionBase == null ? null : _actionBase.GetType();
                Type typeControl = _actionCheck == null ? null : _actionCheck.GetType();

                // Looks up a public Execute method on the action manager's runtime type that takes
                // the check object's runtime type. Nothing is looked up when either object is
                // null.
                MethodInfo methodAction = (_actionCheck == null || typeAction == null) ? null : typeAction.GetMethod("Execute", new Type[] { typeControl });
                if (typeAction == null)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Action manager not found! (called from: " + _CallerType.Name + ")");
                }
                else if (typeControl == null)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Action check type not found! (called from: " + _CallerType.Name + ")");
                }
                else if (methodAction == null || !methodAction.ReturnType.IsGenericType || methodAction.ReturnType != typeof(ReturnCodeGeneric<T>))
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Method << " + typeof(ReturnCodeGeneric<T>).FullName + " Execute(" + typeControl.Name + " _checkParams) >> not found on: " + typeAction + " (called from: " + _CallerType.Name + ")");
                }
                else
                {
                    // Unless silent, all questions are answered before the action runs, because
                    // the action reads the stored UserAnswer values. In silent mode they keep
                    // whatever they already held.
                    if (!_SilentMode)
                    {
                        //Check query and ask information from user ==> DO DISPLAY UNTIL DONE
                        DisplayQuery(_parentWindowGuid, _actionCheck.QueryList, _customDisplayQueries, null, _ActivateOwner);
                    }

                    //Prepare action use the datas churned by previous actions
                    resultByReflexion = methodAction.Invoke(_actionBase, new object[] { _actionCheck });

                    // An exception thrown inside the invoked Execute reaches the catch below
                    // wrapped in a TargetInvocationException, with the real error as its inner
                    // exception.
                    if (resultByReflexion == null)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Method << " + typeof(ReturnCodeGeneric<T>).FullName + " Execute(" + typeControl.Name + " _checkParams) >> on: " + typeAction.FullName + " returned a null return code !!!");
                    }
                    else
                    {
                        ReturnCodeGeneric<T> typedResult = resultByReflexion as ReturnCodeGeneric<T>;//on essai de transtyper le résultat renvoyé par le reflexion pour être sûr que ce soit du type attendu

                        if (typedResult == null)
                        {
                            InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Action Execute return type not found! (Got: " + resultByReflexion.GetType().FullName + ", expected: " + typeof(ReturnCodeGeneric<T>).FullName + ")");
                        }
                        else
                        {
                            returnCode = typedResult;

                            // A failed result from the action is logged but still returned
                            // unchanged, so the caller sees the action's own code and value.
                            if (!returnCode)
                            {
                                string TTypeName = typeof(T).FullName;
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Action's (" + TTypeName + ") execution result is: " + returnCode.ToString());
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The caller gets the initial NOT_OK code, or the
                // action's result if it was already stored.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnCode;
        }

        /// <summary>
        /// Builds one control-layer button per logic answer, in answer-list order. With
        /// _removeGeneralizableAnswer set, answers that are generalizable and not default are left
        /// out. For example, from Yes, No, Yes to all (generalizable) and No to all (generalizable,
        /// default), only Yes, No and No to all remain.
        /// </summary>
        private static ReturnCodeGeneric<List<ICtrlAnswerItem>> GetFreeButtonList(ILogicQuery _query, bool _removeGeneralizableAnswer = false)
        {
            ReturnCodeGeneric<List<ICtrlAnswerItem>> returnCode = new ReturnCodeGeneric<List<ICtrlAnswerItem>>(new List<ICtrlAnswerItem>());

            try
            {
                // A null or empty answer list returns an empty list without setting the return
                // code to OK.
                if (_query != null && _query.AnswerList != null && _query.AnswerList.Count > 0)
                {
                    for (int i = 0; i < _query.AnswerList.Count; i++)
                    {
                        if (!_removeGeneralizableAnswer || !_query.AnswerList[i].IsGeneralizable || _query.AnswerList[i].IsDefault)
                        {
                            returnCode.ReturnValue.Add(CtrlFactoryInternal.Instance.CreateICtrlAnswerItem("GetButtonList", _query.AnswerList[i]));
                        }
                    }

                    // If filtering removed every answer, the error is logged and the unfiltered
                    // list is built instead, so the last question still has buttons.
                    if (_removeGeneralizableAnswer && returnCode.ReturnValue.Count <= 0)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "After removing all generalizable answer there is no more answer to display --> please correct answer list for query id:" + _query.Guid);
                        returnCode = GetFreeButtonList(_query);
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return returnCode;
        }

        /// <summary>
        /// Returns the first logic answer whose Guid equals the clicked button's Guid. A response
        /// carrying Guid.Empty yields null without logging. A non-empty Guid with no match logs an
        /// error and yields null. A null respond also ends in the catch and yields null.
        /// </summary>
        private static ILogicAnswerItem GetAnswerByCtrlAnswerItem(ILogicQuery _query, ICtrlAnswerItem respond)
        {
            ILogicAnswerItem answerItem = null;

            try
            {
                //No support for default id because it should be removed from ilogic and use the one defined in ilogicmngt action at the end process
                if (respond.Guid != Guid.Empty)
                {
                    for (int i = 0; i < _query.AnswerList.Count && answerItem == null; i++)
                    {
                        if (_query.AnswerList[i].Guid == respond.Guid)
                        {
                            answerItem = _query.AnswerList[i];
                        }
                    }

                    if (answerItem == null)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("The respond from controller couldn't be translater to logic answer when processing query {0}, the provided respond was {1}", _query.Guid, respond.Guid));
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return answerItem;
        }

        /// <summary>
        /// Values combine by bitwise OR: YESNO is 0x03, YESNOALL is 0x0F, OKCANCEL is 0x30 and
        /// YESNOCANCEL is 0x23.
        /// </summary>
        [Flags]
        private enum eTypeAnswer : int
        {
            NULL = 0x00,

            YES = 0x01,
            NO = 0x02,
            YESNO = YES | NO,

            YESALL = 0x04,
            NOALL = 0x08,
            YESNOALL = YESNO | YESALL | NOALL,

            OK = 0x10,
            CANCEL = 0x20,
            OKCANCEL = OK | CANCEL,

            YESNOCANCEL = YESNO | CANCEL
        }

        /// <summary>
        /// Returns the first button flagged IsDefault. A second default logs an error and stops the
        /// scan, keeping the first. With no default, an error is logged and the first button is
        /// used. On an empty list First throws, and the calling DisplayQuery catches it.
        /// </summary>
        private static ICtrlAnswerItem GetDefaultAnswer(ILogicQuery _query, List<ICtrlAnswerItem> answerType)
        {
            ICtrlAnswerItem defaultAnswer = null;

            foreach (ICtrlAnswerItem IinternalCtrlAnswerItem in answerType)
            {
                if (IinternalCtrlAnswerItem.IsDefault)
                {
                    if (defaultAnswer == null)
                    {
                        defaultAnswer = IinternalCtrlAnswerItem;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("The query {0} has more than one default answer --> please fix this!", _query.Guid));
                        break;
                    }
                }
            }

            if (defaultAnswer == null)
            {
                InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("The query {0} has no default answer --> please fix this!", _query.Guid));
                defaultAnswer = answerType.First();
            }


            return defaultAnswer;
        }

        #endregion private methods
    }
}
