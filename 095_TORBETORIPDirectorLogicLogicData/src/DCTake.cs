/*
 * Holds one take (identifiers, scene number, time codes, name, bad flag, running counters and six
 * status enums) and converts it to and from its data-access record. From and To copy the plain
 * values directly but pass every status through the shared enum conversion helper, because the two
 * layers use their own enum types for them. To always builds a new record, and Clone builds a new
 * logic take through the internal factory and copies the status wrappers as they are. Equals
 * identifies takes by ID alone. Exceptions in From, To and Clone are logged and swallowed, leaving
 * partial data.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DCTake : ILogicDCTakeInternal, IConvertible<IDADC_Take>
    {
        #region Members
        private const string m_LogType = "LogicDCTake";
        #endregion Members

        #region ILogicDCTake Members
        public DataPrimitif<int> ID { get; set; }
        /// <summary>
        /// Index and SceneNumber are unsigned 16-bit values, so they range from 0 to 65535.
        /// </summary>
        public DataPrimitif<ushort> Index { get; set; }
        public DataPrimitif<int> ProductionID { get; set; }
        public DataPrimitif<ushort> SceneNumber { get; set; }
        public DataObject<TimeCode> TCIn { get; set; }
        public DataObject<TimeCode> TCOut { get; set; }
        public DataPrimitif<bool> IsBad { get; set; }
        public DataPrimitif<string> Name { get; set; }
        /// <summary>
        /// The two running counters are copied only by Clone; From and To leave them untouched, so
        /// they never travel through the data-access record.
        /// </summary>
        public DataPrimitif<int> NbRunningStream { get; set; }
        public DataPrimitif<int> NbRunningXT { get; set; }
        /// <summary>
        /// XTStatus and StreamStatus share one enum type and one conversion method; the other four
        /// statuses each have their own.
        /// </summary>
        public DataEnum<LogicDCTakeStatus, byte> XTStatus { get; set; }
        public DataEnum<LogicDCTakeStatus, byte> StreamStatus { get; set; }
        public DataEnum<LogicDCTakeLogicStatus, byte> LogicStatus { get; set; }
        public DataEnum<LogicDCCutAssociationStatus, byte> CutAssociationStatus { get; set; }
        public DataEnum<LogicDCSourceByTakeCreationStatus, byte> SourceByTakeCreationStatus { get; set; }
        public DataEnum<LogicDCTakeVisualStatus, byte> VisualStatus { get; set; }
        #endregion ILogicDCTake Members

        #region Constructor
        public DCTake()
        {
            // There is no try block here, so an exception from any wrapper constructor reaches the
            // caller instead of being logged.
            ID = new DataPrimitif<int>();
            Index = new DataPrimitif<ushort>();
            ProductionID = new DataPrimitif<int>();
            SceneNumber = new DataPrimitif<ushort>();
            TCIn = new DataObject<TimeCode>();
            TCOut = new DataObject<TimeCode>();
            IsBad = new DataPrimitif<bool>();
            Name = new DataPrimitif<string>();
            XTStatus = new DataEnum<LogicDCTakeStatus,byte>();
            StreamStatus = new DataEnum<LogicDCTakeStatus, byte>();
            LogicStatus = new DataEnum<LogicDCTakeLogicStatus, byte>();
            CutAssociationStatus = new DataEnum<LogicDCCutAssociationStatus,byte>();
            SourceByTakeCreationStatus = new DataEnum<LogicDCSourceByTakeCreationStatus, byte>();
            VisualStatus = new DataEnum<LogicDCTakeVisualStatus, byte>();
            NbRunningStream = new DataPrimitif<int>();
            NbRunningXT = new DataPrimitif<int>();
        }
        #endregion Constructor

        #region IConvertible<DADC_Take> Members
        public void From(IDADC_Take _da)
        {
            try
            {
                // A null record leaves the take unchanged and logs nothing.
                if (_da != null)
                {
                    ID.CopyFrom(_da.ID);
                    Index.CopyFrom(_da.Index);
                    ProductionID.CopyFrom(_da.ProductionID);
                    SceneNumber.CopyFrom(_da.SceneNumber);
                    TCIn.CopyFrom(_da.TCIn);
                    TCOut.CopyFrom(_da.TCOut);
                    IsBad.CopyFrom(_da.IsBad);
                    Name.CopyFrom(_da.Name);
                    // The conversion reads the record's raw value and yields the logic enum; if it
                    // throws, the statuses after it keep their earlier values while the plain
                    // fields above are already copied.
                    XTStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeRecordStatus(_da.XTStatus.Value);
                    StreamStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeRecordStatus(_da.StreamStatus.Value);
                    LogicStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeLogicStatus(_da.LogicStatus.Value);
                    CutAssociationStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCCutAssociationStatus(_da.CutAssociationStatus.Value);
                    SourceByTakeCreationStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCDCSourceByTakeCreationStatus(_da.SourceByTakeCreationStatus.Value);
                    VisualStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeVisualStatus(_da.VisualStatus.Value);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public IDADC_Take To()
        {
            IDADC_Take rDCTake = null;
            try
            {
                // A fresh record is made on each call, so the caller owns it and earlier results
                // are never overwritten; if the factory throws, null is returned.
                rDCTake = DAFactory.Instance.CreateIDADC_Take(m_LogType);
                rDCTake.ID.CopyFrom(ID);
                rDCTake.Index.CopyFrom(Index);
                rDCTake.ProductionID.CopyFrom(ProductionID);
                rDCTake.SceneNumber.CopyFrom(SceneNumber);
                rDCTake.TCIn.CopyFrom(TCIn);
                rDCTake.TCOut.CopyFrom(TCOut);
                rDCTake.IsBad.CopyFrom(IsBad);
                rDCTake.Name.CopyFrom(Name);
                // The statuses go back through the same helper, this time given the logic value.
                rDCTake.XTStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeRecordStatus(XTStatus.Value);
                rDCTake.StreamStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeRecordStatus(StreamStatus.Value);
                rDCTake.LogicStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeLogicStatus(LogicStatus.Value);
                rDCTake.CutAssociationStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCCutAssociationStatus(CutAssociationStatus.Value);
                rDCTake.SourceByTakeCreationStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCDCSourceByTakeCreationStatus(SourceByTakeCreationStatus.Value);
                rDCTake.VisualStatus.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCTakeVisualStatus(VisualStatus.Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rDCTake;
        }
        #endregion

        #region IClone Members
        public object Clone()
        {
            ILogicDCTakeInternal rDCTake = null;
            try
            {
                // The clone comes from the internal factory; if that throws, null is returned, and
                // if a copy throws, a partly filled take is returned.
                rDCTake = LogicFactoryInternal.Instance.CreateILogicDCTake(m_LogType);
                rDCTake.ID.CopyFrom(ID);
                rDCTake.Index.CopyFrom(Index);
                rDCTake.ProductionID.CopyFrom(ProductionID);
                rDCTake.SceneNumber.CopyFrom(SceneNumber);
                rDCTake.TCIn.CopyFrom(TCIn);
                rDCTake.TCOut.CopyFrom(TCOut);
                rDCTake.IsBad.CopyFrom(IsBad);
                rDCTake.Name.CopyFrom(Name);
                // Status wrappers are copied as logic enums with no conversion, since both sides
                // are logic takes.
                rDCTake.XTStatus.CopyFrom(XTStatus);
                rDCTake.StreamStatus.CopyFrom(StreamStatus);
                rDCTake.LogicStatus.CopyFrom(LogicStatus);
                rDCTake.CutAssociationStatus.CopyFrom(CutAssociationStatus);
                rDCTake.SourceByTakeCreationStatus.CopyFrom(SourceByTakeCreationStatus);
                rDCTake.NbRunningStream.CopyFrom(NbRunningStream);
                rDCTake.NbRunningXT.CopyFrom(NbRunningXT);
                rDCTake.VisualStatus.CopyFrom(VisualStatus);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rDCTake;
        }
        #endregion IClone Members

        #region IEquatable<ILogicDCTake> members
        public bool Equals(ILogicDCTake other)
        {
            // Equality is by ID value only: two takes with the same ID and different names or
            // statuses are equal, and null is never equal. The argument is cast to the internal
            // interface, so it must implement it.
            return other != null && ((ILogicDCTakeInternal)other).ID.Value == ID.Value;
        }
        #endregion IEquatable<ILogicDCTake> members
    }
}
