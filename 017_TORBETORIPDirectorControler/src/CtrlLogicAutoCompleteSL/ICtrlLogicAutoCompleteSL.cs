/*
 * Auto-complete logic contract. The three GetWordsStartingWith overloads take a prefix, a scope
 * and the requesting object, where the scope is an item-type mask, a single field, or an item type
 * with a user-field id. They return only a ReturnCode, while lists of results appear on this
 * interface through eResultReceived. GetLocalSearchStartingWith instead returns its result list
 * directly.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL
{
    internal interface ICtrlLogicAutoCompleteSL : ICtrlLogicActionSL
    {
        ReturnCode  GetWordsStartingWith(string _value, CtrlItemType _type, object _requestedBy);

        ReturnCode  GetWordsStartingWith(string _value, CtrlField _field, object _requestedBy);

        ReturnCode  GetWordsStartingWith(string _value, CtrlItemType _type, int _ufID, object _requestedBy);

        ReturnCodeGeneric<List<ICtrlAutoCompleteResult>> GetLocalSearchStartingWith(string _value, CtrlItemType _SearchType);

        /// <summary>
        /// List of results to an AutoComplete request 
        /// </summary>
        event IPEvent<object, ReturnCodeGeneric<List<ICtrlAutoCompleteResult>>>.IPEventEventHandler eResultReceived;
    }
}
