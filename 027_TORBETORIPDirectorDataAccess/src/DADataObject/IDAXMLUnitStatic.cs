/*
 * Declares XML unit queries: units for streaming, with or without a serial number filter, the
 * first such unit's ID, units and names with a backup path, units to set offline, a unit's
 * fallback, and channel counts.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitStatic
    {
        ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsForStream();

        ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsForStream(List<uint> _xmlUnitSerialNums);

        /// <summary>
        /// The ID is nullable, so a successful result can still carry no unit.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDOfFirstXmlUnitForStream(List<uint> _xmlUnitSerialNums);

        ReturnCodeGeneric<List<string>> GetNamesWhereBackupPathIsNotEmpty();

        ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsFromBackupPath(string _backupPath);

        ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsToSetOffline(int _timeout);

        ReturnCodeGeneric<List<IDAXMLUnit>> GetXmlUnitsWhereBackupPathIsNotEmpty();

        ReturnCodeGeneric<IDAXMLUnit> GetFallbackXMLUnit(IDAXMLUnit _xmlUnit);

        ReturnCodeGeneric<List<IDAXMLUnitNbChannels>> GetNbChannels();
    }
}
