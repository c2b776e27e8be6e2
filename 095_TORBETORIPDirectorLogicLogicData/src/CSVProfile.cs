namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactoryInternal;

    internal class CSVProfile : ILogicInternalCSVProfile 
    {
        protected string m_LogType = "LogicCSVProfile";

        #region Construction

        public CSVProfile() 
        {
            ID = new DataPrimitif<Int32>();
            ApplyTo = new DataEnum<CIPRemoteConstants.CsvProfileApplyToType, Byte>();
            Profile = new DataPrimitif<String>();
            Name = new DataPrimitif<String>();
        }

        /// <summary>
        /// A null source leaves every field at the fresh defaults from the parameterless
        /// constructor.
        /// </summary>
        public CSVProfile(IDACSVProfile _CSVProfile)
            : this()
        {
            if (_CSVProfile != null)
            {
                ID.CopyFrom(_CSVProfile.ID);
                ApplyTo.CopyFrom(_CSVProfile.ApplyTo);
                Profile.CopyFrom(_CSVProfile.Profile);
                Name.CopyFrom(_CSVProfile.Name);
            }
        }

        #endregion

        public DataPrimitif<int> ID { get; private set; }

        public DataEnum<CIPRemoteConstants.CsvProfileApplyToType, byte> ApplyTo { get; private set; }

        public DataPrimitif<string> Name { get; private set; }

        public DataPrimitif<string> Profile { get; private set; }

        #region ILogicInternalCSVProfile Interface Members

        /// <summary>
        /// Save the current instance to database
        /// </summary>
        /// <returns>Telling whether the operation was successful or not</returns>
        public ReturnCodeGeneric<IDACSVProfile> Save()
        {
            // The result starts as NOT_OK with no value, so an exception leaves the caller with a
            // failure code and a null value.
            ReturnCodeGeneric<IDACSVProfile> rc =
                new ReturnCodeGeneric<IDACSVProfile>(ReturnCode.NOT_OK, null);

            try
            {
                // If ToIDA fails it returns null, and the SaveIntoDB call then throws and is
                // caught below, so the failure is logged twice.
                IDACSVProfile ida_csvProfile = ToIDA();
                rc.ReturnCode = ida_csvProfile.SaveIntoDB(false);
                // The value is set only after the save call returns, so it carries the
                // database-side object in its state after saving.
                rc.ReturnValue = ida_csvProfile;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return rc;
        }

        /// <summary>
        /// Initializes the logic instance from ida instance which is created from the database
        /// </summary>
        /// <param name="_obj">the ida object which is created from  the database</param>
        public void From(IDACSVProfile _obj)
        {
            // A null source is ignored and the current values are kept.
            if (_obj != null)
            {
                ID.CopyFrom(_obj.ID);
                ApplyTo.CopyFrom(_obj.ApplyTo);
                Profile.CopyFrom(_obj.Profile);
                Name.CopyFrom(_obj.Name);
            }
        }

        /// <summary>
        /// Converts the current object to IDA object which is used by IDA to save it to the DB
        /// </summary>
        /// <returns>A ida csv profile object</returns>
        public IDACSVProfile ToIDA()
        {
            // Stays null when the factory or a copy step throws, so callers must check for null.
            IDACSVProfile ret = null;
            try 
            {
                ret = DAFactory.Instance.CreateIDACSVProfile("LogicCSVProfile.ToIDA");
                ret.ApplyTo.CopyFrom(ApplyTo);
                ret.ID.CopyFrom(ID);
                ret.Profile.CopyFrom(Profile);
                ret.Name.CopyFrom(Name);

            }

            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return ret;
        }

        /// <summary>
        ///  Create a copy of the current object
        /// </summary>
        /// <returns>ICSVProfile object</returns>
        public object Clone()
        {
            // The cast yields null if the factory returns another type, and then null is returned
            // instead of a copy.
            ILogicInternalCSVProfile _clone = LogicFactoryInternal.Instance.CreateILogicCSVProfile("CSVProfile - Clone", null) as ILogicInternalCSVProfile;
            if (_clone != null)
            {
                // Only these four values are copied; the clone is otherwise as the factory built
                // it.
                _clone.Profile.CopyFrom(Profile);
                _clone.ID.CopyFrom(ID);
                _clone.Name.CopyFrom(Name);
                _clone.ApplyTo.CopyFrom(ApplyTo);
            }

            return _clone;
        }

        #endregion
    }
}
