using System;

// using Infrastructure Library
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface utilisée par les DAFactory Primitif
    /// </summary>
    internal partial interface IDASynchroDBWatchDog
    {
        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif MasterStatus
        /// </summary>
        DataPrimitif<short> MasterStatus { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif DirectoryManagementMode
        /// </summary>
        DataPrimitif<short> DirectoryManagementMode { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif MachineName
        /// </summary>
        DataPrimitif<string> MachineName { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif NumRoutage
        /// </summary>
        DataPrimitif<int> NumRoutage { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif CydaRiaManagementMode
        /// </summary>
        DataPrimitif<short> CydaRiaManagementMode { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif WatchDog
        /// </summary>
        DataPrimitif<System.DateTime> WatchDog { get; }

        /// <summary>
        /// ObjetPertinatBase : propriété donnees Primitif XTManagementMode
        /// </summary>
        DataPrimitif<short> XTManagementMode { get; }

    }
}
