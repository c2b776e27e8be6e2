/*
 * Declares the XML unit notifications, each as a targeted form addressed by machine ID and
 * application socket type plus a Broadcast form that drops those two parameters. Appear and
 * disappear carry the unit ID and an LSM serial number, while a warning change carries an
 * IDAXMLUnitWarnings object.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region ILogicIpClientXMLUnitNotify
    interface ILogicIpClientXMLUnitNotify
    {
        ReturnCode XMLUnitAppeared(uint _MachineID, LogicSocketStaticType _ApplicationID, int _XMLUnitID, uint _LSMSerialNum);
        ReturnCode BroadcastXMLUnitAppeared(int _XMLUnitID, uint _LSMSerialNum);

        ReturnCode XMLUnitDisappeared(uint _MachineID, LogicSocketStaticType _ApplicationID, int _XMLUnitID, uint _LSMSerialNum);
        ReturnCode BroadcastXMLUnitDisappeared(int _XMLUnitID, uint _LSMSerialNum);

        ReturnCode XMLUnitWarningChanged(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAXMLUnitWarnings _warnings);
        ReturnCode BroadcastXMLUnitWarningChanged(IDAXMLUnitWarnings _warnings);
      }
    #endregion
}
