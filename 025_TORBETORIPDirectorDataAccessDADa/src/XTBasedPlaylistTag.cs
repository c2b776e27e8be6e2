/*
 * Represents one playlist tag with a tag number, a command byte, a time-code field and a parameter
 * string, each wrapped in a DataPrimitif that tracks WasChanged. Field bindings and the table name
 * live in static fields shared by every instance. ToByte packs the tag into a fixed 41-byte
 * record, and FromByte reads it back and returns the next offset. Clone copies the tag number,
 * command, time-code and parameter values. The two state-machine methods compare or merge only the
 * command, parameter and time-code values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// @brief This Class represent a XTBasedPlaylistTag Data Table
    [TableDBNameAttribute("NO_TABLE")]
    [Serializable]
    internal class XTBasedPlaylistTag : DataObjectBase<IDAXTBasedPlaylistTag, XTBasedPlaylistTag>, IDAPrivateXTBasedPlaylistTag
    {
        /// <summary>
        /// These overrides read and write static storage, so setting a binding or the table name
        /// through one instance changes it for every instance of this class.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return (s_PropertiesBinding);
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
                return (s_DBPropertiesBinding);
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
                return (s_TableName);
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Shared by all instances; they start as null and empty until assigned through the
        /// properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #region IDAXTBasedPlaylistTag Members

        [FieldDBNameAttribute(false, "LsmTagNum", false, true, false, false, true)]
        public DataPrimitif<int> LsmTagNum
        {
            get
            {
                return (m_LsmTagNum);
            }
            set
            {
                m_LsmTagNum.Value = value;
            }
        }

        #endregion

        #region IDAPrivateXTBasedPlaylistTag Members

        [FieldDBNameAttribute(false, "Command", false, false, false, false, false)]
        public DataPrimitif<byte> Command
        {
            get
            {
                return (m_Command);
            }
            set
            {
                m_Command.Value = value;
            }
        }

        [FieldDBNameAttribute(false, "TcField", false, false, false, false, false)]
        public DataPrimitif<UInt32> TcField
        {
            get
            {
                return (m_TcField);
            }
            set
            {
                m_TcField.Value = value;
            }
        }

        [FieldDBNameAttribute(false, "Param", false, false, false, false, false)]
        public DataPrimitif<string> Param
        {
            get
            {
                return (m_Param);
            }
            set
            {
                m_Param.Value = value;
            }
        }

        /// <summary>
        /// IsDeleted and Guid have no setter and are neither serialized by ToByte nor copied by
        /// Clone.
        /// </summary>
        public DataPrimitif<Boolean> IsDeleted
        {
            get
            {
                return (m_IsDeleted);
            }
        }

        public DataPrimitif<Guid> Guid
        {
            get
            {
                return (m_Guid);
            }
        }


        #endregion

        /// <summary>
        /// Each wrapper is created once per instance. The setters and FromByte only change its
        /// contents, so the same wrapper object is kept for the instance's lifetime.
        /// </summary>
        protected DataPrimitif<int> m_LsmTagNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Command = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_TcField = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_Param = new DataPrimitif<string>();
        private DataPrimitif<Boolean> m_IsDeleted = new DataPrimitif<Boolean>();
        private DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #region Constructor

        public XTBasedPlaylistTag() : base("PlaylistTag")
        {

        }

        #endregion

        #region API public

        /// <summary>
        /// Layout is 4 bytes tag number, 1 byte command, 4 bytes time-code field and 32 bytes
        /// parameter, 41 bytes in all. A field whose WasChanged is false is written as 0 or as an
        /// empty parameter, not as its current value.
        /// </summary>
        public override byte[] ToByte()
        {
            //Declare local Variables
            List<byte> ReturnByte = new List<byte>();
            try
            {
                int LsmTagNum = 0;
                if (m_LsmTagNum.WasChanged)
                {
                    LsmTagNum = m_LsmTagNum.Value;
                }
                ReturnByte.AddRange(LsmTagNum.IPD_ToByteArray());

                byte Command = 0;
                if (m_Command.WasChanged)
                {
                    Command = m_Command.Value;
                }
                ReturnByte.Add(Command);

                UInt32 TcField = 0;
                if (m_TcField.WasChanged)
                {
                    TcField = m_TcField.Value;
                }
                ReturnByte.AddRange(TcField.IPD_ToByteArray());

                string Param = String.Empty;
                if (m_Param.WasChanged)
                {
                    Param = m_Param.Value;
                }

                byte[] ParamByte = null;
                if (Param.Length > 0)
                {
                    // Encoding.Unicode yields two bytes per character, low byte first, so the
                    // buffer is twice the string length.
                    ParamByte = new byte[Param.Length * 2];
                    System.Text.Encoding.Unicode.GetBytes(Param, 0, Param.Length, ParamByte, 0);
                }
                int SaveNR = 0;
                // Writes exactly 32 bytes by taking every second encoded byte, which is the low
                // byte of each character, and then padding with zeros. For example, "AB" encodes
                // to 0x41 0x00 0x42 0x00 and is written as 0x41, 0x42 followed by 30 zero bytes.
                // Characters past the 32nd are dropped and each character's high byte is lost.
                for (int i = 0; i < 32; i++)
                {
                    if ((ParamByte != null) && SaveNR < ParamByte.Length)
                    {
                        ReturnByte.Add(ParamByte[SaveNR]);
                    }
                    else
                    {
                        ReturnByte.Add((byte)0);
                    }
                    SaveNR = SaveNR + 2;
                }
            }
            catch (Exception e)
            {
                // On any error the partial output is cleared, so callers get an empty array rather
                // than a short record.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ReturnByte.Clear();
            }
            return (ReturnByte.ToArray());
        }

        /// <summary>
        /// Reads from the start of the buffer.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return (this.FromByte(0, _ByteData));
        }

        /// <summary>
        /// Consumes the same 41 bytes that ToByte writes and returns the offset just past them; for
        /// example, starting at 10 returns 51.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int StartCounter = _StartCounterSource;
            try
            {
                m_LsmTagNum.ForceValue = Int32Extend.IPD_FromByteArray(m_LsmTagNum.ForceValue, new byte[] { _ByteData[StartCounter], _ByteData[StartCounter + 1], _ByteData[StartCounter + 2], _ByteData[StartCounter + 3] });
                StartCounter += 4;

                m_Command.ForceValue = (byte)_ByteData[StartCounter];
                StartCounter++;

                m_TcField.ForceValue = UInt32Extend.IPD_FromByteArray(m_TcField.ForceValue, new byte[] { _ByteData[StartCounter], _ByteData[StartCounter + 1], _ByteData[StartCounter + 2], _ByteData[StartCounter + 3] });
                StartCounter += 4;

                // Each of the 32 bytes becomes one character, mirroring the low-byte encoding in
                // ToByte. Trailing zero padding stays in the string as '\0' characters and is not
                // trimmed here.
                m_Param.ForceValue = new string(new char[] { (char)_ByteData[StartCounter], (char)_ByteData[StartCounter + 1], (char)_ByteData[StartCounter + 2], (char)_ByteData[StartCounter + 3], (char)_ByteData[StartCounter + 4], (char)_ByteData[StartCounter + 5], (char)_ByteData[StartCounter + 6], (char)_ByteData[StartCounter + 7], (char)_ByteData[StartCounter + 8], (char)_ByteData[StartCounter + 9], (char)_ByteData[StartCounter + 10], (char)_ByteData[StartCounter + 11], (char)_ByteData[StartCounter + 12], (char)_ByteData[StartCounter + 13], (char)_ByteData[StartCounter + 14], (char)_ByteData[StartCounter + 15], (char)_ByteData[StartCounter + 16], (char)_ByteData[StartCounter + 17], (char)_ByteData[StartCounter + 18], (char)_ByteData[StartCounter + 19], (char)_ByteData[StartCounter + 20], (char)_ByteData[StartCounter + 21], (char)_ByteData[StartCounter + 22], (char)_ByteData[StartCounter + 23], (char)_ByteData[StartCounter + 24], (char)_ByteData[StartCounter + 25], (char)_ByteData[StartCounter + 26], (char)_ByteData[StartCounter + 27], (char)_ByteData[StartCounter + 28], (char)_ByteData[StartCounter + 29], (char)_ByteData[StartCounter + 30], (char)_ByteData[StartCounter + 31] });
                StartCounter += 32;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // A buffer too short for the record throws, and the error is logged. Fields read
                // before the failure keep their new values, and the returned offset is the buffer
                // length, which ends any sequential read.
                StartCounter = _ByteData.Length;
            }
            return (StartCounter);
        }

        #endregion

        /// <summary>
        /// Copies the tag number, command, time-code field and parameter into a new instance
        /// through CopyFrom. Result stays null only if the constructor throws; a failure in a later
        /// CopyFrom returns a partly copied object.
        /// </summary>
        public override object Clone()
        {
            XTBasedPlaylistTag Result = null;

            try
            {
                Result = new XTBasedPlaylistTag();

                Result.LsmTagNum.CopyFrom(this.LsmTagNum);
                Result.Command.CopyFrom(this.Command);
                Result.TcField.CopyFrom(this.TcField);
                Result.Param.CopyFrom(this.Param);
                
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (Result);
        }

        /// <summary>
        /// Returns true when command, parameter and time-code field are equal, with the parameter
        /// compared through CompareStringWithTrim. The tag number is not compared. _Obj must not be
        /// null.
        /// </summary>
        public bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylistTag _Obj)
        {
            bool res = false;

            if (this.Command.Value == _Obj.Command.Value
                && DataPrimitif<string>.CompareStringWithTrim(this.Param, _Obj.Param)
                && this.TcField.Value == _Obj.TcField.Value)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Copies from _Obj only the command, parameter and time-code fields whose WasChanged flag
        /// is set. A partly filled _Obj therefore overwrites only what it carries, and the tag
        /// number is never touched.
        /// </summary>
        public void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylistTag _Obj)
        {

            if (_Obj.Command.WasChanged == true)
            {
                this.Command.Value = _Obj.Command.Value;
            }
            
            if (_Obj.Param.WasChanged == true)
            {
                this.Param.Value = _Obj.Param.Value;
            }

            if (_Obj.TcField.WasChanged == true)
            {
                this.TcField.Value = _Obj.TcField.Value;
            }

        }
    }
}
