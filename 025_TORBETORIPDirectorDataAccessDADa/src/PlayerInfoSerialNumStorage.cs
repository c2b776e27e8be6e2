/*
 * Adds three plain storage values, a serial number, a name and a user number byte, on top of
 * PlayerInfo, held in ordinary fields rather than DataPrimitif wrappers. It overrides none of the
 * binding members, so it uses PlayerInfo's static maps and table name, and its implicit
 * constructor builds it with the class name "PlayerInfo".
 */
#region usings
using System;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //*******************************************
    // Definition of the Class PlayerInfoSerialNumStorage
    //*******************************************
    [Serializable]
    internal class PlayerInfoSerialNumStorage : PlayerInfo, IDAPlayerInfoSerialNumStorage
    {
        #region Members
        private UInt32 _serialNumStorage;
        private string _storageName;
        private byte _storageNumUser;
        #endregion

        #region Accessors
        #region Implementation of IDAPlayerInfoSerialNumStorage

        public uint SerialNumStorage
        {
            get { return _serialNumStorage; }
            set { _serialNumStorage = value; }
        }

        public string StorageName
        {
            get { return _storageName; }
            set { _storageName = value; }
        }

        public byte StorageNumUser
        {
            get { return _storageNumUser; }
            set { _storageNumUser = value; }
        }

        #endregion
        #endregion
    }
}
