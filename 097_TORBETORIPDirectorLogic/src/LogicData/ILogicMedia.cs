using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Media
    /// A single source
    /// </summary>
    interface ILogicMedia : ICloneable, IEquatable<ILogicMedia>
    {
        #region Properties

        /// <summary>
        /// Gets the name
        /// </summary>
        DataPrimitif<string> Name
        {
            // A single source; name and description are read-only.
            get;
        }

        /// <summary>
        /// Gets the description
        /// </summary>
        DataPrimitif<string> Description
        {
            get;
        }

        /// <summary>
        /// Gets or sets the source item ID.
        /// </summary>
        /// <value>
        /// The source item ID.
        /// </value>
        int SourceItemID
        {
            get;
            // Settable link to a source item.
            set;
        }

        #endregion Properties

        /// <summary>
        /// Determine if the Media is online.
        /// </summary>
        /// <returns><c>True</c> if it is online, otherwise <c>False</c>.</returns>
        bool IsOnline();
    }
}
