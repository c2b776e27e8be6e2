/*
 * Links a Director's Cut settings record and an index to a video source, together with the input
 * type and an audio-export flag, and moves them between data-access and logic objects. From copies
 * the ids and flags, then loads the source record from the database by SourceID and wraps it in a
 * new logic source. To copies the values back into a data-access object that is created on the
 * first call and reused, storing only the source's ID. Clone creates a new instance directly and
 * clones the source. Exceptions are logged rather than thrown.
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
    /// Provides association between deviceGroup and video source
    /// </summary>
    internal class DCVideoAssigment : ILogicDCVideoAssigmentInternal, ILogicDCVideoAssigment
    {
        private const string m_LogType = "LogicDCVideoAssigment";
        /// <summary>
        /// Created by To on its first call and then shared by every caller of To.
        /// </summary>
        private IDADC_VideoAssigment m_DADCVideoAssigment;

        /// <summary>
        /// Provides association of DeviceGroup.
        /// </summary>
        public DataPrimitif<int> DCSettingsID { get; private set; }

        /// <summary>
        /// Provides association Index.
        /// </summary>
        public DataPrimitif<ushort> Index { get; private set; }

        /// <summary>
        /// Provides association of video sources.
        /// </summary>
        public ILogicDataSource Source { get; set; }

        /// <summary>
        /// Provides type of video sources.
        /// </summary>
        public DataPrimitif<byte>  InputType { get; private set; }

        /// <summary>
        /// indicate if the soundmap associated with the model used to copy the video source should also be used to export the audio in the Director's Cut
        /// </summary>
        public DataPrimitif<bool> DoExportAudio { get; private set; }

        public DCVideoAssigment()
        {
            try
            {
                DCSettingsID = new DataPrimitif<int>();
                Index = new DataPrimitif<UInt16>();
                // Creating a source here means To can read Source.ID even before From has run.
                Source = LogicFactory.Instance.CreateILogicDataSource(m_LogType);
                InputType = new DataPrimitif<byte>();
                DoExportAudio = new DataPrimitif<bool>();
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        public void From(IDADC_VideoAssigment _da)
        {
            try
            {
                // A null record leaves every field unchanged.
                if (_da != null)
                {
                    DCSettingsID.CopyFrom(_da.DCSettingsID);
                    Index.CopyFrom(_da.Index);
                    // The source is loaded from the database by the record's SourceID and wrapped
                    // in a new logic source.
                    IDASource sourceDA = DAFactory.Instance.CreateIDASource(m_LogType);
                    sourceDA.ID.Value = _da.SourceID.Value;
                    sourceDA.LoadFromDB();
                    ILogicDataSource logicSourceDA = LogicFactoryInternal.Instance.CreateILogicDataSource(m_LogType, sourceDA);
                    // Source is replaced with a new object, so any reference to the previous
                    // source no longer follows this assignment.
                    Source = logicSourceDA;
                    InputType.CopyFrom(_da.InputType);
                    DoExportAudio.CopyFrom(_da.DoExportAudio);
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        public IDADC_VideoAssigment To()
        {
            try
            {
                if (m_DADCVideoAssigment == null)
                {
                    // This object is created with the "LogicData" tag rather than m_LogType.
                    m_DADCVideoAssigment = DAFactory.Instance.CreateIDADC_VideoAssigment("LogicData");
                }

                m_DADCVideoAssigment.DCSettingsID.CopyFrom(DCSettingsID);
                m_DADCVideoAssigment.Index.CopyFrom(Index);
                // Only the source's ID is stored; the rest of the source is not written here.
                m_DADCVideoAssigment.SourceID.CopyFrom(Source.ID);
                m_DADCVideoAssigment.InputType.CopyFrom(InputType);
                m_DADCVideoAssigment.DoExportAudio.CopyFrom(DoExportAudio);
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            return (m_DADCVideoAssigment);
        }

        public object Clone()
        {
            ILogicDCVideoAssigmentInternal copy = null;

            try
            {
                // The constructor catches its own exceptions, so copy is never null here; a
                // failure later in this method returns a partly filled copy.
                copy = new DCVideoAssigment();
                copy.DCSettingsID.CopyFrom(this.DCSettingsID);
                copy.Index.CopyFrom(this.Index);
                // The source is cloned, so changing the copy's source does not affect this
                // object's source.
                copy.Source = this.Source.Clone() as ILogicDataSource;
                copy.InputType.CopyFrom(this.InputType);
                copy.DoExportAudio.CopyFrom(this.DoExportAudio);
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return copy;
        }
    }
}
