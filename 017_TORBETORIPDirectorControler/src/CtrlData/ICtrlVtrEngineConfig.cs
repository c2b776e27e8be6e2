using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlVtrEngineConfig
    /// </summary>
    internal interface ICtrlVtrEngineConfig
    {
        /// <summary>
        /// Gets ou sets true is a physial AVH is connected, false otherwise
        /// </summary>
        bool IsAvhPresent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ou sets true if the Vtr Engine is installed otherwise false
        /// </summary>
        bool IsInstalled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ou sets in a array of 32 bytes, the mapping between the logical ID in the Grid and the physical ID
        /// </summary>
        byte[] MatricePhysicalToLogical
        {
            // The array must hold 32 entries, one for each logical grid position, each giving the
            // physical ID it maps to.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the status of one element of a xCollectionç
        /// </summary>
        CtrlEnumStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ou sets the software version of the Vtr Engine
        /// </summary>
        string Version
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the list of configuration of Vtr Entries.
        /// </summary>
        ICtrlObservableCollection<ICtrlVtrEntryConfig> VtrEntries
        {
            // The entry collection cannot be replaced; add or remove entries inside it.
            get;
        }
    }

}
