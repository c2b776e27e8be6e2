/*
 * Describes a cloneable drag-and-drop payload that holds a set of dragged keyword grid elements
 * together with a grid id.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicKeywordGridElemsDragDrop
    /// <summary>
    /// Interface for ddelement
    /// </summary>
    internal interface ILogicKeywordGridElemsDragDrop : ICloneable
    {
        #region Properties

        /// <summary>
        /// Holds one entry per dragged keyword grid element, each with its key, tab, number and
        /// colours.
        /// </summary>
        ILogicKeywordGridElemDragDrop[] DDKeywordItems { get; }

        /// <summary>
        /// grid id
        /// </summary>
        int GridId { get; }

        #endregion

    }
    #endregion
}
