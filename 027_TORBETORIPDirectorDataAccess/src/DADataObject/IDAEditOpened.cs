using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Marks an edit as open on one machine.
    /// </summary>
    internal interface IDAEditOpened : IDADataObjectBase<IDAEditOpened>
    {
        #region Members

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
        {
            get;
        }

        /// <summary>
        /// Gets the edit ID.
        /// </summary>
        /// <value>The edit ID.</value>
        DataPrimitif<int> EditID
        {
            get;
        }

        /// <summary>
        /// Gets the machine GUID.
        /// </summary>
        /// <value>The machine GUID.</value>
        DataPrimitif<Guid> MachineGUID
        {
            // Identifies which workstation holds the edit open; ClearOpened releases edits by this
            // value.
            get;
        }

        /// <summary>
        /// Gets the last update.
        /// </summary>
        /// <value>The last update.</value>
        DataPrimitif<DateTime> LastUpdate
        {
            get;
        }

        /// <summary>
        /// Gets the is dirty since.
        /// </summary>
        /// <value>The is dirty since.</value>
        DataPrimitif<DateTime> IsDirtySince
        {
            // Time the edit became dirty on that machine, kept apart from LastUpdate.
            get;
        }
        
        #endregion Members

    }

}
