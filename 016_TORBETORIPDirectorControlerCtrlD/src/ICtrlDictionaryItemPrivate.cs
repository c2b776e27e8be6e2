/*
 * Merges the internal and public dictionary-item controller contracts into one assembly-internal
 * interface and adds read-only access to an ILogicKeywordTreeElem.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Dictionarys Key/Value Mapped
    /// Interface
    /// </summary>
    internal interface ICtrlDictionaryItemPrivate : ICtrlDictionaryItemInternal, ICtrlDictionaryItem
    {
        ILogicKeywordTreeElem SourceDictionaryItem { get; }
    }
}
