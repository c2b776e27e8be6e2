/*
 * Exposes a single byte that holders can both read and overwrite through the interface.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    internal interface ICtrlByteRef
    {
        //////////////////////////////////////
        // GETTER SETTER PUBLIC
        //////////////////////////////////////

        byte Value { get; set; }
    }
}
