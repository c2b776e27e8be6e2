//created by Auto_DAL_Generator.CSharpCodeHelper.GenerateDataObjectFile()

#region dependencies
using System;
using System.Collections.Generic;
using System.Linq;

using CLog = global::Log.CLog;
using CConvert = RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
#endregion

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Holds two ResDef and two GpiDef groups of ten Int16 slots each, and moves them to and from a
    /// byte buffer whose contents are chosen by the FieldSelector bitmap. FromByte reads eight
    /// selector bytes in reverse order, then one two-byte value for each raised bit. ToByte writes
    /// just the values for raised bits, in the same fixed order: ResDef primary, ResDef secondary,
    /// GpiDef primary, GpiDef secondary, slots 1 to 10 each. FIELD_SELECTOR_POS_V1 maps those forty
    /// fields onto bits 39 down to 0. The table name and both binding dictionaries are static, so
    /// every instance shares them.
    /// </summary>
    [Serializable]
    public class SetupLSMResources : DataObjectBase, IEquatable<SetupLSMResources>
    {
        #region constantes
        /// <summary>
        /// Index of the first group in m_ResDef and m_GpiDef; in m_GpiDef this entry is the one
        /// read and written under the gpiDefRes bits.
        /// </summary>
        public const int PRIMARY = 0;
        /// <summary>
        /// Index of the second group; in m_ResDef it pairs with the resDefSec bits, in m_GpiDef
        /// with the gpiDefCmd bits.
        /// </summary>
        public const int SECONDARY = 1;
        /// <summary>
        /// RESOURCE and COMMAND hold the same values, 0 and 1, as PRIMARY and SECONDARY; ToByte and
        /// FromByte index with PRIMARY and SECONDARY.
        /// </summary>
        public const int RESOURCE = 0;
        public const int COMMAND = 1;

        /// <summary>
        /// Length of m_ResDef and m_GpiDef, so their valid indexes are exactly PRIMARY and
        /// SECONDARY.
        /// </summary>
        public const int NB_CTRL_PRIM_SEC = 2;
        #endregion
        #region membres statics
        /// <summary>
        /// Static, so one dictionary serves every instance; it stays null until something assigns
        /// it through the PropertiesBinding override.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Same sharing rule as s_PropertiesBinding, reached through the DBPropertiesBinding
        /// override.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Starts empty; assigning TableName on any instance changes it for all instances, because
        /// the property writes this static field.
        /// </summary>
        private static String s_TableName = "";
        /// <summary>
        /// These overrides give the base class instance-level access to the static fields, so a
        /// base-class write replaces the value for every instance at once.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        #region Structures de Donnees
        /// <summary>
        /// Fixed block of NB_RESOURCES Int16 values, addressed from 1, that can be reset,
        /// deep-copied and ordered slot by slot; SetupLSMResources keeps four of them, each wrapped
        /// in a DataObject.
        /// </summary>
        public class ArrayResources : IComparable, IEquatable<ArrayResources>
        {
            #region constantes
            /// <summary>
            /// ToByte and FromByte name slots 1 to 10 explicitly, so a different value here changes
            /// the array size but not the byte layout.
            /// </summary>
            public const byte NB_RESOURCES = 10;
            #endregion
            #region Membres
            /// <summary>
            /// Category handed to CLog.Log.AddException by the catch blocks of this nested class.
            /// </summary>
            private Int32 m_LogType = 98;

            /// <summary>
            /// Sized NB_RESOURCES + 1 so that slot numbers can index directly, from 1 to
            /// NB_RESOURCES. The constructor creates each DataPrimitif element, including the
            /// unused index 0.
            /// </summary>
            protected DataPrimitif<Int16>[] m_Resources = new DataPrimitif<Int16>[NB_RESOURCES + 1];
            #endregion
            /// <summary>
            /// With every slot populated up front, Reset, Clone and CompareTo can dereference any
            /// element without a null check.
            /// </summary>
            public ArrayResources()
            {
                for (int i = 0; i < m_Resources.Length; i++)
                {
                    m_Resources[i] = new DataPrimitif<Int16>();
                }
            }
            #region accesseurs
            /// <summary>
            /// Returns the live array rather than a copy, so callers write straight into these
            /// slots; FromByte stores decoded values this way.
            /// </summary>
            public DataPrimitif<Int16>[] Resources { get { return m_Resources; } }
            #endregion
            #region operations
            /// <summary>
            /// Resets slots in index order; if one slot throws, the exception is logged and the
            /// slots after it keep their old values.
            /// </summary>
            public void Reset()
            {
                try
                {
                    foreach (DataPrimitif<Int16> resource in m_Resources)
                    {
                        // What value a slot holds afterwards is decided by DataPrimitif.Reset.
                        resource.Reset();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            /// <summary>
            /// Makes a deep copy: a new instance supplies fresh slots, then each one is replaced by
            /// the Clone of the matching source slot, index 0 included. If a slot clone throws, the
            /// exception is logged and the partly copied instance is still returned; null comes
            /// back only when constructing the new instance fails.
            /// </summary>
            public ArrayResources Clone()
            {
                ArrayResources clone = null;
                try
                {
                    clone = new ArrayResources();
                    for (int i = 0; i < m_Resources.Length; i++)
                    {
                        // Overwrites the slot that the new instance's constructor just created
                        // with the source slot's Clone result.
                        clone.m_Resources[i] = m_Resources[i].Clone();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return clone;

            }
            /// <summary>
            /// Orders slot by slot from index 0 and stops at the first difference. For example,
            /// values 0,5,3 against 0,5,7 give 0, then 0, then 3.CompareTo(7), which is negative,
            /// so the result is negative. An argument that is not an ArrayResources, null included,
            /// yields 0. A logged exception also yields 0, because the loop only runs while the
            /// result is still 0.
            /// </summary>
            public int CompareTo(object obj)
            {
                int result = 0;
                try
                {
                    if (obj is ArrayResources)
                    {
                        ArrayResources item = (ArrayResources)obj;

                        // The result == 0 test in the loop condition ends the scan at the first
                        // unequal slot; index 0 takes part even though serialization never touches
                        // it.
                        for (int i = 0; i < m_Resources.Length && result == 0; i++)
                            result = m_Resources[i].Value.CompareTo(item.m_Resources[i].Value);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                // Zero means every slot matched, or the argument was rejected, or an exception was
                // caught.
                return result;
            }
            /// <summary>
            /// Calls Equals on the arrays themselves, which for arrays is reference equality. It is
            /// true only when both objects share the same array, so a Clone never equals its source
            /// even with identical values. A null other throws NullReferenceException.
            /// </summary>
            public bool Equals(ArrayResources other)
            {
                return m_Resources.Equals(other.m_Resources);
            }
            #endregion
        }
        #endregion
        #region Members
        /// <summary>
        /// The getter hands out the live array, so element replacement by a caller affects what
        /// ToByte and FromByte use.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ArrayResources>[] ResDef { get { return m_ResDef; } }
        /// <summary>
        /// Element PRIMARY is serialized under the gpiDefRes bits and element SECONDARY under the
        /// gpiDefCmd bits.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ArrayResources>[] GpiDef { get { return m_GpiDef; } }

        /// <summary>
        /// Sized NB_CTRL_PRIM_SEC and filled by the constructor; ToByte and FromByte dereference
        /// both entries on every call.
        /// </summary>
        protected DataObject<ArrayResources>[] m_ResDef = new DataObject<ArrayResources>[NB_CTRL_PRIM_SEC];
        /// <summary>
        /// Same shape and filling as m_ResDef, serialized after it.
        /// </summary>
        protected DataObject<ArrayResources>[] m_GpiDef = new DataObject<ArrayResources>[NB_CTRL_PRIM_SEC];
        #endregion
        #region constructor
        /// <summary>
        /// Creates all four DataObject wrappers before any serialization call needs them. The 8
        /// passed to the base equals the number of selector bytes FromByte reads ahead of the
        /// values.
        /// </summary>
        public SetupLSMResources()
            : base("SetupLSMResources", 8, 0)
        {           
            for (int i = 0; i < m_ResDef.Length; i++)
            {
                m_ResDef[i] = new DataObject<ArrayResources>();
            }
            for (int i = 0; i < m_GpiDef.Length; i++)
            {
                m_GpiDef[i] = new DataObject<ArrayResources>();
            }
        }
        // V1.0 : Initial Verison ==> See FIELD_SELECTOR_POS_V1        
        #endregion

        #region operations
        public override Byte[] ToByte()
        {
            // For each raised selector bit, appends the bytes CConvert produces for that slot's
            // Int16. The order is always resDefPrim1..10, resDefSec1..10, gpiDefRes1..10,
            // gpiDefCmd1..10, which is the order FromByte reads, so the two sequences must change
            // together. No selector bytes are written here. For example, with only bits 39 and 0
            // raised, the output is ResDef[PRIMARY] slot 1 followed by GpiDef[SECONDARY] slot 10.
            List<Byte> tempByteList = new List<byte>();
            // An exception is logged, and the bytes appended before it are still returned, so the
            // result can be shorter than the selector implies.
            try
            {
                // Bit 39 selects ResDef[PRIMARY] slot 1; each following step tests one bit lower
                // and moves one slot on.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim1, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[1].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim2, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[2].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim3, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[3].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim4, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[4].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim5, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[5].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim6, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[6].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim7, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[7].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim8, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[8].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim9, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[9].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim10, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[PRIMARY].Value.Resources[10].Value))
                        tempByteList.Add(Byte);

                // Bits 29 down to 20 carry ResDef[SECONDARY] slots 1 to 10.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec1, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[1].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec2, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[2].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec3, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[3].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec4, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[4].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec5, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[5].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec6, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[6].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec7, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[7].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec8, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[8].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec9, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[9].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec10, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_ResDef[SECONDARY].Value.Resources[10].Value))
                        tempByteList.Add(Byte);

                
                // Bits 19 down to 10 carry GpiDef[PRIMARY] slots 1 to 10 under the gpiDefRes
                // names.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes1, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[1].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes2, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[2].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes3, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[3].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes4, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[4].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes5, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[5].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes6, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[6].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes7, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[7].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes8, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[8].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes9, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[9].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes10, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[PRIMARY].Value.Resources[10].Value))
                        tempByteList.Add(Byte);

                // Bits 9 down to 0 carry GpiDef[SECONDARY] slots 1 to 10 under the gpiDefCmd
                // names; slot 0 of any group is never serialized.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd1, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[1].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd2, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[2].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd3, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[3].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd4, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[4].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd5, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[5].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd6, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[6].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd7, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[7].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd8, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[8].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd9, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[9].Value))
                        tempByteList.Add(Byte);

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd10, FieldSelector))
                    foreach (Byte Byte in CConvert.Converter.Int16ToByteArray(m_GpiDef[SECONDARY].Value.Resources[10].Value))
                        tempByteList.Add(Byte);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Empty when no bit is raised.
            return tempByteList.ToArray();
        }

        /// <summary>
        /// Decodes from the start of the buffer; params lets a caller pass the bytes individually.
        /// </summary>
        public override int FromByte(params byte[] _ByteData) { return FromByte(0, _ByteData); }
        /// <summary>
        /// Decodes one record starting at _StartCounterSource and returns the offset just past it.
        /// The layout is eight selector bytes, then two bytes per raised bit in ToByte's field
        /// order. For example, starting at 0 with three bits raised, it returns 8 + 3 × 2 = 14;
        /// with all forty bits raised, it returns 88.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;

            try
            {
                // The selector bytes arrive reversed: the byte at offset +7 becomes
                // FieldSelector[0], and the byte at offset +0 becomes FieldSelector[7]. They must
                // be loaded before any bit test below. They stay on the instance, so a later
                // ToByte emits the same set of fields.
                FieldSelector[0] = _ByteData[CounterSource + 7];
                FieldSelector[1] = _ByteData[CounterSource + 6];
                FieldSelector[2] = _ByteData[CounterSource + 5];
                FieldSelector[3] = _ByteData[CounterSource + 4];
                FieldSelector[4] = _ByteData[CounterSource + 3];
                FieldSelector[5] = _ByteData[CounterSource + 2];
                FieldSelector[6] = _ByteData[CounterSource + 1];
                FieldSelector[7] = _ByteData[CounterSource + 0];
                // Values begin right after the eight selector bytes.
                CounterSource += 8;

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim1, FieldSelector))
                {
                    // Each value is built from the two bytes at the cursor, in buffer order, and
                    // stored through ForceValue; the cursor then moves on by 2. Slots whose bit is
                    // clear keep whatever value they already held.
                    m_ResDef[ PRIMARY ].Value.Resources[1].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim2, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[2].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim3, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[3].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim4, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[4].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim5, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[5].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim6, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[6].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim7, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[7].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim8, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[8].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim9, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[9].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefPrim10, FieldSelector))
                {
                    m_ResDef[ PRIMARY ].Value.Resources[10].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                
                // ResDef[SECONDARY] slots follow, tested from bit 29 down to 20.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec1, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[1].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec2, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[2].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec3, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[3].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec4, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[4].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec5, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[5].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec6, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[6].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec7, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[7].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec8, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[8].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec9, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[9].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.resDefSec10, FieldSelector))
                {
                    m_ResDef[ SECONDARY ].Value.Resources[10].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }

                // GpiDef[PRIMARY] slots follow, bits 19 down to 10.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes1, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[1].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes2, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[2].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes3, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[3].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes4, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[4].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes5, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[5].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes6, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[6].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes7, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[7].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes8, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[8].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes9, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[9].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefRes10, FieldSelector))
                {
                    m_GpiDef[ PRIMARY ].Value.Resources[10].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }

                // GpiDef[SECONDARY] slots come last in the record, bits 9 down to 0.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd1, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[1].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd2, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[2].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd3, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[3].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd4, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[4].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd5, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[5].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd6, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[6].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd7, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[7].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd8, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[8].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd9, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[9].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDefCmd10, FieldSelector))
                {
                    m_GpiDef[ SECONDARY ].Value.Resources[10].ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                
            }
            catch (Exception ex)
            {
                // A buffer too short for the selector or for a raised field throws
                // IndexOutOfRangeException partway through. The values decoded before that point
                // stay stored, the exception is logged, and the returned offset jumps to the
                // buffer end, so a caller advancing by the return value stops there.
                CLog.Log.AddException(m_LogType, ex);
                CounterSource = _ByteData.Length;
            }
            // On success this equals _StartCounterSource + 8 + 2 × the number of raised bits among
            // the forty tested.
            return CounterSource;
        }
        #endregion
        #region static bit position management

        /// <summary>
        /// Maps each of the forty serialized fields to its bit number for isBitRised: ResDef
        /// primary 39 to 30, ResDef secondary 29 to 20, GpiDef resources 19 to 10, GpiDef commands
        /// 9 to 0. Slot n of a group sits at the group's top bit minus (n − 1); for example,
        /// resDefSec4 is 29 − 3 = 26.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            #region RES_DEF Val
            /// <summary>
            /// ToByte and FromByte both read these constants, so renumbering one moves that field's
            /// bit in both directions at once.
            /// </summary>
            public const int resDefPrim1 = 39;
            public const int resDefPrim2 = 38;
            public const int resDefPrim3 = 37;
            public const int resDefPrim4 = 36;
            public const int resDefPrim5 = 35;
            public const int resDefPrim6 = 34;
            public const int resDefPrim7 = 33;
            public const int resDefPrim8 = 32;
            public const int resDefPrim9 = 31;
            public const int resDefPrim10 = 30;

            public const int resDefSec1 = 29;
            public const int resDefSec2 = 28;
            public const int resDefSec3 = 27;
            public const int resDefSec4 = 26;
            public const int resDefSec5 = 25;
            public const int resDefSec6 = 24;
            public const int resDefSec7 = 23;
            public const int resDefSec8 = 22;
            public const int resDefSec9 = 21;
            public const int resDefSec10 = 20;
            #endregion
            #region GPI_DEF Val

            /// <summary>
            /// Tested for GpiDef[PRIMARY] slots.
            /// </summary>
            public const int gpiDefRes1 = 19;
            public const int gpiDefRes2 = 18;
            public const int gpiDefRes3 = 17;
            public const int gpiDefRes4 = 16;
            public const int gpiDefRes5 = 15;
            public const int gpiDefRes6 = 14;
            public const int gpiDefRes7 = 13;
            public const int gpiDefRes8 = 12;
            public const int gpiDefRes9 = 11;
            public const int gpiDefRes10 = 10;

            /// <summary>
            /// Tested for GpiDef[SECONDARY] slots; gpiDefCmd10 takes bit 0, the lowest in use.
            /// </summary>
            public const int gpiDefCmd1 = 9;
            public const int gpiDefCmd2 = 8;
            public const int gpiDefCmd3 = 7;
            public const int gpiDefCmd4 = 6;
            public const int gpiDefCmd5 = 5;
            public const int gpiDefCmd6 = 4;
            public const int gpiDefCmd7 = 3;
            public const int gpiDefCmd8 = 2;
            public const int gpiDefCmd9 = 1;
            public const int gpiDefCmd10 = 0;
            #endregion
        } 
        #endregion

        #region IEquatable<SetupLSMResources> Members

        /// <summary>
        /// The cast to object makes the call bind to the Equals(object) overload; without it this
        /// method would call itself without end. Equality therefore follows whatever Equals(object)
        /// the type hierarchy provides.
        /// </summary>
        public bool Equals(SetupLSMResources other)
        {
            return Equals((object)other);
        }

        #endregion
    }  
}
