/*
 * Declares Returncode, an empty class with no fields or methods, in the CtrlLogic interfaces
 * namespace.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSL;
using TORBETOR.IPDirector.Controler.CtrlLogicBinSL;
using TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL;

namespace TORBETOR.IPDirector.Controler.Interfaces.CtrlLogic
{
    class Returncode
    {
    }
}
