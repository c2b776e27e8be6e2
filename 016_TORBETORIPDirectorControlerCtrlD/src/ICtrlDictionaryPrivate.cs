/*
 * Joins ICtrlDictionaryInternal and ICtrlDictionary and adds a get-only property that returns an
 * ILogicKeywordTree.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDictionaryPrivate : ICtrlDictionaryInternal, ICtrlDictionary
    {
        ILogicKeywordTree SourceDictionary { get; }
    }
}
