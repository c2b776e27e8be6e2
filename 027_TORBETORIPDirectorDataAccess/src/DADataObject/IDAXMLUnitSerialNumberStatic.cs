/*
 * Declares a query for serial number entries to set offline after a timeout, and a bulk update of
 * their last status timestamps.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitSerialNumberStatic
    {
        ReturnCodeGeneric<List<IDAXMLUnitSerialNumber>> GetXmlUnitSerialNumbersToSetOffline(int _timeout);
        ReturnCode UpdateXMLUnitSerialNumbersXFileLastStatusUpdate(List<IDAXMLUnitSerialNumber> _XMLUnitSerialNumbers);
    }
}
