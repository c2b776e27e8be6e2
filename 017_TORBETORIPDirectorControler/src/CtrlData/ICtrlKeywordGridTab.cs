/*
 * One keyword grid tab, holding its elements in an ObservableDictionary keyed by int, with its
 * grid's ID, a name and a byte number.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlKeywordGridTab
    {
        int ID  { get; set; }
        ObservableDictionary<int, ICtrlKeywordGridElem> KeywordGridElems { get; set; }
        int KWGridID  { get; set; }
        string Name  { get; set; }
        Byte Number  { get; set; }
    }
}
