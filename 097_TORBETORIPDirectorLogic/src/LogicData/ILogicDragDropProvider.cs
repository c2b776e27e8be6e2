using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Payload describing a dragged node; cloned through ICloneable.
    /// </summary>
    internal interface ILogicDragDropProvider : ICloneable
    {
        #region Properties

        /// <summary>
        /// Ids of the dragged node, read by NodeType.
        /// </summary>
        int NearlineDirectoryID { get; set; }

        /// <summary>
        /// XTID, XTPage, XTBank and XTNetwork are settable together.
        /// </summary>
        uint XTID { get; set; }
        int XTPage { get; set; }
        int XTBank { get; set; }
        int XTNetwork { get; set; }

        ClientDBTreeNodeType NodeType { get; set; }

        /// <summary>
        /// Done to retrieve informations (Id and XXXDirectoryId) concerning the node we are dragging.
        /// When we will call the API in order to see is somewhere target can receive the node dragged
        /// we'll check on these informations.
        /// </summary>
        int BinDirectoryID { get; set; }

        /// <summary>
        /// Done to retrieve informations (Id and XXXDirectoryId) concerning the node we are dragging.
        /// When we will call the API in order to see is somewhere target can receive the node dragged
        /// we'll check on these informations.
        /// </summary>
        int BinID { get; set; }

        /// <summary>
        /// Done to retrieve informations (Id and XXXDirectoryId) concerning the node we are dragging.
        /// When we will call the API in order to see is somewhere target can receive the node dragged
        /// we'll check on these informations.
        /// </summary>
        int LogsheetDirectoryID { get; set; }

        /// <summary>
        /// Done to retrieve informations (Id and XXXDirectoryId) concerning the node we are dragging.
        /// When we will call the API in order to see is somewhere target can receive the node dragged
        /// we'll check on these informations.
        /// </summary>
        int LogsheetID { get; set; }

        /// <summary>
        /// Done to retrieve informations (Id and XXXDirectoryId) concerning the node we are dragging.
        /// When we will call the API in order to see is somewhere target can receive the node dragged
        /// we'll check on these informations.
        /// </summary>
        int MediaDirectoryID { get; set; }

        /// <summary>
        /// Used to create drag and drop VTR Target batch jobs
        /// </summary>
        int VtrTargetBatchItemIndex { get; set; }

        /// <summary>
        /// Metadata profile carried with the dragged node.
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }

        /// <summary> Guid of the source playlist panel </summary>
        Guid PlaylistPanelGuid { get; set; }
		
        #endregion
    }
}
