/*
 * Models a configuration record of scalar fields and nested data objects, and converts it to and
 * from a compact byte stream. A 16-bit presence mask built from the first two selector bytes
 * decides which members ToByte writes and FromByte reads. Both methods walk the mask from bit
 * 0x8000 down to 0x0001 in the same order. Nested objects get their own selector bytes set before
 * their ToByte or FromByte is called. The offset returned by each child's FromByte becomes the
 * start for the next member, so reads and writes must stay in step member by member.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using RenlaNix;
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using IpdDataObject;

    [Serializable]
    public class Config_AV4 : DataObjectBase
    {
        /// <summary>Grouping of a recorder module with the next ones (RecModule SLSM byte): off, or the 3G/DVC/SDI groupings.</summary>
        public enum SimpleLSM : byte { simpleLSM_OFF = 0, simpleLSM_3G1, simpleLSM_3G2, simpleLSM_3G3, simpleLSM_3G4, simpleLSM_DVC, simpleLSM_SDI3G2 }

        /// <summary>
        /// Length of the RecModule and PlayModule arrays. The serialization loops test bit 1
        /// &lt;&lt; i for each slot, so the six modules use bits 0x01 through 0x20 of a mapping
        /// byte.
        /// </summary>
        public const int    NB_MODULE           = 6;
        /// <summary>
        /// Length of the Monitor array. The loops walk it with bits 0x01 through 0x08.
        /// </summary>
        public const int    NB_MONITORING       = 4;


        #region Binding

        /// <summary>
        /// These overrides point the base class at per-type static storage, so a dictionary set
        /// through any one instance is seen by every Config_AV4 instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }

        /// <summary>
        /// Both start as null and stay so until assigned through the properties above; all
        /// instances of this class share them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Backed by a static field that starts as an empty string, so setting the table name on
        /// one instance changes it for all Config_AV4 objects.
        /// </summary>
        public override string TableName
        {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        private static string s_TableName = "";

        #endregion

        #region IDataObject Members   

        #region Binding

        /// <summary>
        /// Each property here has only a getter and returns the wrapper object itself, so the
        /// container always keeps the same wrapper instance.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> TorbetorLine
        {
            get { return m_TorbetorLine; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> StructVersion
        {
            get { return m_StructVersion; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbPlay
        {
            get { return m_NbPlay; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbRec
        {
            get { return m_NbRec; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> NbClip
        {
            get { return m_NbClip; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> Bitmap
        {
            get { return m_Bitmap; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ConfigHardware> Hardware
        {
            get { return m_Hardware; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ConfigStandard> Standard
        {
            get { return m_Standard; }
        }

        /// <summary>
        /// Returns the live array, so callers can reach and replace its elements. ToByte and
        /// FromByte dereference every slot, and the constructor fills each one.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public  DataObject<RecModule> [] RecModule
        {
            get { return m_RecModule; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<AudioInputGain> AudioInputGain
        {
            get { return m_AudioInputGain; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<PlayModule>[] PlayModule
        {
            get { return m_PlayModule; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<AudioOutput> AudioOutput
        {
            get { return m_AudioOutput; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<Config_HD> HD
        {
            get { return m_HD; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<Config_SDTI> SDTI
        {
            get { return m_SDTI; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<Autorisations> Autorisation
        {
            get { return m_Autorisation; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<Monitoring>[] Monitor
        {
            get { return m_Monitor; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// The field initializers create every scalar and object wrapper up front. The three arrays
        /// start with null slots, which the constructor fills.
        /// </summary>
        protected DataPrimitif<byte> m_TorbetorLine = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_StructVersion = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_NbPlay = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NbRec = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_NbClip = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_Bitmap = new DataPrimitif<UInt16>();
        protected DataObject<ConfigHardware> m_Hardware = new DataObject<ConfigHardware>();
        protected DataObject<ConfigStandard> m_Standard = new DataObject<ConfigStandard>();
        /// <summary>
        /// Six slots, one per recorder module, serialized in index order.
        /// </summary>
        protected DataObject<RecModule>  [] m_RecModule = new DataObject<RecModule>[NB_MODULE];
        protected DataObject<AudioInputGain> m_AudioInputGain = new DataObject<AudioInputGain>();
        protected DataObject<PlayModule> [] m_PlayModule = new DataObject<PlayModule>[NB_MODULE];
        protected DataObject<AudioOutput> m_AudioOutput = new DataObject<AudioOutput>();
        protected DataObject<Config_HD> m_HD = new DataObject<Config_HD>();
        protected DataObject<Config_SDTI> m_SDTI = new DataObject<Config_SDTI>();
        protected DataObject<Autorisations> m_Autorisation = new DataObject<Autorisations>();
        protected DataObject<Monitoring>[] m_Monitor = new DataObject<Monitoring>[NB_MONITORING];     

        #endregion

        /// <summary>
        /// Holds 0xFF. It is written into a child's selector bytes so the child handles every field
        /// that byte covers.
        /// </summary>
        private byte MASKFULLBYTE = Convert.ToByte(0xFF);

        #region Constructeur 

        /// <summary>
        /// Passes "Config_AV4", 8 and 0 to the base, then fills every array slot with a fresh
        /// wrapper. A new array of reference types starts as nulls, and the serialization loops
        /// dereference each element.
        /// </summary>
        public Config_AV4()
            : base("Config_AV4", 8, 0)
        {
            for (int i = 0; i < m_RecModule.Length; i++)
                m_RecModule[i] = new DataObject<RecModule>();
            for (int i = 0; i < m_PlayModule.Length; i++)
                m_PlayModule[i] = new DataObject<PlayModule>();
            for (int i = 0; i < m_Monitor.Length; i++)
                m_Monitor[i] = new DataObject<Monitoring>();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Appends, for each set mask bit, the matching member in fixed order; nested members
        /// contribute their own ToByte output. If any exception occurs, it is logged and an empty
        /// array is returned instead of a partial one.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lenghtbyte = new List<byte>();
            try
            {
                int i;
                // The first two selector bytes form the 16-bit presence mask. For example, 0xC000
                // writes StructVersion (2 bytes) and then TorbetorLine (1 byte), 3 bytes in all.
                UInt16 FirstFieldSelector = (UInt16)(CConvert.Converter.ByteArrayToInt16(m_FieldSelector[0], m_FieldSelector[1]));

                // With a selector of at most two bytes, these default to 0xFF, which selects every
                // module and every field. With a longer selector they come from bytes 2 through 7,
                // so such a selector needs at least eight bytes.
                byte FirstMapping;
                byte RecModuleMapping;
                byte RecModuleMask;
                byte PlayModuleMapping;
                byte PlayModuleMask;
                byte MonitorMapping;
                if (m_FieldSelector.Length <=2)
                {
                    FirstMapping = 0xFF;
                    RecModuleMapping = 0xFF;
                    RecModuleMask = 0xFF;
                    PlayModuleMapping = 0xFF;
                    PlayModuleMask = 0xFF;
                    MonitorMapping = 0xFF;
                }
                else
                {
                    FirstMapping = m_FieldSelector[2];
                    RecModuleMapping = m_FieldSelector[3];
                    RecModuleMask = m_FieldSelector[4];
                    PlayModuleMapping = m_FieldSelector[5];
                    PlayModuleMask = m_FieldSelector[6];
                    MonitorMapping = m_FieldSelector[7];
                }

                // FromByte must consume fields in exactly this order. Moving a block here without
                // the same move there would misalign every field that follows.
                if ((FirstFieldSelector & (UInt16)0x8000) != 0)
                {
                    // StructVersion takes two bytes. The TorbetorLine, NbPlay and NbRec that
                    // follow take one byte each.
                    lenghtbyte.AddRange(CConvert.Converter.UInt16ToByteArray((UInt16)m_StructVersion.Value));
                }
                if ((FirstFieldSelector & (UInt16)0x4000) != 0)
                {
                    lenghtbyte.Add((byte)m_TorbetorLine.Value);
                }
                if ((FirstFieldSelector & ((UInt16)(0x2000))) != 0)
                {
                    lenghtbyte.Add((byte)m_NbPlay.Value);
                }
                if ((FirstFieldSelector & ((UInt16)(0x1000))) != 0)
                {
                    lenghtbyte.Add((byte)m_NbRec.Value);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0800))) != 0)
                {
                    // NbClip, and Bitmap after it, are each written as two bytes through the
                    // signed 16-bit converter.
                    lenghtbyte.AddRange(CConvert.Converter.Int16ToByteArray((Int16)m_NbClip.Value));
                }
                if ((FirstFieldSelector & ((UInt16)(0x0400))) != 0)
                {
                    lenghtbyte.AddRange(CConvert.Converter.Int16ToByteArray((Int16)m_Bitmap.Value));
                }
                if ((FirstFieldSelector & ((UInt16)(0x0200))) != 0)
                {
                    // Only the first selector byte of Hardware is set, selecting every field that
                    // byte covers.
                    m_Hardware.Value.FieldSelector[0] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_Hardware.Value.ToByte());
                }
                if ((FirstFieldSelector & ((UInt16)(0x0100))) != 0)
                {
                    // Standard's selector may span several bytes. Each byte is set to 0xFF so the
                    // nested object writes its full content.
                    for (int j = 0; j < Standard.Value.FieldSelector.Length; j++)
                        m_Standard.Value.FieldSelector[j] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_Standard.Value.ToByte());
                }
                //La structure RecModule
                if ((FirstFieldSelector & ((UInt16)(0x0080))) != 0)
                {
                    // In this branch the mapping and mask are forced to 0xFF, so each of the six
                    // modules is written with every field selected. For example, at i = 3 the test
                    // bit is 1 << 3 = 0x08, which 0xFF contains.
                    RecModuleMapping = MASKFULLBYTE;
                    RecModuleMask = MASKFULLBYTE;
                    for (i = 0; i < m_RecModule.Length; i++)
                    {
                        // Builds the one-bit mask for slot i. With i below six, the shifted value
                        // is at most 0x20 and fits in a byte.
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & RecModuleMapping) != 0)
                        {
                            // The mask becomes the child's first selector byte, which
                            // RecModule.ToByte reads to choose SLSM, the audio inputs, DiskUse and
                            // Loop.
                            m_RecModule[i].Value.FieldSelector[0] = RecModuleMask;
                            lenghtbyte.AddRange(m_RecModule[i].Value.ToByte());
                        }
                    }
                }
                if ((FirstFieldSelector & ((UInt16)(0x0040))) != 0)
                {
                    // AudioInputGain gets 0xFF in its first selector byte before it is written.
                    m_AudioInputGain.Value.FieldSelector[0] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_AudioInputGain.Value.ToByte());
                }
                //La structure PlayModule
                if ((FirstFieldSelector & ((UInt16)(0x0020))) != 0)
                {
                    // Uses the same scheme as the RecModule block: each of the six play modules
                    // gets selector 0xFF, which PlayModule.ToByte reads through bits 0x80, 0x40
                    // and 0x20.
                    PlayModuleMapping = MASKFULLBYTE;
                    PlayModuleMask = MASKFULLBYTE;
                    for (i = 0; i < m_PlayModule.Length; i++)
                    {
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & PlayModuleMapping) != 0)
                        {
                            m_PlayModule[i].Value.FieldSelector[0] = PlayModuleMask;
                            lenghtbyte.AddRange(m_PlayModule[i].Value.ToByte());
                        }
                    }
                }
                if ((FirstFieldSelector & ((UInt16)(0x0010))) != 0)
                {
                    // AudioOutput, HD and SDTI are each written after 0xFF is placed in their
                    // first selector byte.
                    m_AudioOutput.Value.FieldSelector[0] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_AudioOutput.Value.ToByte());
                }
                if ((FirstFieldSelector & ((UInt16)(0x0008))) != 0)
                {
                    m_HD.Value.FieldSelector[0] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_HD.Value.ToByte());
                }
                if ((FirstFieldSelector & ((UInt16)(0x0004))) != 0)
                {
                    m_SDTI.Value.FieldSelector[0] = MASKFULLBYTE;
                    lenghtbyte.AddRange(SDTI.Value.ToByte());
                }
                if ((FirstFieldSelector & ((UInt16)(0x0002))) != 0)
                {
                    // As with Standard, every selector byte of Autorisation is set to 0xFF.
                    for (int j = 0; j < m_Autorisation.Value.FieldSelector.Length; j++)
                        m_Autorisation.Value.FieldSelector[j] = MASKFULLBYTE;
                    lenghtbyte.AddRange(m_Autorisation.Value.ToByte());
                }

                //La structure Monitor
                if ((FirstFieldSelector & ((UInt16)(0x0001))) != 0)
                {
                    // The mapping here is 0xFF and also becomes each monitor's first selector
                    // byte, so all four monitors are written with every field selected.
                    MonitorMapping = MASKFULLBYTE;
                    MonitorMapping = MASKFULLBYTE;
                    for (i = 0; i < m_Monitor.Length; i++)
                    {
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & MonitorMapping) != 0)
                        {
                            m_Monitor[i].Value.FieldSelector[0] = MonitorMapping;
                            lenghtbyte.AddRange(m_Monitor[i].Value.ToByte());
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The list is cleared after logging, so a caller gets either the complete image or
                // an empty array.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                lenghtbyte.Clear();
            }
            return lenghtbyte.ToArray();
        }


        /// <summary>
        /// Overload that parses from offset 0 of the given bytes.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return (FromByte(0, _ByteData));
        }
    

        /// <summary>
        /// Reads each selected member starting at _StartCounterSource and returns the offset just
        /// past the last byte consumed, so a caller can continue parsing from there. Example: with
        /// mask 0xC000 and a start of 10, StructVersion comes from bytes 10 and 11, TorbetorLine
        /// from byte 12, and 13 is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                int i;
                UInt16 FirstFieldSelector = (UInt16)(CConvert.Converter.ByteArrayToInt16(m_FieldSelector[0], m_FieldSelector[1]));
   
                byte FirstMapping;
                byte RecModuleMapping;
                byte RecModuleMask;
                byte PlayModuleMapping;
                byte PlayModuleMask;
                byte MonitorMapping;
                // Uses the same defaulting rule as ToByte: 0xFF everywhere for a selector of two
                // bytes or fewer, otherwise bytes 2 through 7.
                if (m_FieldSelector.Length <= 2)
                {
                    FirstMapping = 0xFF;
                    RecModuleMapping = 0xFF;
                    RecModuleMask = 0xFF;
                    PlayModuleMapping = 0xFF;
                    PlayModuleMask = 0xFF;
                    MonitorMapping = 0xFF;
                }
                else
                {
                    FirstMapping = m_FieldSelector[2];
                    RecModuleMapping = m_FieldSelector[3];
                    RecModuleMask = m_FieldSelector[4];
                    PlayModuleMapping = m_FieldSelector[5];
                    PlayModuleMask = m_FieldSelector[6];
                    MonitorMapping = m_FieldSelector[7];
                }


                if ((FirstFieldSelector & ((UInt16)(0x8000))) != 0)
                {
                    // Two bytes are combined into the version, and the offset advances by
                    // sizeof(UInt16), which is 2. Scalar members are stored through ForceValue.
                    m_StructVersion.ForceValue = (ushort)CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += sizeof(UInt16);
                }
                if ((FirstFieldSelector & ((UInt16)(0x4000))) != 0)
                {
                    m_TorbetorLine.ForceValue = _ByteData[CounterSource];
                    CounterSource++;
                }
                if ((FirstFieldSelector & ((UInt16)(0x2000))) != 0)
                {
                    m_NbPlay.ForceValue = _ByteData[CounterSource];
                    CounterSource++;
                }
                if ((FirstFieldSelector & ((UInt16)(0x1000))) != 0)
                {
                    m_NbRec.ForceValue = _ByteData[CounterSource];
                    CounterSource++;
                }
                if ((FirstFieldSelector & ((UInt16)(0x0800))) != 0)
                {
                    m_NbClip.ForceValue = (UInt16)(CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]));
                    CounterSource += sizeof(UInt16);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0400))) != 0)
                {
                    m_Bitmap.ForceValue = (UInt16)(CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]));
                    CounterSource += sizeof(UInt16);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0200))) != 0)
                {
                    Hardware.Value.FieldSelector[0] = MASKFULLBYTE;
                    // Each nested FromByte returns its new offset, which replaces CounterSource,
                    // so the next member starts exactly where this one ended.
                    CounterSource = Hardware.Value.FromByte(CounterSource, _ByteData);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0100))) != 0)
                {
                    for (int j = 0; j < Standard.Value.FieldSelector.Length; j++)
                        m_Standard.Value.FieldSelector[j] = MASKFULLBYTE;
                    CounterSource = m_Standard.Value.FromByte(CounterSource, _ByteData);
                }
                //La structure RecModule
                if ((FirstFieldSelector & ((UInt16)(0x0080))) != 0)
                {
                    // As in ToByte, all six recorder modules are read with a full selector, so the
                    // input must hold their bytes back to back.
                    RecModuleMapping = MASKFULLBYTE;
                    RecModuleMask = MASKFULLBYTE;
                    for (i = 0; i < m_RecModule.Length; i++)
                    {
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & RecModuleMapping) != 0)
                        {
                            m_RecModule[i].Value.FieldSelector[0] = RecModuleMask;
                            CounterSource = m_RecModule[i].Value.FromByte(CounterSource, _ByteData);
                        }
                    }
                }
                if ((FirstFieldSelector & ((UInt16)(0x0040))) != 0)
                {
                    m_AudioInputGain.Value.FieldSelector[0] = MASKFULLBYTE;
                    CounterSource = m_AudioInputGain.Value.FromByte(CounterSource, _ByteData);
                }
                //La structure PlayModule
                if ((FirstFieldSelector & ((UInt16)(0x0020))) != 0)
                {
                    // All six play modules are read in slot order, each with selector 0xFF.
                    PlayModuleMapping = MASKFULLBYTE;
                    PlayModuleMask = MASKFULLBYTE;
                    for (i = 0; i < m_PlayModule.Length; i++)
                    {
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & PlayModuleMapping) != 0)
                        {
                            m_PlayModule[i].Value.FieldSelector[0] = PlayModuleMask;
                            CounterSource = m_PlayModule[i].Value.FromByte(CounterSource, _ByteData);
                        }
                    }
                }
                if ((FirstFieldSelector & ((UInt16)(0x0010))) != 0)
                {
                    CounterSource = m_AudioOutput.Value.FromByte(CounterSource, _ByteData);
               }
                if ((FirstFieldSelector & ((UInt16)(0x0008))) != 0)
                {
                    // HD and SDTI get 0xFF in their first selector byte before parsing.
                    m_HD.Value.FieldSelector[0] = MASKFULLBYTE;
                    CounterSource = m_HD.Value.FromByte(CounterSource, _ByteData);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0004))) != 0)
                {
                    m_SDTI.Value.FieldSelector[0] = MASKFULLBYTE;
                    CounterSource = m_SDTI.Value.FromByte(CounterSource, _ByteData);
                }
                if ((FirstFieldSelector & ((UInt16)(0x0002))) != 0)
                {
                    // Every selector byte of Autorisation is set to 0xFF before it parses.
                    for (int j = 0; j < Autorisation.Value.FieldSelector.Length; j++)
                        m_Autorisation.Value.FieldSelector[j] = MASKFULLBYTE;
                    CounterSource = m_Autorisation.Value.FromByte(CounterSource, _ByteData);
                }
                //La structure Monitor
                if ((FirstFieldSelector & ((UInt16)(0x0001))) != 0)
                {
                    // All four monitors are read with MonitorMapping, 0xFF, as their first
                    // selector byte.
                    MonitorMapping = MASKFULLBYTE;
                    MonitorMapping = MASKFULLBYTE;
                    for (i = 0; i < Monitor.Length; i++)
                    {
                        byte CurMask = (byte)1;
                        CurMask = Convert.ToByte(CurMask << i);
                        if ((CurMask & MonitorMapping) != 0)
                        {
                            m_Monitor[i].Value.FieldSelector[0] = MonitorMapping;
                            CounterSource = m_Monitor[i].Value.FromByte(CounterSource, _ByteData);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reading past the end of _ByteData throws and lands here. After logging, the
                // offset is set to the array length, so a caller chaining reads sees the data as
                // fully consumed.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                CounterSource = _ByteData.Length; ;
            }
            return CounterSource;
        }


        #endregion
        
        #endregion

    }
}
