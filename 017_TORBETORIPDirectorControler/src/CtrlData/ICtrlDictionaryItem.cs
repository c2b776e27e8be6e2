/*
 * A cloneable keyword exchange entry that also records its parent id, keyword tree id, keyword id
 * and selection state.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDictionaryItem : ICtrlExchangeKeyword, ICloneable
    {
        int ParentID { get; set; }
        int KeywordTreeID { get; set; }
        int KWID { get; set; }
        bool IsSelected { get; set; }
    }
}
