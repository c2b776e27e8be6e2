using System;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// One GroupPlayerRessource row joined with its PlayerItem, as User.LoadUserInfo reads it. A
    /// column that is NULL in the database leaves its property without a value.
    /// </summary>
    internal class DAGroupPlayerRessource
    {
        public uint? PlayerSerialNum { get; set; }
        public byte? PlayerNum { get; set; }
        public bool? CanControl { get; set; }
        public string Name { get; set; }
        public bool? AllXTSelectedToControl { get; set; }
        public bool? AllXTSelectedToVisu { get; set; }
        public int? GroupID { get; set; }
    }

    /// <summary>
    /// One GroupSourceItemRessource row joined with its SourceItem, as User.LoadUserInfo reads it.
    /// </summary>
    internal class DASourceItemRessource
    {
        public int? SourceItemID { get; set; }
        public bool? CanControl { get; set; }
        public string Name { get; set; }
        public CIPRemoteConstants.SourceItemType? Type { get; set; }
        public uint? LsmSerialNum { get; set; }
        public byte? Num { get; set; }
        public bool? AllXTSelectedToControl { get; set; }
        public bool? AllXTSelectedToVisu { get; set; }
        public int? GroupID { get; set; }
    }
}
