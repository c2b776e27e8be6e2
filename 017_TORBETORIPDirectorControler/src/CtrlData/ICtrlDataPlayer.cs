/*
 * Internal contract for a cloneable player tree node: MS list and fill-key placement, read-only
 * PGM/PRV mode, lock user id, roll group and timeline lock, and a list of player items.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using System;
    using System.Collections.Generic;

    internal interface ICtrlDataPlayer : ICtrlCETreeNode, ICloneable
    {
        // PLAYER DATA
        string Name { get; set; }
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        byte MSListType { get; set; }
        byte MSUnsync { get; set; }
        int FillKeyID { get; set; }
        byte FillKeyPos { get; set; }
        byte FillKeyType { get; set; }
        /// <summary>
        /// PgmPrvMode is an int here, unlike ICtrlChannelInfos.PgmPrvType, which uses a
        /// CIPRemoteConstants type.
        /// </summary>
        int PgmPrvMode { get; }
        int LockUserID { get; }
        bool RollGroupId { get; }
        bool TimelineLocked { get; }
        List<ICtrlPlayerItem> PlayerItems { get; set; }

        void RefreshIsChannelOpenedAnywhere();
        /// <summary>
        /// Set takes another player through this same interface; ICloneable.Clone returns object,
        /// so callers cast a copy back.
        /// </summary>
        void Set(ICtrlDataPlayer _NewPlayer);

    }
}
