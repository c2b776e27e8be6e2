/*
 * Gathers several child blocks into one message whose content is chosen by a two-byte field
 * selector: a serial-port configuration, seven per-user entries, three GPI blocks, a base multicam
 * block and a user-number byte. ToByte and FromByte both turn the first two selector bytes into an
 * integer. They test bits 0x1000 down to 0x01, highest first, and emit or consume one block per
 * set bit. Before a child is serialized or parsed, its own first selector byte is forced to 0xFF
 * so the whole child is handled, and that forced value stays on the child afterwards. FromByte
 * advances by fixed block widths, so the children's layouts and those widths must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;
using System.Collections;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Selector bits and the widths FromByte consumes: 0x1000 user number (1 byte); 0x800 serial
    /// config (8); 0x400 down to 0x10 for InfoUserList[6] down to [0] (7 each); 0x08 function GPI
    /// (8); 0x04 port GPI (8); 0x02 resource GPI (8); 0x01 base multicam (7). Bits above 0x1000
    /// select nothing.
    /// </summary>
    [Serializable()]
    public class ConfigMulticam : DataObjectBase
    {
        #region Declaration
        /// <summary>
        /// Shared by all instances and null until assigned through PropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared by all instances and null until assigned through DBPropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        //////////////////////////////////////////////////
        private static string s_TableName = "";
        /// <summary>
        /// The static backing field means assigning TableName on one instance changes it for all of
        /// them.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        //////////////////////////////////////////////////
        #region First Level
        #region Member
        protected DataObject<ConfigBaseMulticam> m_ConfigBaseMulticam = new DataObject<ConfigBaseMulticam>();
        /// <summary>
        /// ToByte and FromByte dereference .Value.FieldSelector for every selected child, so a
        /// selected child's Value must be non-null when they run. Otherwise the exception is caught
        /// and only logged.
        /// </summary>
        protected DataObject<ResGpiConfig> m_ResGpiConfig = new DataObject<ResGpiConfig>();
        protected DataObject<PortGpiConfig> m_PortGpiConfig = new DataObject<PortGpiConfig>();
        protected DataObject<FunctionGpiConfig> m_FunctionGpiConfig = new DataObject<FunctionGpiConfig>();
        /// <summary>
        /// InfoUsers is handled entry by entry through InfoUserList, using indexes 0 to 6, each
        /// under its own selector bit.
        /// </summary>
        protected DataObject<InfoUsers> m_InfoUsers = new DataObject<InfoUsers>();
        protected DataObject<ConfigSerial> m_ConfigSerial = new DataObject<ConfigSerial>();
        /// <summary>
        /// A single byte that belongs to no child block. It is placed first in the message under
        /// bit 0x1000.
        /// </summary>
        protected DataPrimitif<byte> m_IPDP_UserNum = new DataPrimitif<byte>();
        #endregion
        #region Properties
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ConfigBaseMulticam> ConfigBaseMulticam { get { return m_ConfigBaseMulticam; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ResGpiConfig> ResGpiConfig { get { return m_ResGpiConfig; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<PortGpiConfig> PortGpiConfig { get { return m_PortGpiConfig; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<FunctionGpiConfig> FunctionGpiConfig { get { return m_FunctionGpiConfig; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<InfoUsers> InfoUsers { get { return m_InfoUsers; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<ConfigSerial> ConfigSerial { get { return m_ConfigSerial; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> IPDP_UserNum { get { return m_IPDP_UserNum; } }
        #endregion
        #endregion
        //////////////////////////////////////////////////
        #region Second Level
        #region Member
        private byte MASKFULLBYTE = Convert.ToByte(0xFF);
        #endregion
        #region Properties
 
        #endregion
        #endregion
        //////////////////////////////////////////////////
        #endregion
        #region Methodes
        #region Constructeurs
        //----------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public ConfigMulticam() : base("ConfigMulticam", 2, 0)
        {
        }

        //----------------------------------------------

        #endregion
        #region Functions
        //----------------------------------------------
        /// <summary>
        /// Convert entire structure to bytes[]
        /// </summary>
        /// <returns></returns>

        public override byte[] ToByte()
        {
            byte[] byteData = null;
            try
            {
                ArrayList arData = new ArrayList();
                int fieldSelectorValue;
                byte[] byteLocal;

                #region Encode FieldSelector
                // Builds the selector integer from the first two selector bytes with
                // ByteArrayToInt16. That converter decides which byte holds the high bits;
                // FromByte makes the same call, so both directions agree.
                fieldSelectorValue = Converter.ByteArrayToInt16(new byte[] { m_FieldSelector[0], m_FieldSelector[1] });
                #endregion

                #region IPDP UserNum

                // Bit 0x1000 writes one raw byte, ahead of every child block.
                if ((fieldSelectorValue & 0x1000) != 0) arData.Add(m_IPDP_UserNum.Value);
                #endregion
                #region ConfigSerial

                if ((fieldSelectorValue & 0x800) != 0)
                {
                    // Forcing the child's first selector byte to 0xFF makes it write all eight of
                    // its bytes: six RS422 plus two RS232. That is exactly the width FromByte
                    // later slices. Any selector the caller had set on the child is overwritten.
                    m_ConfigSerial.Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_ConfigSerial.Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                #region InfoUsers

                // User entries are written from index 6 down to 0, matching bits 0x400 down to
                // 0x10, so the highest bit maps to the highest index.
                if ((fieldSelectorValue & 0x400) != 0)
                {
                    // InfoUserList is indexed directly. If it holds fewer than seven entries, a
                    // selected index throws and the whole result is lost to the catch.
                    m_InfoUsers.Value.InfoUserList[6].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[6].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x200) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[5].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[5].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x100) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[4].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[4].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x80) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[3].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[3].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x40) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[2].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[2].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x20) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[1].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[1].Value.ToByte();
                    arData.AddRange(byteLocal);
                }

                if ((fieldSelectorValue & 0x10) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[0].Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_InfoUsers.Value.InfoUserList[0].Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                #region FunctionGpiConfig

                // The three GPI blocks follow in bit order 0x08, 0x04, 0x02. Each is forced to a
                // full selector before it is serialized.
                if ((fieldSelectorValue & 0x08) != 0)
                {
                    m_FunctionGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_FunctionGpiConfig.Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                #region PortGpiConfig

                if ((fieldSelectorValue & 0x04) != 0)
                {
                    m_PortGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_PortGpiConfig.Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                #region ResGpiConfig

                if ((fieldSelectorValue & 0x02) != 0)
                {
                    m_ResGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_ResGpiConfig.Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                #region ConfigBaseMulticam

                if ((fieldSelectorValue & 0x01) != 0)
                {
                    // With a full selector, ConfigBaseMulticam writes seven bytes (a two-byte
                    // version plus five single bytes). This is the width FromByte assumes for bit
                    // 0x01.
                    m_ConfigBaseMulticam.Value.FieldSelector[0] = MASKFULLBYTE;

                    byteLocal = m_ConfigBaseMulticam.Value.ToByte();
                    arData.AddRange(byteLocal);
                }
                #endregion
                // Packs the concatenated child outputs into one array. A selector with none of the
                // thirteen bits set yields an empty array.
                byteData = new byte[arData.Count];
                arData.CopyTo(0, byteData, 0, arData.Count);
            }
            catch (Exception _Ex)
            {
                // Errors are only logged, so the method can return null.
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return byteData;
        }
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure : 
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Parses starting at the beginning of the array.
            return FromByte(0, _ByteData);
        }
        //----------------------------------------------
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure :
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_StartCounterSource"></param>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Running offset into _ByteData; each selected block advances it by a fixed width.
            // With all thirteen bits set it moves 1 + 8 + 7×7 + 8 + 8 + 8 + 7 = 89 bytes.
            int Start = _StartCounterSource;

            try
            {
                // This must produce the same integer as in ToByte, because the bit positions drive
                // both the block order and the widths consumed.
                int fieldSelectorValue = Converter.ByteArrayToInt16(new byte[] { m_FieldSelector[0], m_FieldSelector[1] });

                #region IPDP UserNum
                if ((fieldSelectorValue & 0x1000) != 0)
                {
                    // Bit 0x1000 consumes exactly one byte, before any child block.
                    m_IPDP_UserNum.Value = _ByteData[Start]; Start += 1;
                }
                #endregion
                #region ConfigSerial
                if ((fieldSelectorValue & 0x0800) != 0)
                {
                    // The child's selector is forced to 0xFF before parsing so it reads all eight
                    // bytes of its slice. Otherwise it would take only the fields its old selector
                    // named, starting from the beginning of the slice.
                    m_ConfigSerial.Value.FieldSelector[0] = MASKFULLBYTE;

                    // Copies eight bytes into a new array, which the child decodes from offset 0.
                    // The child's return value is ignored and the outer cursor always advances by
                    // 8. If fewer than eight bytes remain, building the slice throws before the
                    // child is called.
                    m_ConfigSerial.Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6], _ByteData[Start + 7] });
                    Start += 8;
                }
                #endregion
                #region InfoUsers

                if ((fieldSelectorValue & 0x400) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[6].Value.FieldSelector[0] = MASKFULLBYTE;

                    // Each user entry is taken as a 7-byte slice, and the cursor advances by 7
                    // whatever the entry actually consumes.
                    m_InfoUsers.Value.InfoUserList[6].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x200) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[5].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[5].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x100) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[4].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[4].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x80) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[3].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[3].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x40) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[2].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[2].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x20) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[1].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[1].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }

                if ((fieldSelectorValue & 0x10) != 0)
                {
                    m_InfoUsers.Value.InfoUserList[0].Value.FieldSelector[0] = MASKFULLBYTE;

                    m_InfoUsers.Value.InfoUserList[0].Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }
                #endregion
                #region FunctionGpiConfig
                if ((fieldSelectorValue & 0x0008) != 0)
                {
                    m_FunctionGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    // The three GPI blocks are each taken as 8-byte slices. Their layouts are
                    // defined by those types, and any change there must be mirrored in these fixed
                    // widths.
                    m_FunctionGpiConfig.Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6], _ByteData[Start + 7] });
                    Start += 8;
                }
                #endregion
                #region PortGpiConfig
                if ((fieldSelectorValue & 0x0004) != 0)
                {
                    m_PortGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    m_PortGpiConfig.Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6], _ByteData[Start + 7] });
                    Start += 8;
                }
                #endregion
                #region ResGpiConfig
                if ((fieldSelectorValue & 0x0002) != 0)
                {
                    m_ResGpiConfig.Value.FieldSelector[0] = MASKFULLBYTE;

                    m_ResGpiConfig.Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6], _ByteData[Start + 7] });
                    Start += 8;
                }
                #endregion
                #region ConfigBaseMulticam
                if ((fieldSelectorValue & 0x0001) != 0)
                {
                    m_ConfigBaseMulticam.Value.FieldSelector[0] = MASKFULLBYTE;

                    // Seven bytes match ConfigBaseMulticam's full layout: a two-byte version
                    // followed by five single-byte fields.
                    m_ConfigBaseMulticam.Value.FromByte(new byte[] { _ByteData[Start], _ByteData[Start + 1], _ByteData[Start + 2], _ByteData[Start + 3], _ByteData[Start + 4], _ByteData[Start + 5], _ByteData[Start + 6] });
                    Start += 7;
                }
                #endregion
            }
            catch (Exception _Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
                // On any failure the cursor is set to the buffer end, telling the caller to stop,
                // and children parsed before the failure keep their new values. For example,
                // selector 0x0001 with only five bytes left throws while the slice is built, and
                // the method returns _ByteData.Length.
                Start = _ByteData.Length;
            }

            return Start;
        }
        //----------------------------------------------
        #endregion
        #endregion
    }
}
