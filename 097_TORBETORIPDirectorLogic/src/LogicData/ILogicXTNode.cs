/*
 * Declares one XT node: state flags (expanded, selected, active), identity (serial number, names,
 * routing machine number), byte-coded user count, state, storage, machine and SDTI settings.
 * Warning, Mode and NetworkID are read-only.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XTNode offers through this interface.
    /// </summary>
    internal interface ILogicXTNode
    {
        bool Expanded { get; set; }
        bool Selected { get; set; }
        bool IsActiveNode { get; set; }
        bool Warning { get; }
        uint SerialNumber { get; set; }
        string Name { get; set; }
        byte NumUser { get; set; }
        byte State { get; set; }
        byte TypeStorage { get; set; }
        byte TypeMachine { get; set; }
        byte TypeSDTI { get; set; }
        /// <summary>
        /// SpeedSDTI is a short, while the other SDTI settings are bytes.
        /// </summary>
        short SpeedSDTI { get; set; }
        byte AccessOnlyViaSDTI { get; set; }
        uint RoutageMachineNum { get; set; }
        string XTName { get; set; }
        CIPRemoteConstants.Mode Mode { get; }
        int NetworkID { get; }
        /// <summary>
        /// Equals takes an ILogicXTNode, but this interface does not extend IEquatable as
        /// ILogicUser does.
        /// </summary>
        bool Equals(ILogicXTNode other);
    }
}
