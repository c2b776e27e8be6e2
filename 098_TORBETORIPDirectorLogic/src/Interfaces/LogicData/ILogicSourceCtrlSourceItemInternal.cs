/*
 * Extends the public source-control source item contract with a conversion into its data-access
 * object.
 */
namespace TORBETOR.IPDirector.Logic.Interfaces.LogicData
{
    internal interface ILogicSourceCtrlSourceItemInternal
        :TORBETOR.IPDirector.Logic.LogicData.ILogicSourceCtrlSourceItem
    {
        TORBETOR.IPDirector.DataAccess.DADataObject.IDASourceCtrlSourceItem ToDA();
    }
}
