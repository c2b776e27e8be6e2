/*
 * Describes a source item by its LSM serial number and name, its MS list membership (list ID,
 * position, type, unsync flag), and its fill/key membership (ID, position, type). Every field
 * except the name is nullable. The constructor sets all the values, and the protected setters keep
 * outside code from changing them.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class LsmSerialNumSourceItemNameMSList : IDALsmSerialNumSourceItemNameMSList
    {

        public uint?                    LsmSerialNum { get; protected set; }
        public int?                     MSListID { get; protected set; } 
        public byte?                    MSListPos { get; protected set; }
        public byte?                    MSListType { get; protected set; }
        public byte?                    MSUnsync { get; protected set; }
        public string                   SourceItemName { get; protected set; }
        public int?                     FillKeyID { get; protected set; }
        public byte?                    FillKeyPos { get; protected set; }
        public byte?                    FillKeyType { get; protected set; }

        

        /// <summary>
        /// Assigns each argument to the property of the same name. Several parameters are byte? and
        /// sit next to each other, so swapping two of them still compiles; callers must keep the
        /// positional order exactly.
        /// </summary>
        public LsmSerialNumSourceItemNameMSList(uint?       _lsmSerialNum,
                                                int?        _msListID,
                                                byte?       _msListPos,
                                                byte?       _msListType,
                                                byte?       _msUnsync,
                                                string      _sourceItemName,
                                                int?        _fillKeyID,
                                                byte?       _fillKeyPos,
                                                byte?       _fillKeyType)
        {
            LsmSerialNum = _lsmSerialNum;
            MSListID = _msListID;
            MSListPos = _msListPos;
            MSListType = _msListType;
            MSUnsync = _msUnsync;
            SourceItemName = _sourceItemName;
            FillKeyID = _fillKeyID;
            FillKeyPos = _fillKeyPos;
            FillKeyType = _fillKeyType;

        }


     }
}
