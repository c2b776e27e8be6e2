/*
 * Holds one audio assignment as four wrapped values (source, settings, index and name) and moves
 * them between the data-access record and this logic object. From copies values in from a
 * data-access record. To copies them out into a record that this instance creates once and then
 * reuses. Clone produces a separate logic copy. Every step logs and swallows exceptions, so
 * callers get partial data or null rather than an error.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DCAudioAssigment : ILogicDCAudioAssigmentInternal, IConvertible<IDADC_AudioAssigment>
    {
        #region Members
        private const string m_LogType = "LogicDCAudioAssigment";
        /// <summary>
        /// Created lazily by the first To call and reused after that; From never sets it, so the
        /// record returned by To is never the one that was passed to From.
        /// </summary>
        private IDADC_AudioAssigment m_DADCAudioAssigment;
        #endregion Members

        #region ILogicDCAudioAssigment Members
        public DataPrimitif<int> SourceID { get; set; }
        public DataPrimitif<int> DCSettingsID { get; set; }
        public DataPrimitif<byte> Index { get; set; }
        public DataPrimitif<string> Name { get; set; }
        #endregion

        #region Constructor/Destructor
        public DCAudioAssigment()
        {
            // Each wrapper must exist before From, To or Clone run, since those call CopyFrom on
            // it; if one constructor throws, the properties after it stay null.
            try
            {
                SourceID = new DataPrimitif<int>();
                DCSettingsID = new DataPrimitif<int>();
                Index = new DataPrimitif<byte>();
                Name = new DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Constructor/Destructor

        #region IConvertible<DADC_AudioAssigment> Members
        public void From(IDADC_AudioAssigment _da)
        {
            try
            {
                // A null record leaves every current value unchanged.
                if (_da != null)
                {
                    SourceID.CopyFrom(_da.SourceID);
                    DCSettingsID.CopyFrom(_da.DCSettingsID);
                    Index.CopyFrom(_da.Index);
                    Name.CopyFrom(_da.Name);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public IDADC_AudioAssigment To()
        {
            try
            {
                // Repeated To calls return the same record, so a caller that kept an earlier
                // result sees it overwritten by later values; if the factory throws, null is
                // returned.
                if (m_DADCAudioAssigment == null)
                    m_DADCAudioAssigment = DAFactory.Instance.CreateIDADC_AudioAssigment("LogicData");

                m_DADCAudioAssigment.SourceID.CopyFrom(SourceID);
                m_DADCAudioAssigment.DCSettingsID.CopyFrom(DCSettingsID);
                m_DADCAudioAssigment.Index.CopyFrom(Index);
                m_DADCAudioAssigment.Name.CopyFrom(Name);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return m_DADCAudioAssigment;
        }
        #endregion

        #region IClone Members
        /// <summary>
        /// rLogicDCAudioAssigment is a new instance that receives copies of the values. Any exception
        /// is logged.
        /// </summary>
        public object Clone()
        {
            ILogicDCAudioAssigmentInternal rLogicDCAudioAssigment = new DCAudioAssigment();
            try
            {
                rLogicDCAudioAssigment.SourceID.CopyFrom(SourceID);
                rLogicDCAudioAssigment.DCSettingsID.CopyFrom(DCSettingsID);
                rLogicDCAudioAssigment.Index.CopyFrom(Index);
                rLogicDCAudioAssigment.Name.CopyFrom(Name);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rLogicDCAudioAssigment;
        }
        #endregion IClone
    }
}
