/*
 * Three Filter values, NAME=0, DESCRIPTION=1, NAMEANDDESCRIPTION=2, by declaration order.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL
{
    public enum Filter
    {
        NAME,
        DESCRIPTION,
        NAMEANDDESCRIPTION
    }
}
