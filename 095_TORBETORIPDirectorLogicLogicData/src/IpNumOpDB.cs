/*
 * Keeps the four numbers that identify a NumOp, each in its own DataPrimitif, and moves them
 * between the data-access form and this one. The IDAIpNumOpDB constructor copies them in, and
 * ToIDA copies them out into a new factory-made object. InvalidateNumOp writes the maximum of each
 * type as a marker, and IsValidNumOp rejects both that marker and the all-zero set. Equals
 * compares the four values, and ToString joins them into a dash-separated key. InvalidateNumOp,
 * IsValidNumOp, ToIDA and ToString catch exceptions and log them under m_LogType instead of
 * throwing, returning whatever they had built so far.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Contains all redundant information about a NumOp
    /// </summary>
    internal class IpNumOpDB : ILogicInternalIpNumOpDB
    {
        /// <summary>
        /// In this class the four holders are assigned only in the parameterless constructor. After
        /// that only their values change, and the properties below hand out these same instances,
        /// so callers modify them in place.
        /// </summary>
        protected DataPrimitif<UInt32> m_NumMachineSynchroDB;
        protected DataPrimitif<UInt32> m_NumMachineClientIP;
        protected DataPrimitif<byte> m_TypeSocketStaticClientIP;
        protected DataPrimitif<UInt16> m_NumOperation;

        public DataPrimitif<UInt32> NumMachineSynchroDB
        {
            get { return m_NumMachineSynchroDB; }
        }
        public DataPrimitif<UInt32> NumMachineClientIP
        {
            get { return m_NumMachineClientIP; }
        }
        public DataPrimitif<byte> TypeSocketStaticClientIP
        {
            get { return m_TypeSocketStaticClientIP; }
        }
        public DataPrimitif<UInt16> NumOperation
        {
            get { return m_NumOperation; }
        }

        private String m_LogType = "LogicData";

        public IpNumOpDB()
        {
            m_NumMachineSynchroDB = new DataPrimitif<UInt32>();
            m_NumMachineClientIP = new DataPrimitif<UInt32>();
            m_TypeSocketStaticClientIP = new DataPrimitif<byte>();
            m_NumOperation = new DataPrimitif<ushort>();
        }

        /// <summary>
        /// Chains to this() so every holder exists before CopyFrom runs; a null _da leaves them as
        /// freshly constructed.
        /// </summary>
        public IpNumOpDB(IDAIpNumOpDB _da)
            : this()
        {
            if (_da != null)
            {
                this.NumMachineSynchroDB.CopyFrom(_da.NumMachineSynchroDB);
                this.NumMachineClientIP.CopyFrom(_da.NumMachineClientIP);
                this.TypeSocketStaticClientIP.CopyFrom(_da.TypeSocketStaticClientIP);
                this.NumOperation.CopyFrom(_da.NumOperation);
            }
        }

        public void InvalidateNumOp()
        {
            try
            {
                // Sets every field to its type's maximum, the exact pattern IsValidNumOp treats as
                // invalid.
                m_NumMachineSynchroDB.Value = UInt32.MaxValue;
                m_NumMachineClientIP.Value = UInt32.MaxValue;
                m_TypeSocketStaticClientIP.Value = Byte.MaxValue;
                m_NumOperation.Value = UInt16.MaxValue;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        public bool IsValidNumOp()
        {
            bool valid = false;
            try
            {
                // Only the two complete patterns are rejected; a mix passes, so 0, 0, 0, 1 is
                // valid, as is MaxValue in just three fields. If reading a value throws, valid
                // stays false.
                if (m_NumMachineSynchroDB.Value == 0
                    &&
                    m_NumMachineClientIP.Value == 0
                    &&
                    m_TypeSocketStaticClientIP.Value == 0
                    &&
                    m_NumOperation.Value == 0)
                {
                    // should not be 0
                    valid = false;
                }
                else if (m_NumMachineSynchroDB.Value == UInt32.MaxValue
                    &&
                    m_NumMachineClientIP.Value == UInt32.MaxValue
                    &&
                    m_TypeSocketStaticClientIP.Value == Byte.MaxValue
                    &&
                    m_NumOperation.Value == UInt16.MaxValue)
                {
                    // invalid marker
                    valid = false;
                }
                else
                {
                    valid = true;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return valid;
        }

        public IDAIpNumOpDB ToIDA()
        {
            IDAIpNumOpDB idaBlank = null;

            try 
            {
                // If the factory throws, null is returned; if a later copy throws, the object is
                // returned partly filled.
                idaBlank = DAFactory.Instance.CreateIDAIpNumOpDB("ToIDA");

                idaBlank.NumMachineSynchroDB.CopyFrom(this.NumMachineSynchroDB);
                idaBlank.NumMachineClientIP.CopyFrom(this.NumMachineClientIP);
                idaBlank.TypeSocketStaticClientIP.CopyFrom(this.TypeSocketStaticClientIP);
                idaBlank.NumOperation.CopyFrom(this.NumOperation);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return idaBlank;
        }

        public override bool Equals(object obj)
        {
            ILogicIpNumOpDB numOp = obj as ILogicIpNumOpDB;

            if (numOp != null)
            {
                // Compares only the four Value fields against any ILogicIpNumOpDB, so an instance
                // of another implementation can be equal to this one.
                return (numOp.NumMachineClientIP.Value == this.NumMachineClientIP.Value
                    && numOp.NumMachineSynchroDB.Value == this.NumMachineSynchroDB.Value
                    && numOp.NumOperation.Value == this.NumOperation.Value
                    && numOp.TypeSocketStaticClientIP.Value == this.TypeSocketStaticClientIP.Value);
            }
            else
            {
                return base.Equals(obj);
            }
        }
        
        public override string ToString()
        {
            String gangKey = "";

            try
            {
                if (!m_NumMachineSynchroDB.IsNull)
                {
                    // Masking with 0x7FFFFFFF clears the top bit, so the text never shows a number
                    // above 2147483647; the invalid marker 4294967295 prints as 2147483647.
                    gangKey += (m_NumMachineSynchroDB.Value & 0x7FFFFFFF).ToString();
                }
                else
                {
                    // A null part prints as Null, giving keys such as 12 - Null - 3 - 7.
                    gangKey += "Null";
                }
                gangKey += " - ";
                if (!m_NumMachineClientIP.IsNull)
                {
                    gangKey += (m_NumMachineClientIP.Value & 0x7FFFFFFF).ToString();
                }
                else
                {
                    gangKey += "Null";
                }
                gangKey += " - ";
                if (!m_TypeSocketStaticClientIP.IsNull)
                {
                    gangKey += m_TypeSocketStaticClientIP.Value.ToString();
                }
                else
                {
                    gangKey += "Null";
                }
                gangKey += " - ";
                if (!m_NumOperation.IsNull)
                {
                    gangKey += (m_NumOperation.Value).ToString();
                }
                else
                {
                    gangKey += "Null";
                }
            }
            catch (Exception e)
            {
                // On an exception, the key built up to that point is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return gangKey;
        }
    }
}
