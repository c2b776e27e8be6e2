namespace TORBETOR.IPDirector.Logic.LogicManagingDuplicateChecker
{
    using System;
    using static RenlaNix.CIPRemoteConstants;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System.Collections.Concurrent;
    using System.Collections;
    using TORBETOR.IPDirector.DataAccess.DADataObject;

    /// <summary>
    /// Interface of <see cref="ILogicManagingDuplicateChecker"/>.
    /// </summary>
    internal interface ILogicManagingDuplicateChecker: IDisposable
    {
        /// <summary>
        /// Event of <see cref="ILogicManagingDuplicateChecker"/>.
        /// </summary>
        event IPEvent<ILogicManagingDuplicateChecker, ILogicManagingDuplicateEventArgs>.IPEventEventHandler eStatusChanged;

        /// <summary>
        /// Gets the duplicate state.
        /// </summary>
        /// <value>
        /// The duplicate state.
        /// </value>
        ManagingDuplicateCheckerStatus DuplicateStatus { get; }

        /// <summary>
        /// Gets or sets the ressource id. Usually the workgoup or node id.
        /// </summary>
        /// <value>
        /// The ressource id.
        /// </value>
        Int32 RessourceID { get; set; }

        /// <summary>
        /// Gets or sets the ressource name. Usually the workgoup or node name.
        /// </summary>
        /// <value>
        /// The ressource name.
        /// </value>
        String RessourceName { get; set; }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops this instance.
        /// </summary>
        void Stop();

        /// <summary>
        /// Gets or sets the type of the duplicate checker.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        ManagingDuplicateCheckerType Type { get; set; }
    }

    /// <summary>
    /// Interface of <see cref="ILogicManagingDuplicateEventArgs"/>.
    /// </summary>
    internal interface ILogicManagingDuplicateEventArgs
    {
        /// <summary>
        /// Gets or sets the info.
        /// </summary>
        /// <value>
        /// The info.
        /// </value>
        Hashtable Info { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        ManagingDuplicateCheckerStatus Status { get; set; }
    }

    /// <summary>
    /// Interface of <see cref="ILogicManagingDuplicateItem"/>.
    /// </summary>
    internal interface ILogicManagingDuplicateItem
    {
        /// <summary>
        /// Alive and Dead are read-only and paired with the settable AliveCount and DeadCount, so
        /// each state comes from its count.
        /// </summary>
        Boolean Alive { get; }
        
        Int32 AliveCount { get; set; }
        
        /// <summary>
        /// Write-only; the counter value itself cannot be read through this interface.
        /// </summary>
        Int32 Counter { set; }
        
        string DbIP { get; set; }

        string DbName { get; set; }
        
        Boolean Dead { get; }
        
        Int32 DeadCount { get; set; }

        ManagingDuplicateCheckerStatus DuplicateStatus { get; set; }

        String Path { get; set; }
        
        Int32 RessourceID { get; set; }
        
        /// <summary>
        /// Advances the item by one step, which fits updating the alive and dead counts.
        /// </summary>
        void Tick();

        /// <summary>
        /// Time stamp of the last recorded state of the instance.
        /// </summary>
        DateTime TimeStamp { get; set; }

        String Workgroup { get; set; }
    }
}
