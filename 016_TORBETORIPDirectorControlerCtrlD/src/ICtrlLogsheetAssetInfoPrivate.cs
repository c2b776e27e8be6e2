/*
 * Merges the internal and public logsheet asset info contracts and adds a logic-typed property.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLogsheetAssetInfoPrivate: ICtrlLogsheetAssetInfoInternal, ICtrlLogsheetAssetInfo
    {
        /// <summary>
        /// Unlike most sibling interfaces, a setter is declared, so holders can replace this logic
        /// object.
        /// </summary>
        ILogicLogsheetAssetInfo SourceLogsheetAssetInfo { get; set; }        
    }
}
