/*
 * Combines ICtrlUserInternal and ICtrlUser into one interface visible only inside this assembly.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Xml.Schema;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Privat Controller Logic-Relation
    /// </summary>
    internal interface ICtrlUserPrivate: ICtrlUserInternal, ICtrlUser
    {
        /// <summary>
        /// Only a getter is declared, so holders of this interface can read the ILogicUser but
        /// cannot replace it through it.
        /// </summary>
        ILogicUser SourceUser { get; }        
    }
}
