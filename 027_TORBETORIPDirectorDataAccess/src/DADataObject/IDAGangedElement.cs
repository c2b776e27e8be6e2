using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Class representing all the ganged element.
    /// </summary>
    /// <typeparam name="T">T</typeparam>
    internal interface IDAGangedElement<T> where T : IDAGangable<T>
    {
        #region Properties

        /// <summary>
        /// Gets the MSListPos.
        /// </summary>
        byte? MSListPos
        {
            // Null when the element is in no slider list.
            get;
        }

        /// <summary>
        /// Gets the FillKeyElementList.
        /// </summary>
        List<IDALinkedTreeFillKeyElement<T>> FillKeyElements
        {
            get;
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Get all the Linked children Element
        /// </summary>
        /// <returns>List of IDALinkedTreeElement</returns>
        List<IDALinkedTreeElement<T>> GetElements();

        #endregion Public methods
    }
}
