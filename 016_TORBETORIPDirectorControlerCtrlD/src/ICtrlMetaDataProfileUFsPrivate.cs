/*
 * Merges the internal and public user-frame profile list contracts and adds two settable members.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Privat Controller on UserFrame
    /// Controller Logic Relation
    /// </summary>
    internal interface ICtrlMetaDataProfileUFsPrivate : ICtrlMetaDataProfileUFsInternal, ICtrlMetaDataProfileUFs
    {
        /// <summary>
        /// Both getter and setter are declared, so holders of this interface can swap the
        /// ILogicMetaDataProfileUFs.
        /// </summary>
        ILogicMetaDataProfileUFs SourceMetaDataProfileUFs { get; set; }
        /// <summary>
        /// A plain settable int kept alongside the logic object, readable and writable through this
        /// interface.
        /// </summary>
        int UFProfileDefinitionID { get; set; }
    }
}
