/*
 * Declares the pairing of an XML unit ID with an LSM serial number, with the two XFile
 * status-update times also found on ILogicXMLUnit. From takes an IDAXMLUnitSerialNumber, To
 * returns one, and Clone and Equals copy and compare.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XMLUnitSerialNumber offers through this interface.
    /// </summary>
    internal interface ILogicXMLUnitSerialNumber
    {
        DataPrimitif<int> XMLUnitID { get; }
        DataPrimitif<uint> LSMSerialNum { get; }
        DataPrimitif<DateTime> XFileLastStatusUpdate { get; }
        DataPrimitif<DateTime> XFileDBLastStatusUpdate { get; }
        /// <summary>
        /// XFileDBLastStatusUpdate_Update is a separate bool wrapper next to the DateTime of the
        /// same name.
        /// </summary>
        DataPrimitif<bool> XFileDBLastStatusUpdate_Update { get; }
        void From(IDAXMLUnitSerialNumber _daObject);
        IDAXMLUnitSerialNumber To();
        object Clone();
        bool Equals(ILogicXMLUnitSerialNumber other);
    }
}
