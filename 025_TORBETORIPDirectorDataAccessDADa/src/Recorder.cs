/*
 * Recorder data object with three in-memory fields and helpers that derive a camera name and a
 * channel name from them. The overridden binding and table-name properties store their values in
 * static fields, so every Recorder instance shares one set of bindings and one table name.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    class Recorder : DataObjectBase<IDARecorder, Recorder>, IDARecorder
    {
        /// <summary>
        /// Static, so assigning it through any one instance changes it for all Recorders.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        private static String s_TableName = String.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
        /// <summary>
        /// ExistInDB is false and the name empty, so this field is not a database column.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        protected DataPrimitif<Byte> m_Num = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> Num
        {
            get { return m_Num; }
        }

        protected DataPrimitif<String> m_UserName = new DataPrimitif<String>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<String> UserName
        {
            get { return m_UserName; }
        }


        #region Constructor
        public Recorder() : base(
                            "Recorder",       
                            2,       
                            0   
                                 )
        {
        }
        #endregion

        /// <summary>
        /// Passes Num's value to MulticamUtilities.GetCameraName. Any exception yields an empty
        /// string.
        /// </summary>
        public string GetCamera()
        {
            try
            {
                string l_Camera = MulticamUtilities.GetCameraName(this.Num.Value).ToString();
                return l_Camera;
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// With an empty UserName, _numuser 3 and _XTName "XT1" give "03_XT1_REC" followed by the
        /// text of Num. Otherwise UserName is returned verbatim. A null UserName value throws on
        /// Length, and the catch turns that into an empty string.
        /// </summary>
        public String GetChannelName(int _numuser, String _XTName)
        {
            try
            {
                string l_ChannelName = string.Empty;
                if (UserName.Value.Length == 0)
                {
                    l_ChannelName = _numuser.ToString("00") + "_" + _XTName + "_REC";
                    l_ChannelName += Num.ToString();
                }
                else
                {
                    l_ChannelName = UserName.Value;
                }

                return l_ChannelName;
            }
            catch
            {
            }

            return string.Empty;
        }

        #region Overridden Methodes
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
