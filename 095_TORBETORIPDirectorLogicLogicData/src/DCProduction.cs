/*
 * Holds one production record's fields as wrapped values and moves them between a data-access
 * record and the logic layer. From copies each field from the record, converts the type and EDL
 * status enums, looks up the bin path when BinID is positive, and loads the metadata profile from
 * the database when a profile id is positive. To writes the same fields into one data-access
 * object that is created on the first call and reused afterwards, so each call overwrites the
 * previous result. Clone builds a new instance through the logic factory, and Equals compares only
 * IDs. Each of these methods logs exceptions instead of throwing them.
 */
#pragma warning disable 1591

using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Provides management of the communication between the data access classes and logic classes of the Director's Cut object
    /// </summary>
    internal class DCProduction : ILogicDCProductionInternal, ILogicDCProduction
    {
        /// <summary>
        /// Category used when logging exceptions, and also the tag passed to the factories in To
        /// and Clone.
        /// </summary>
        private const string m_LogType = "LogicDCProduction";
        /// <summary>
        /// Created on the first call to To and returned by every later call, so every caller of To
        /// shares and sees the same object.
        /// </summary>
        private IDADC_Production m_DADCProduction;

        #region Properties.
        public DataPrimitif<int> ID { get; set; }
        public DataPrimitif<string> Name { get; set; }
        public DataPrimitif<DateTime> CreationDate { get; set; }
        public DataPrimitif<UInt16> CurrentScene { get; set; }
        public DataPrimitif<int> BinID { get; set; }
        public DataEnum<LogicDCProductionType, byte> Type { get; set; }
        public DataPrimitif<int> Left { get; set; }
        public DataPrimitif<int> Right { get; set; }
        public DataPrimitif<byte> Level { get; set; }
        public DataPrimitif<int> DCSettingsID { get; set; }
        public DataObject<TimeCode> TCTrack { get; set; }
        public ILogicMetaDataProfile Profile { get; set; }
        public DataPrimitif<int> ParentID { get; set; }
        public DataPrimitif<Guid> Guid { get; set; }
        public DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// Plain string rather than a wrapper, so Clone assigns it directly; only From changes it,
        /// and only when BinID is positive.
        /// </summary>
        public string InBin { get; set; }
        /// <summary>
        /// Plain enum, so To converts it explicitly into the data-access status type.
        /// </summary>
        public LogicDCEDLStatusType EDLStatus { get; set; }
        #endregion

        #region Constructors / Destructor.
        public DCProduction()
        {
            ID = new DataPrimitif<int>();
            Name = new DataPrimitif<string>();

            CreationDate = new DataPrimitif<System.DateTime>();
            CurrentScene = new DataPrimitif<ushort>();
            BinID = new DataPrimitif<int>();
            Type = new DataEnum<LogicDCProductionType, byte>();
            Left = new DataPrimitif<int>();
            Right = new DataPrimitif<int>();
            Level = new DataPrimitif<byte>();

            TCTrack = new DataObject<TimeCode>();

            DCSettingsID = new DataPrimitif<int>();

            // A null profile means "no profile", which To writes as a null ProfileID.
            Profile = null;

            ParentID = new DataPrimitif<int>();
            Guid = new DataPrimitif<Guid>();
            Owner = new DataPrimitif<string>();

            InBin = string.Empty;
            EDLStatus = LogicDCEDLStatusType.EDLStatus_UNKNOWN;
        }
        #endregion

        #region Internal communication methods.
        public void From(IDADC_Production _da)
        {
            try
            {
                ID.CopyFrom(_da.ID);
                Name.CopyFrom(_da.Name);
                CreationDate.CopyFrom(_da.CreationDate);
                CurrentScene.CopyFrom(_da.CurrentScene);
                BinID.CopyFrom(_da.BinID);
                // The data-access and logic type enums are distinct types, so the value goes
                // through the conversion helper instead of CopyFrom.
                Type.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCProductionType(_da.Type.Value);
                Left.CopyFrom(_da.Left);
                Right.CopyFrom(_da.Right);
                Level.CopyFrom(_da.Level);
                TCTrack.CopyFrom(_da.TCTrack);
                DCSettingsID.CopyFrom(_da.DCSettingsID);
                // The data-access property NParentID maps onto ParentID here, and To maps it back
                // the same way.
                ParentID.CopyFrom(_da.NParentID);
                Guid.CopyFrom(_da.Guid);
                Owner.CopyFrom(_da.Owner);

                // A bin id of zero or below means the production is in no bin, so InBin keeps its
                // previous value, which is empty for a new object.
                if (BinID > 0)
                {
                    InBin = LogicStatic.Instance.BinManager.GetBinPaths(BinID).ReturnValue;
                }

                // The status is converted back to the logic enum; To applies the reverse
                // conversion.
                EDLStatus = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDADCEDLStatusType(_da.EDLStatus.Value);

                // Only a positive profile id triggers a database load; zero or a negative id
                // clears Profile.
                if (_da.ProfileID.Value > 0)
                {
                    if (_da.ProfileID.IsNull == true)
                    {
                        Profile = null;
                    }
                    else
                    {
                        // A profile data-access object is created with the id, loaded from the
                        // database, and then wrapped as a logic profile.
                        IDAProfile da = DAFactory.Instance.CreateIDAProfile("LogicLog");
                        da.ID.Value = _da.ProfileID.Value;
                        da.LoadFromDB();

                        Profile = LogicFactoryInternal.Instance.CreateILogicMetaDataProfileInternal("LogicLog", da);
                    }
                }
                else
                {
                    Profile = null;
                }
            }
            catch (Exception Ex)
            {
                // Fields copied before the failure keep their new values, and the rest keep their
                // old ones, so the object can end up half updated.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        public IDADC_Production To()
        {
            try
            {
                // Reusing the cached object means a second call overwrites the values that the
                // first call returned.
                if (m_DADCProduction == null)
                {
                    m_DADCProduction = DAFactory.Instance.CreateIDADC_Production(m_LogType);
                }

                m_DADCProduction.ID.CopyFrom(ID);
                m_DADCProduction.Name.CopyFrom(Name);
                m_DADCProduction.CreationDate.CopyFrom(CreationDate);
                m_DADCProduction.CurrentScene.CopyFrom(CurrentScene);
                m_DADCProduction.BinID.CopyFrom(BinID);
                m_DADCProduction.Type.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCProductionType(Type.Value);
                m_DADCProduction.Left.CopyFrom(Left);
                m_DADCProduction.Right.CopyFrom(Right);
                m_DADCProduction.Level.CopyFrom(Level);
                m_DADCProduction.TCTrack.CopyFrom(TCTrack);
                m_DADCProduction.DCSettingsID.CopyFrom(DCSettingsID);
                m_DADCProduction.NParentID.CopyFrom(ParentID);
                m_DADCProduction.Guid.CopyFrom(Guid);
                m_DADCProduction.Owner.CopyFrom(Owner);
                m_DADCProduction.EDLStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDADCEDLStatusType(EDLStatus);

                // A null Profile is stored as a null ProfileID; otherwise the id is read through
                // the internal profile interface.
                if (Profile == null)
                {
                    m_DADCProduction.ProfileID.IsNull = true;
                }
                else
                {
                    m_DADCProduction.ProfileID.Value = (int)(Profile as ILogicMetaDataProfileInternal).ID;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            // This is the same shared instance on every call, or null if creating it failed.
            return (m_DADCProduction);
        }
        #endregion

        #region Interface communication methods.
        /// <summary>
        /// Wrapped fields are copied by CopyFrom and the plain fields by assignment, and the
        /// profile is cloned instead of shared. The cached data-access object is not copied, so the
        /// copy builds its own in To. If the factory throws, the method returns null.
        /// </summary>
        public object Clone()
        {
            ILogicDCProductionInternal copy = null;

            try
            {
                copy = LogicFactoryInternal.Instance.CreateILogicDCProduction(m_LogType);

                copy.ID.CopyFrom(this.ID);
                copy.Name.CopyFrom(this.Name);
                copy.CreationDate.CopyFrom(this.CreationDate);
                copy.CurrentScene.CopyFrom(this.CurrentScene);
                copy.BinID.CopyFrom(this.BinID);
                copy.Type.CopyFrom(this.Type);
                copy.Left.CopyFrom(this.Left);
                copy.Right.CopyFrom(this.Right);
                copy.Level.CopyFrom(this.Level);
                copy.TCTrack.CopyFrom(this.TCTrack);
                copy.DCSettingsID.CopyFrom(this.DCSettingsID);
                copy.ParentID.CopyFrom(this.ParentID);
                copy.Guid.CopyFrom(this.Guid);
                copy.Owner.CopyFrom(this.Owner);
                copy.InBin = this.InBin;
                copy.EDLStatus = this.EDLStatus;

                if (this.Profile != null)
                {
                    copy.Profile = this.Profile.Clone() as ILogicMetaDataProfile;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            return copy;
        }

        /// <summary>
        /// Identity rests only on ID: two productions with the same ID are equal even when their
        /// other fields differ.
        /// </summary>
        public bool Equals(ILogicDCProduction other)
        {
            return (other != null && (other as ILogicDCProductionInternal).ID.Value == this.ID.Value);
        }
        #endregion
    }
}
