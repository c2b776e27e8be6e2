/*
 * Holds one player's logic-layer data: each scalar value sits in its own DataPrimitif wrapper,
 * plus a list of player items. The constructor that takes an IDAPlayer fills the object from the
 * data-access layer. It copies each scalar through CopyFrom into the wrappers created when the
 * fields are initialized. It then asks the logic factory singleton to wrap every data-access item.
 * Clone builds a fresh instance the same way from this object and clones each item through
 * ICloneable. Both paths log exceptions under m_LogType instead of throwing, so a failure yields a
 * partly filled object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region DataPlayer - Logic Player Data
    /// <summary>
    /// Every wrapper field is created at declaration, so the properties never return null and
    /// CopyFrom works on them at once. PlayerItems has no initializer and stays null until the
    /// IDAPlayer constructor or Clone assigns it.
    /// </summary>
    [Serializable]
    internal class DataPlayer : ILogicDataPlayer, ICloneable
    {
        /// <summary>
        /// Define Player LogType
        /// </summary>
        protected string m_LogType = "LogicData";

        #region Attributs
        /// <summary>
        /// m_ID
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        /// <summary>
        /// m_Name
        /// </summary>
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        /// <summary>
        /// m_MSListID
        /// </summary>
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        /// <summary>
        /// m_MSListPos
        /// </summary>
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        /// <summary>
        /// m_MSListType
        /// </summary>
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        /// <summary>
        /// m_MSUnsync
        /// </summary>
        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
        /// <summary>
        /// m_FillKeyID
        /// </summary>
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        /// <summary>
        /// m_FillKeyPos
        /// </summary>
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        /// <summary>
        /// m_FillKeyType
        /// </summary>
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        /// <summary>
        /// PlayerItems
        /// </summary>
        public List<ILogicPlayerItem> PlayerItems { get; set; }
        #endregion
        #region Public Properties
        /// <summary>
        /// ID
        /// </summary>
        public DataPrimitif<int> ID
        {
            get
            {
                // The getter hands out the wrapper instance itself rather than its value, so any
                // change a caller makes through it alters this player's state; the same holds for
                // every property below.
                return m_ID;
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }
        /// <summary>
        /// MSListID
        /// </summary>
        public DataPrimitif<int> MSListID
        {
            get
            {
                return m_MSListID;
            }
        }
        /// <summary>
        /// MSListPos
        /// </summary>
        public DataPrimitif<byte> MSListPos
        {
            get
            {
                return m_MSListPos;
            }
        }
        /// <summary>
        /// MSListType
        /// </summary>
        public DataPrimitif<byte> MSListType
        {
            get
            {
                return m_MSListType;
            }
        }
        /// <summary>
        /// MSUnsync
        /// </summary>
        public DataPrimitif<byte> MSUnsync
        {
            get
            {
                return m_MSUnsync;
            }
        }
        /// <summary>
        /// FillKeyID
        /// </summary>
        public DataPrimitif<int> FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
        }
        /// <summary>
        /// FillKeyPos
        /// </summary>
        public DataPrimitif<byte> FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
        }
        /// <summary>
        /// FillKeyType
        /// </summary>
        public DataPrimitif<byte> FillKeyType
        {
            get
            {
                return m_FillKeyType;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DataPlayer()
        {
        }
        /// <summary>
        /// Constructor from DataAccess layer object
        /// </summary>
        /// <param name="_da"></param>
        public DataPlayer(IDAPlayer _da)
            : this()
        {
            // One try covers all the copies. If _da is null or any step throws, the exception is
            // logged and the object keeps only the fields copied before the failure, with
            // PlayerItems possibly still null.
            try
            {
                ID.CopyFrom(_da.ID);
                Name.CopyFrom(_da.Name);
                MSListID.CopyFrom(_da.MSListID);
                MSListPos.CopyFrom(_da.MSListPos);
                MSListType.CopyFrom(_da.MSListType);
                MSUnsync.CopyFrom(_da.MSUnsync);
                FillKeyID.CopyFrom(_da.FillKeyID);
                FillKeyPos.CopyFrom(_da.FillKeyPos);
                FillKeyType.CopyFrom(_da.FillKeyType);

                // The list is created before iterating, so an IDAPlayer with no items gives an
                // empty list rather than null.
                PlayerItems = new System.Collections.Generic.List<ILogicPlayerItem>();
                foreach (IDAPlayerItem pi in _da.PlayerItems)
                {
                    // Items are converted one by one in source order by the factory, which
                    // receives this class's log type along with the data-access item.
                    PlayerItems.Add(TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicPlayerItem(m_LogType, pi));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Clone
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>New Instance of DataPlayer object</returns>
        public object Clone()
        {
            // The parameterless constructor gives the clone its own fresh wrappers, so values are
            // written into them with CopyFrom instead of sharing this object's wrapper instances.
            DataPlayer ret = new DataPlayer();
            try
            {
                ret.m_ID.CopyFrom(m_ID);
                ret.m_Name.CopyFrom(m_Name);
                ret.m_MSListID.CopyFrom(m_MSListID);
                ret.m_MSListPos.CopyFrom(m_MSListPos);
                ret.m_MSListType.CopyFrom(m_MSListType);
                ret.m_MSUnsync.CopyFrom(m_MSUnsync);
                ret.m_FillKeyID.CopyFrom(m_FillKeyID);
                ret.m_FillKeyPos.CopyFrom(m_FillKeyPos);
                ret.m_FillKeyType.CopyFrom(m_FillKeyType);

                // A null list stays null in the clone, so an object never filled from the
                // data-access layer does not gain an empty list by cloning.
                if (this.PlayerItems == null)
                {
                    ret.PlayerItems = null;
                }
                else
                {
                    // Every item is cast to ICloneable. An item that does not implement it raises
                    // InvalidCastException, which is logged below, and ret.PlayerItems then
                    // remains unassigned.
                    ret.PlayerItems = new List<ILogicPlayerItem>(PlayerItems.Select(x => (ILogicPlayerItem)((ICloneable)x).Clone()));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // The clone is returned even after a logged exception, so it may hold only the values
            // copied before the failure.
            return ret;
        }
        #endregion
    }
    #endregion
}
