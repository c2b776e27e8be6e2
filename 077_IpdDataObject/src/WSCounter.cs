/*
 * Keeps named numeric counters in the WSCounter table through static helpers that each build a
 * fresh object, set Name, call LoadFromDB, and then update or insert the row. A counter's Length
 * is its digit width: values are handed out zero-padded to that width and wrap to 0 once they need
 * more digits. Each helper checks its arguments first, logs any exception, and reports failure as
 * false or an empty string instead of throwing. The byte-serialization overrides all throw, so
 * this type has no byte form.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [global::System.Serializable]
    [TableDBName("WSCounter")]
    public class WSCounter : DataObjectBase
    {
        #region PropretiesBinding

        /// <summary>
        /// Static binding tables shared by all WSCounter instances, null until assigned through
        /// these setters.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return WSCounter.s_PropertiesBinding; }
            set { WSCounter.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return WSCounter.s_DBPropertiesBinding; }
            set { WSCounter.s_DBPropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        #endregion

        #region TableName

        private static string s_TableName = "";

        public override string TableName 
        {
            get { return WSCounter.s_TableName; }

            set { WSCounter.s_TableName = value; }
        }

        #endregion

        #region field decleration

        /// <summary>
        /// ID is the auto-incremented primary key; Name, Value and Length are the fields the static
        /// helpers fill in before each database call.
        /// </summary>
        [FieldDBName(DBFieldBinding = true, DBName = "ID", DBIsPrimaryKey = true, DBIsAutoIncremented = true)]
        public DataPrimitif<Int32> ID { get { return m_ID; } }
        [FieldDBName(DBFieldBinding = true, DBName = "Name", DBUpdated = false, DBCompared = true)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        [FieldDBName(DBFieldBinding = true, DBName = "Value")]
        public DataPrimitif<Int32> Value { get { return m_Value; } }
        [FieldDBName(DBFieldBinding = true, DBName = "Length")]
        public DataPrimitif<Int32> Length { get { return m_Length; } }
        #endregion

        #region local attributes

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<Int32> m_Value = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_Length = new DataPrimitif<Int32>();

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Constructor of WSCounter class
        /// </summary>
        public WSCounter()
            : base("WSCounter")
        {
        }

        #endregion
        #region PublicMetods

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        #endregion
        public static bool CreateCounter(string _Name, Int32 _StartValue, Int32 _Length)
        {
            bool res = false;
            WSCounter counter = null;

            try
            {
                // Rejects a blank name, a non-positive length, a negative start, or a start with
                // more digits than the length; e.g. start 123 with length 2 fails and nothing is
                // written.
                if (_Name != null && _Name.Trim().Length > 0
                    && _Length > 0
                    && _StartValue >= 0
                    && _StartValue.ToString().Length <= _Length)
                {
                    counter = new WSCounter();
                    counter.Name.Value = _Name.Trim();
                    // Only Name has been set on the new object when LoadFromDB runs; its result
                    // chooses between updating and inserting.
                    if (counter.LoadFromDB())
                    {
                        // An existing counter is rewritten only when its length differs, and then
                        // its value is also reset to the start; with the same length it is left as
                        // it is and the call still returns true.
                        if (counter.Length.Value != _Length)
                        {
                            counter.Value.Value = _StartValue;
                            counter.Length.Value = _Length;
                            res = counter.UpdateInDB();
                        }
                        else
                            res = true;
                    }
                    else
                    {
                        counter.Value.Value = _StartValue;
                        counter.Length.Value = _Length;
                        res = counter.InsertInDB();
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

        /// <summary>
        /// Returns the current value zero-padded to Length digits and stores the next one; the
        /// result is an empty string for a blank name, a failed load, a failed update or an
        /// exception.
        /// </summary>
        public static string GetNextCounterValue(string _Name)
        {
            WSCounter counter = null;
            string res = string.Empty;
            string format = string.Empty;

            try
            {
                if (_Name != null && _Name.Trim().Length > 0)
                {
                    counter = new WSCounter();
                    counter.Name.Value = _Name.Trim();
                    if (counter.LoadFromDB())
                    {
                        // Builds a custom format of Length zeros; e.g. Length 4 and value 7 give
                        // "0007".
                        for (int i = 0; i < counter.Length.Value; i++)
                            format += '0';
                        res = counter.Value.Value.ToString(format);
                        counter.Value.Value++;
                        // Wraps to 0 once the incremented value has more digits than Length: with
                        // Length 2, value 99 is returned as "99" and 0 is stored.
                        if (counter.Value.Value.ToString().Length > counter.Length.Value)
                            counter.Value.Value = 0;
                        // The formatted value is dropped if the increment was not saved, so a
                        // caller gets a value only when the stored counter has moved past it.
                        if (!counter.UpdateInDB()) res = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

        public static bool ResetCounter(string _Name, Int32 _StartValue)
        {
            bool res = false;
            WSCounter counter = null;

            try
            {
                if (_Name != null && _Name.Trim().Length > 0
                    && _StartValue >= 0)
                {
                    counter = new WSCounter();
                    counter.Name.Value = _Name.Trim();
                    // UpdateInDB runs whatever LoadFromDB returned; only a successful load sets
                    // the new start first. The start is not checked against Length, so 150 on a
                    // length-2 counter is stored and later handed out as "150".
                    if (counter.LoadFromDB())
                        counter.Value.Value = _StartValue;
                    res = counter.UpdateInDB();
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

        public static bool ChangeCounterLength(string _Name, Int32 _Length)
        {
            bool res = false;
            WSCounter counter = null;

            try
            {
                if (_Name != null && _Name.Trim().Length > 0
                    && _Length > 0)
                {
                    counter = new WSCounter();
                    counter.Name.Value = _Name.Trim();
                    if (counter.LoadFromDB())
                    {
                        // The same length returns true without writing; a counter that fails to
                        // load returns false.
                        if (counter.Length.Value != _Length)
                        {
                            counter.Length.Value = _Length;

                            // Shrinking below the value's digit count resets it to 0, e.g. value
                            // 1234 with new length 3 becomes 0; growing the length keeps the
                            // value.
                            if (counter.Value.Value.ToString().Length > counter.Length.Value)
                                counter.Value.Value = 0;

                            res = counter.UpdateInDB();
                        }
                        else
                            res = true;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

    }
}
