using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One floating licence seat held by a machine for an application and module.
    /// </summary>
    internal interface IDAFloatingLicence : IDADataObjectBase<IDAFloatingLicence>
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
        {
            get;
        }

        /// <summary>
        /// Gets the application ID.
        /// </summary>
        /// <value>The application ID.</value>
        DataPrimitif<int> ApplicationID
        {
            get;
        }

        /// <summary>
        /// Gets the module ID.
        /// </summary>
        /// <value>The module ID.</value>
        DataPrimitif<int> ModuleID
        {
            get;
        }

        /// <summary>
        /// Gets the machine ID.
        /// </summary>
        /// <value>The machine ID.</value>
        DataPrimitif<int> MachineID
        {
            get;
        }

        /// <summary>
        /// Gets the name of the machine.
        /// </summary>
        /// <value>The name of the machine.</value>
        DataPrimitif<string> MachineName
        {
            get;
        }

        /// <summary>
        /// Gets the watchdog.
        /// </summary>
        /// <value>The watchdog.</value>
        DataPrimitif<DateTime> Watchdog
        {
            // Last heartbeat time; a seat is treated as in use by how recent this value is.
            get;
        }

    }
}
