/*
 * Parameter interfaces for the keyword manager's actions, each extending ILogicActionParamsBase
 * and carrying the arguments of one Create...Action method. The load-file execute interface also
 * exposes the keyword values the action produces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    /// <summary>
    /// Mirrors the fullest CreateInsertKeywordAction overload; the shorter overloads omit KeywordPK
    /// and BroadcastUpdate.
    /// </summary>
    internal interface ILogicInsertKeywordParams : ILogicActionParamsBase
    {
        int KeywordTreeID { get; set; }
        string NewKeywordValue { get; set; }
        ILogicNestedSetTreeNode<ILogicKeywordTreeElem> ParentNode { get; set; }
        /// <summary>
        /// The node before which the new keyword is inserted, under ParentNode.
        /// </summary>
        ILogicNestedSetTreeNode<ILogicKeywordTreeElem> PreviousNode { get; set; }
        /// <summary>
        /// The existing keyword to use for the insert, if there is one.
        /// </summary>
        int KeywordPK { get; set; }
        bool BroadcastUpdate { get; set; }
        Guid CallerGuid { get; set; }
    }
    internal interface ILogicUpdateKwColorParams : ILogicActionParamsBase
    {
        /// <summary>
        /// BackColor and ForeColor are applied together to every element in Elems.
        /// </summary>
        System.Drawing.Color BackColor { get; set; }
        System.Drawing.Color ForeColor { get; set; }
        ILogicKeywordGrid Grid { get; set; }
        IList<ILogicKeywordGridElem> Elems { get; set; }
    }
    internal interface ILogicUpdateKeywordGridTabRowColParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
        /// <summary>
        /// Rows and Columns are bytes, so each is limited to 0–255.
        /// </summary>
        byte Rows { get; set; }
        byte Columns { get; set; }
    }
    internal interface ILogicRemoveNumsInTabsFromKeywordGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
        IList<ILogicKeywordGridDeleteInfo> ToDelete { get; set; }
    }
    internal interface ILogicPasteKeywordFromKeywordGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
        /// <summary>
        /// Position of the first pasted element on the page given by OnPageNumber.
        /// </summary>
        int PasteAtStartingNum { get; set; }
        ILogicKeywordGridElemsDragDrop ToPaste { get; set; }
        byte OnPageNumber { get; set; }
    }
    internal interface ILogicUpdateKeywordGridCellsParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
        List<ILogicKeywordGridElem> ElemsToUpdate { get; set; }
    }
    internal interface ILogicUpdateDictionaryParams : ILogicActionParamsBase
    {
        ILogicKeywordTree KwTree { get; set; }
        string Name { get; set; }
        string Description { get; set; }
    }
    internal interface ILogicUnLockKeywordGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
    }
    internal interface ILogicUnLockKeywordDictionaryParams : ILogicActionParamsBase
    {
        int DictionaryId { get; set; }
    }
    internal interface ILogicUpdateKeywordGridParams : ILogicActionParamsBase
    {
        /// <summary>
        /// An int id, although CreateUpdateKeywordGridAction receives a grid object.
        /// </summary>
        int GridID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string ThirdPartyID { get; set; }
        /// <summary>
        /// Whether ThirdPartyID should be written; the overload without a third-party id has no
        /// value to apply.
        /// </summary>
        bool UpdateThirdPartyID { get; set; }
    }
    internal interface ILogicSetKeywordTypeParams : ILogicActionParamsBase
    {
        IList<ILogicKeyword> Keywords { get; set; }
        CIPRemoteConstants.KeywordType Type { get; set; }
    }
    internal interface ILogicRenamePageParams : ILogicActionParamsBase
    {
        /// <summary>
        /// GridId and TabId are plain ids, matching CreateRenamePageAction's int arguments.
        /// </summary>
        int GridId { get; set; }
        int TabId { get; set; }
        string NewPageName { get; set; }
    }
    internal interface ILogicRenameKeywordParams : ILogicActionParamsBase
    {
        /// <summary>
        /// The keyword to rename is identified by its current string value, not by an id.
        /// </summary>
        string Oldvalue { get; set; }
        string Newvalue { get; set; }
    }
    internal interface ILogicLockKeywordGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
    }
    internal interface ILogicLockKeywordDictionaryParams : ILogicActionParamsBase
    {
        ILogicKeywordTree Dictionary { get; set; }
        Guid CallerGuid { get; set; }
    }
    internal interface ILogicMoveDictionaryNodeParams : ILogicActionParamsBase
    {
        ILogicKeywordTree sourceItem { get; set; }
        /// <summary>
        /// Filled from the _KeywordToMove argument of CreateMoveDictionaryNodeAction.
        /// </summary>
        ILogicKeywordTreeElem KeywordToCopyMove { get; set; }
        ILogicKeywordTreeElem ParentNode { get; set; }
        ILogicKeywordTreeElem PreviousNode { get; set; }
        Guid ParentWindowGuid { get; set; }
        /// <summary>
        /// When true, the node is duplicated instead of moved.
        /// </summary>
        bool Duplicate { get; set; }
    }
    internal interface ILogicLoadKeywordFileParams : ILogicActionParamsBase
    {
        string FileName { get; set; }

    }
    internal interface ILogicLoadKeywordFileExecute : ILogicActionExecuteBase<ILogicLoadKeywordFileParams, ILogicLoadKeywordFileCheck, IEmpty>
    {
        /// <summary>
        /// The same type as the _KeywordsValues argument of CreateImportKeywordAction.
        /// </summary>
        List<string> KeywordsValues { get; set; }

    }
}
