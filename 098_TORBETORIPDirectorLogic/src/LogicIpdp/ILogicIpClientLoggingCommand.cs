/*
 * Declares association checks sent to one machine and application; each returns a ReturnCode and
 * yields a uint ticket.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicLogging;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientLoggingCommand
    {
        ReturnCode CheckAssociation(uint _MachineID, LogicSocketStaticType _ApplicationID, LogicAssociationType _IdSqlType, int _IdSql, out uint _Ticket);
        /// <summary>
        /// This overload names the pair by an asset ID and a logsheet ID instead of an association
        /// type and one ID.
        /// </summary>
        ReturnCode CheckAssociation(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetID, int _LogsheetID, out uint _Ticket);
    }
}
