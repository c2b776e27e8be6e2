/*
 * Joins ICtrlKeywordGridTabInternal and ICtrlKeywordGridTab into one assembly-internal interface
 * with read-only access to an ILogicKeywordGridTab.
 */
using System.IO.Compression;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlKeywordGridTabPrivate : ICtrlKeywordGridTabInternal, ICtrlKeywordGridTab
    {
        ILogicKeywordGridTab SourceKeywordGridTab { get; }
    }
}
