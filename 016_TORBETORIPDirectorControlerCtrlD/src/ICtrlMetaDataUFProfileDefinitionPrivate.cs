/*
 * Combines the internal and public user-frame profile definition contracts into one interface
 * visible only inside this assembly.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private Controller for UF Profile Definition
    /// </summary>
    internal interface ICtrlMetaDataUFProfileDefinitionPrivate: ICtrlMetaDataUFProfileDefinitionInternal, ICtrlMetaDataUFProfileDefinition
    {
        /// <summary>
        /// Has a setter as well as a getter, so the ILogicMetaDataUFProfileDefinition can be
        /// replaced through this interface.
        /// </summary>
        ILogicMetaDataUFProfileDefinition SourceMetaDataUFProfileDefinition { get; set; }
    }
}
