/*
 * Two mutable player item records with no logic. One carries the LSM serial number, storage LSM
 * name, player number and player name. The other adds the storage serial number, an MS list ID and
 * a roll group ID.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class PlayerItemLsmSerialNumNameNumRollGroupID:IDAPlayerItemLsmSerialNumNameNumRollGroupID
    {
        public uint     PlayerItemLsmSerialNum      { get; set; }
        public string   StorageLsmName              { get; set; }
        public byte     PlayerItemNum               { get; set; }
        public string   PlayerItemName              { get; set; }
        public uint     StorageSerialNumber         { get; set; }
        public int?     PlayerMSListID              { get; set; }
        /// <summary>
        /// The MS list ID and roll group ID are nullable, so a missing value arrives as null rather
        /// than 0.
        /// </summary>
        public byte?    PlayerItemRollGroupID       { get; set; }
    }

    internal class PlayerItemLsmSerialNumNameNumStorageLsmName : IDAPlayerItemLsmSerialNumNameNumStorageLsmName
    {
        public uint     PlayerItemLsmSerialNum { get; set; }
        public string   StorageLsmName         { get; set; }
        public byte     PlayerItemNum          { get; set; }
        public string   PlayerItemName         { get; set; }
    }
}
