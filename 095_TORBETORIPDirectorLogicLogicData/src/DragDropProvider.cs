using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Used in drag and drop operations to determine the source and to provide it with alle the required informations.
    /// </summary>
    [Serializable()]
    internal class DragDropProvider : ILogicDragDropProvider
    {
        /// <summary>
        /// Nearline directory id of the source.
        /// </summary>
        public int NearlineDirectoryID { get; set; }

        /// <summary>
        /// Xt table id of the source.
        /// </summary>
        public UInt32 XTID { get; set; }

        /// <summary>
        /// Xt page number of the source.
        /// </summary>
        public int XTPage { get; set; }

        /// <summary>
        /// Xt bank number of the source.
        /// </summary>
        public int XTBank { get; set; }

        /// <summary>
        /// Xt network number of the source.
        /// </summary>
        public int XTNetwork { get; set; }

        /// <summary>
        /// Type of the node where the source was dragged from.
        /// </summary>
        public CIPRemoteConstants.ClientDBTreeNodeType NodeType { get; set; }

        /// <summary>
        /// Bin directory id of the source.
        /// </summary>
        public int BinDirectoryID { get; set; }

        /// <summary>
        /// Bin id of the source.
        /// </summary>
        public int BinID { get; set; }

        /// <summary>
        /// Logsheet directory id of the source.
        /// </summary>
        public int LogsheetDirectoryID { get; set; }

        /// <summary>
        /// Logsheet id of the source.
        /// </summary>
        public int LogsheetID { get; set; }

        /// <summary>
        /// Media directory id of the source.
        /// </summary>
        public int MediaDirectoryID { get; set; }

        /// <summary>
        /// VTR-Target batch item index of the source.
        /// </summary>
        public int VtrTargetBatchItemIndex { get; set; }

        /// <summary>
        /// Meta data profile.
        /// </summary>
        public ILogicMetaDataProfile Profile { get; set; }

        /// <summary>
        /// Guid of the Playlist panel were the drag operation originated from.
        /// </summary>
        public Guid PlaylistPanelGuid { get; set; }

        /// <summary>
        /// Log type of the application.
        /// </summary>
        private string m_LogType = "LogicData";

        /// <summary>
        /// -1 marks each integer location as not set, and UInt32.MaxValue plays the same role for
        /// XTID because it cannot hold -1. Consumers should test for these markers, not for zero.
        /// </summary>
        public DragDropProvider()
        {
            NearlineDirectoryID = -1;
            XTID = UInt32.MaxValue;
            XTPage = -1;
            XTBank = -1;
            XTNetwork = -1;
            NodeType = CIPRemoteConstants.ClientDBTreeNodeType.NODE_TYPE_UNKNOWN;
            BinDirectoryID = -1;
            BinID = -1;
            LogsheetDirectoryID = -1;
            LogsheetID = -1;
            MediaDirectoryID = -1;
            VtrTargetBatchItemIndex = -1;
            Profile = null;
            PlaylistPanelGuid = Guid.Empty;
        }

        /// <summary>
        /// The copy is created outside the try block, so an exception from the factory is thrown to
        /// the caller instead of being logged.
        /// </summary>
        public object Clone()
        {
            ILogicDragDropProvider copy = LogicFactory.Instance.CreateILogicDragDropProvider("LogicData:DragDropProvider");
            try
            {
                copy.NearlineDirectoryID = this.NearlineDirectoryID;
                copy.XTID = this.XTID;
                copy.XTPage = this.XTPage;
                copy.XTBank = this.XTBank;
                copy.XTNetwork = this.XTNetwork;
                copy.NodeType = this.NodeType;
                copy.BinDirectoryID = this.BinDirectoryID;
                copy.BinID = this.BinID;
                copy.LogsheetDirectoryID = this.LogsheetDirectoryID;
                copy.LogsheetID = this.LogsheetID;
                copy.MediaDirectoryID = this.MediaDirectoryID;
                copy.VtrTargetBatchItemIndex = this.VtrTargetBatchItemIndex;

                // A null profile stays null on the copy; otherwise the profile is deep-cloned so
                // the copy does not share it with the original.
                if (this.Profile != null)
                {
                    copy.Profile = this.Profile.Clone() as ILogicMetaDataProfile;
                }

                // Guid is a value type, so assigning it gives the copy its own value.
                copy.PlaylistPanelGuid = this.PlaylistPanelGuid;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return copy;
        }
    }
}
