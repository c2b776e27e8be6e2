using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

using TORBETOR.IPDirector.Controler.CtrlFilter;


namespace TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL
{
    /// <summary>
    /// Not marked internal, but an interface declared in a namespace with no modifier is internal
    /// anyway.
    /// </summary>
    interface ICtrlLogicIPBrowseConfigurationSLInternal : ICtrlLogicIPBrowseConfigurationSL 
    {
        /// <summary>
        /// Get the complete list of the clip fields for this user (all managed fields of type 'Clip')
        /// </summary>
        ReturnCodeGeneric<ILogicIPBrowseSelectedColumn[]> GetIPBrowseMadFields(CtrlDataGridDisplayMode _displaymode);
    }
}
