/*
 * Extends PlayerItem with eight more wrapped values (mix list and fill key IDs, positions and
 * types, an unsync byte and a timeline lock flag) exposed through IDAPlayerInfo. It overrides the
 * three binding members to point at its own static fields, so the binding maps and table name set
 * for PlayerInfo are kept apart from PlayerItem's and shared by every PlayerInfo instance,
 * including PlayerInfoSerialNumStorage, which adds no overrides.
 */
#region using
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //*******************************************
    // Definition of the Class PlayerInfo
    //*******************************************
    [Serializable]
    internal class PlayerInfo : PlayerItem, IDAPlayerInfo
    {
        #region Properties
        /// <summary>
        /// Setting this through any one instance replaces the map for all PlayerInfo instances,
        /// since it stores into a static.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Getter-only: callers change the wrapped value through the returned object, which is
        /// created with the field so it is never null; unlike PlayerItem's accessors these carry no
        /// FieldDBName attribute.
        /// </summary>
        public DataPrimitif<int> MSListID { get { return m_MSListID; } }
        public DataPrimitif<byte> MSListPos { get { return m_MSListPos; } }
        public DataPrimitif<byte> MSListType { get { return m_MSListType; } }
        public DataPrimitif<byte> MSUnsync { get { return m_MSUnsync; } }
        public DataPrimitif<int> FillKeyID { get { return m_FillKeyID; } }
        public DataPrimitif<byte> FillKeyPos { get { return m_FillKeyPos; } }
        public DataPrimitif<byte> FillKeyType { get { return m_FillKeyType; } }
        public DataPrimitif<bool> LockTimeline { get { return m_LockTimeline; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Passes "PlayerInfo" as the class name to PlayerItem's protected constructor, with zero
        /// for both length arguments as PlayerItem itself does.
        /// </summary>
        public PlayerInfo()
            : base("PlayerInfo", 0, 0)
        {
        }
        #endregion

        #region Membres
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_LockTimeline = new DataPrimitif<bool>();
        /// <summary>
        /// Null and empty until assigned through the overriding properties.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        #endregion
    }
}
