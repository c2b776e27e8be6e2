/*
 * Combines ICtrlLogsheetRelevantMediaInternal and ICtrlLogsheetRelevantMedia into one interface
 * that code outside this assembly cannot name.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using System.Xml.Serialization;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLogsheetRelevantMediaPrivate: ICtrlLogsheetRelevantMediaInternal, ICtrlLogsheetRelevantMedia
    {
        /// <summary>
        /// Get-only, so the ILogicLogsheetRelevantMedia is readable here but not reassignable.
        /// </summary>
        ILogicLogsheetRelevantMedia SourceLogsheetRelevantMedia { get; }
    }
}
