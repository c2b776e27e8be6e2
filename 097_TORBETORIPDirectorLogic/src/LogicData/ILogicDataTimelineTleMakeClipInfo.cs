/*
 * Collects the options for making a clip: the clip to create, the source asset item id, a tape id,
 * the timecode video format, published groups, and destination id lists for bins, nearline,
 * playlists and targets.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    using static RenlaNix.CIPRemoteConstants;

    internal interface ILogicDataTimelineTleMakeClipInfo
    {
        #region Methods

        /// <summary>
        /// Dispose is declared directly instead of through IDisposable, so a using statement cannot
        /// be applied to this interface type.
        /// </summary>
        void Dispose();

        #endregion

        #region Properties

        int[] GroupsPublished { get; set; }
        
        bool ReplaceInTL { get; set; }

        void Reset();

        List<int> SendToBinIds { get; set; }

        List<int> SendToNearlineIds { get; set; }

        List<int> SendToPlaylistIds { get; set; }

        List<int> SendToTargetIds { get; set; }

        int SourceAssetItemID { get; set; }

        string TapeID { get; set; }

        LSM_Video VideoFormatTc { get; set; }

        ILogicClip ClipToCreate { get; set; }

        #endregion
    }
}
