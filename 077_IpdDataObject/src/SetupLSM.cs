/*
 * Groups five setup sub-objects (basics, control, GPI, resources and a second basics part) and
 * serializes only those whose bit is raised in FieldSelector. ToByte concatenates the chosen
 * sub-objects' bytes in a fixed order. FromByte walks the same order, passing the running offset
 * to each chosen sub-object and taking back the offset it returns. The selector itself is neither
 * written nor read here, so sender and receiver must already agree on it for the stream to line
 * up.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using CLog = global::Log.CLog;
using System.Timers;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class SetupLSM : DataObjectBase
    {
        /// <summary>
        /// Bit positions within the selector for each sub-object; no sub-object in this class uses
        /// positions 2 to 0.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            public const int Basics = 7;
            public const int Ctrl = 6;
            public const int GPI = 5;
            public const int Resources = 4;
            public const int BasicsPart2 = 3;
        }

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName()]
        public DataObject<SetupLSMBasics> SetupLSMBasics
        {
            get { return m_SetupLSMBasics; }
        }

        [FieldDBName()]
        public DataObject<SetupLSMCtrl> SetupLSMCtrl
        {
            get { return m_SetupLSMCtrl; }
        }

        [FieldDBName()]
        public DataObject<SetupLSMGPI> SetupLSMGPI
        {
            get { return m_SetupLSMGPI; }
        }

        [FieldDBName()]
        public DataObject<SetupLSMResources> SetupLSMResources
        {
            get { return m_SetupLSMResources; }
        }

        [FieldDBName()]
        public DataObject<SetupLSMBasicsPart2> SetupLSMBasicsPart2
        {
            get { return m_SetupLSMBasicsPart2; }
        }

        protected DataObject<SetupLSMBasics> m_SetupLSMBasics = new DataObject<SetupLSMBasics>();
        protected DataObject<SetupLSMCtrl> m_SetupLSMCtrl = new DataObject<SetupLSMCtrl>();
        protected DataObject<SetupLSMGPI> m_SetupLSMGPI = new DataObject<SetupLSMGPI>();
        protected DataObject<SetupLSMResources> m_SetupLSMResources = new DataObject<SetupLSMResources>();
        protected DataObject<SetupLSMBasicsPart2> m_SetupLSMBasicsPart2 = new DataObject<SetupLSMBasicsPart2>();

        public SetupLSM()
            : base("SetupLSM", 1, 0)
        {
            
        }

        /// <summary>
        /// Output is the plain concatenation of each selected sub-object's bytes, with no lengths
        /// or markers between them. For example, with only the Basics and GPI bits raised, the
        /// result is the Basics bytes followed directly by the GPI bytes. Unlike the other classes
        /// here, this method logs an exception and then rethrows it, so callers see the failure
        /// instead of a partial array.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lstByte = new List<byte>();
            try
            {
                byte[] objByte = null;

                // Checks run from bit 7 down to bit 3, and this order is the wire order.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Basics, FieldSelector) == true)
                {
                    objByte = SetupLSMBasics.Value.ToByte();
                    lstByte.AddRange(objByte);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Ctrl, FieldSelector) == true)
                {
                    objByte = SetupLSMCtrl.Value.ToByte();
                    lstByte.AddRange(objByte);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.GPI, FieldSelector) == true)
                {
                    objByte = SetupLSMGPI.Value.ToByte();
                    lstByte.AddRange(objByte);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Resources, FieldSelector) == true)
                {
                    objByte = SetupLSMResources.Value.ToByte();
                    lstByte.AddRange(objByte);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.BasicsPart2, FieldSelector) == true)
                {
                    objByte = SetupLSMBasicsPart2.Value.ToByte();
                    lstByte.AddRange(objByte);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                throw;
            }
            return lstByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Nothing between sub-objects marks their boundaries, so each sub-object's FromByte must
        /// report exactly how many bytes it used. The order of the checks here must match ToByte,
        /// or later parts read the wrong bytes. On any exception the error is logged and
        /// _ByteData.Length is returned, and sub-objects already read keep their values.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Basics, FieldSelector) == true)
                {
                    counter = SetupLSMBasics.Value.FromByte(counter,_ByteData);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Ctrl, FieldSelector) == true)
                {
                    counter = SetupLSMCtrl.Value.FromByte(counter,_ByteData);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.GPI, FieldSelector) == true)
                {
                    counter = SetupLSMGPI.Value.FromByte(counter,_ByteData);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Resources, FieldSelector) == true)
                {
                    counter = SetupLSMResources.Value.FromByte(counter,_ByteData);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.BasicsPart2, FieldSelector) == true)
                {
                    counter = SetupLSMBasicsPart2.Value.FromByte(counter,_ByteData);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                counter = _ByteData.Length;
            }
            return counter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
