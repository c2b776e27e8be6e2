/*
 * Holds one locator record as typed value wrappers: identifiers, a parent and element reference, a
 * description, three timecodes, a color, an action and TCNegative. VirtualTimecode starts from the
 * time-of-day timecode. For locators on the playlist element types, it adds the IRQIn value read
 * from the TimeLineElem row of the referenced element. Byte serialization is not supported; every
 * override throws NotSupportedException.
 */
using TorvoLinReturnCode;
using CIpRemoteDb;
using RenlaNix;
using CLog = global::Log.CLog;
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("Locator")]
    public class Locator : DataObjectBase
    {
        #region DataBase
        /// <summary>
        /// Each accessor reads or writes a static field, so the bindings and the table name are
        /// shared by all Locator instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return Locator.s_PropertiesBinding; } set { Locator.s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return Locator.s_DBPropertiesBinding; } set { Locator.s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        [FieldDBName(true, "Id", true, false, true, false, true)]
        public DataPrimitif<Int32> Id { get { return this.m_Id; } }
        [FieldDBName(true, "ParentId", false, true, false, false, true)]
        public DataPrimitif<Int32> ParentId { get { return this.m_ParentId; } }
        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<String> Description { get { return this.m_Description; } }
        [FieldDBName(true, "ElementId", false, true, false, false, true)]
        public DataPrimitif<Int32> ElementId { get { return this.m_ElementId; } }
        [FieldDBName(true, "ElementType", false, true, false, false, true)]
        public DataPrimitif<Byte> ElementType { get { return this.m_ElementType; } }
        [FieldDBName(true, "TimeCodePrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodePrimary { get { return this.m_TimeCodePrimary; } }
        [FieldDBName(true, "PrimaryType", false, true, false, false, true)]
        public DataPrimitif<Byte> PrimaryType { get { return this.m_PrimaryType; } }
        [FieldDBName(true, "TimeCodeTod", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeTod { get { return this.m_TimeCodeTod; } }
        [FieldDBName(true, "TimeCodeUser", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeUser { get { return this.m_TimeCodeUser; } }
        [FieldDBName(true, "Color", false, true, false, false, true)]
        public DataPrimitif<Int32> Color { get { return this.m_Color; } }
        [FieldDBName(true, "Action", false, true, false, false, true)]
        public DataPrimitif<Byte> Action { get { return this.m_Action; } }
        [FieldDBName(true, "TCNegative", false, true, false, false, true)]
        public DataPrimitif<Byte> TCNegative { get { return this.m_TCNegative; } }
        protected DataPrimitif<Int32> m_Id = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_ParentId = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_ElementId = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_ElementType = new DataPrimitif<Byte>();

        /// <summary>The ElementType values of a locator set on a playlist (Locators.LocatorManager.ElementType Playlist and AirEdit).</summary>
        private static class Constants
        {
            public const byte c_ElementType_Playlist = 3;
            public const byte c_ElementType_PlaylistII = 6;
        }
        protected DataObject<TimeCode> m_TimeCodePrimary = new DataObject<TimeCode>();
        protected DataPrimitif<Byte> m_PrimaryType = new DataPrimitif<Byte>();
        protected DataObject<TimeCode> m_TimeCodeTod = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TimeCodeUser = new DataObject<TimeCode>();
        protected DataPrimitif<Int32> m_Color = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_Action = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_TCNegative = new DataPrimitif<Byte>();
        public Locator()
            : base("Locator", 0, 0)
        {

        }
        public TimeCode VirtualTimecode
        {
            get
            {
                // The connection variable is declared outside the try so that the finally block
                // can destroy it on every path through the getter.
                CIpRemoteDb.CIpRemoteDb udb = null;
                // The result starts as the time-of-day timecode. That value is returned as it
                // stands for other element types or when the lookup yields nothing.
                TimeCode timecode = this.m_TimeCodeTod;
                try
                {
                    // Only the two playlist element types trigger a database lookup; any other
                    // ElementType skips straight to the return.
                    if (m_ElementType == Constants.c_ElementType_Playlist || m_ElementType == Constants.c_ElementType_PlaylistII)
                    {
                        object value = null;
                        udb = new CIpRemoteDb.CIpRemoteDb("VirtualTimecode", m_LogType);
                        // IRQIn is added only when the query reports OK and yields a non-null
                        // value. A missing row or a failed query leaves the timecode unchanged.
                        if (udb.ExecScalar(ref value, @"select IRQIn from TimeLineElem where ID = @1", true, m_ElementId.Value) == TorvoLinReturnCode.General.Default.OK && value != null)
                        {
                            TimeCode tcIn = new TimeCode();
                            // The scalar is converted through its string form and parsed as
                            // UInt32, so a negative or non-integer value throws and is caught
                            // below. For example, a stored 1500 gives a timecode set from IRQ
                            // 1500, which is added to the time-of-day value.
                            tcIn.SetIRQ(UInt32.Parse(value.ToString()));
                            timecode += tcIn;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors are logged, and the timecode built so far is returned.
                    CLog.Log.AddException(m_LogType, exception);
                }
                finally
                {
                    // Cleanup has its own try, so a failure in Destroy is logged instead of
                    // escaping the getter.
                    try
                    {
                        if (udb != null)
                        {
                            udb.Destroy();
                            udb = null;
                        }
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
                return timecode;
            }
        }

        #region Serialization
        /// <summary>
        /// All three byte serialization overrides throw NotSupportedException, so callers cannot
        /// move a Locator through the byte format.
        /// </summary>
        public override byte[] ToByte()
        {
            throw new NotSupportedException();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            throw new NotSupportedException();
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
