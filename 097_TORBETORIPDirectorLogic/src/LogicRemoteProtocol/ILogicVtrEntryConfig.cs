/*
 * Contract for a VTR entry's settings: serial-port values kept as strings, an ID, a name and a
 * description, the recorder's number and serial number, and its own Clone and Equals.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    interface ILogicVtrEntryConfig
    {
        #region IClonable similar

        ILogicVtrEntryConfig Clone();

        #endregion

        #region IEquatable similar

        /// <summary>
        /// Redeclared with new so that equality is a named member of this contract, not only the
        /// Equals inherited from object.
        /// </summary>
        new bool Equals(object obj);

        #endregion

        #region Data

        string BaudRate { get; set; }
        string ComPort { get; set; }
        string DataBits { get; set; }
        string Description { get; set; }
        int ID { get; set; }
        string Name { get; set; }
        string Parity { get; set; }
        string StopBits { get; set; }

        int RecorderSerialNumber { get; set; }
        byte RecorderNumber { get; set; }

        #endregion
    }
}
