/*
 * Holds one cut (identifier, in and out time codes, and a settings identifier) and converts it to
 * and from its data-access record. From keeps a reference to the record it read, so a later To
 * writes the current values back into that same record. Only when no record is held does To ask
 * the factory for a new one. Clone copies the values into a factory-made cut and hands it the same
 * record reference.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DCCut : ILogicDCCutInternal, IConvertible<IDADC_Cut>
    {
        #region Members
        private const string m_LogType = "LogicDCGatewayInput";
        /// <summary>
        /// Set by From, by the DASource setter or lazily by To; whichever record it holds receives
        /// To's writes.
        /// </summary>
        private IDADC_Cut m_DASource;
        #endregion Members

        #region ILogicDCCut
        /// <summary>
        /// Identifiant de la DC_Take dans laquelle le cut est défini
        /// </summary>
        public DataPrimitif<int> ID { get; set; }
        public DataObject<TimeCode> TCIn { get; set; }
        public DataObject<TimeCode> TCOut { get; set; }
        /// <summary>
        /// Identifiant du DC_Settings prêt à l'emploi utilisé pour faire le run de la take à cette position
        /// </summary>
        public DataPrimitif<int> SourceByTakeID { get; set; }
        #endregion ILogicDCCut

        #region Properties
        public IDADC_Cut DASource
        {
            get
            {
                return m_DASource;
            }
            set
            {
                m_DASource = value;
            }
        }
        #endregion Properties

        #region Constructor/Destructor
        public DCCut()
        {
            try
            {
                ID = new DataPrimitif<int>();
                TCIn = new DataObject<TimeCode>();
                TCOut = new DataObject<TimeCode>();
                SourceByTakeID = new DataPrimitif<int>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Constructor/Destructor

        #region IConvertible<DADC_Cut> Members
        public void From(IDADC_Cut _da)
        {
            try
            {
                if (_da != null)
                {
                    // Stored before the copies so that To later updates this record in place
                    // instead of creating one.
                    m_DASource = _da;
                    ID.CopyFrom(_da.ID);
                    TCIn.CopyFrom(_da.TCIn);
                    TCOut.CopyFrom(_da.TCOut);
                    SourceByTakeID.CopyFrom(_da.SourceByTakeID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public IDADC_Cut To()
        {
            try
            {
                // If the factory throws here, the field stays null and To returns null after
                // logging.
                if (m_DASource == null)
                    m_DASource = DAFactory.Instance.CreateIDADC_Cut("To");

                m_DASource.ID.CopyFrom(ID);
                m_DASource.TCIn.CopyFrom(TCIn);
                m_DASource.TCOut.CopyFrom(TCOut);
                m_DASource.SourceByTakeID.CopyFrom(SourceByTakeID);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return m_DASource;
        }
        #endregion

        #region IClone Members
        public object Clone()
        {
            ILogicDCCut Temp = null;
            try
            {
                // If the factory throws, Temp is still null and null is returned; if a later copy
                // throws, the partly filled clone is returned.
                Temp = LogicFactoryInternal.Instance.CreateILogicDCCut(m_LogType);
                Temp.ID.CopyFrom(ID);
                Temp.TCIn.CopyFrom(TCIn);
                Temp.TCOut.CopyFrom(TCOut);
                Temp.SourceByTakeID.CopyFrom(SourceByTakeID);
                ((ILogicDCCutInternal)Temp).DASource = DASource;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return Temp;
        }
        #endregion IClone Members
    }
}
