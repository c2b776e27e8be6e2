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
    internal class DCSettings : ILogicDCSettingsInternal, ILogicDCSettings
    {
        /// <summary>
        /// Log category used for exception logging and for the factory calls that create the linked
        /// objects.
        /// </summary>
        private const string m_LogType = "LogicDCSettings";
        private IDADC_Settings m_DADCSettings;

        /// <summary>
        /// ID of the Director's Cut.
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }

        /// <summary>
        /// Name of the Director's Cut.
        /// </summary>
        public DataPrimitif<string> Name { get; private set; }

        /// <summary>
        /// Gateway object containing the Director's Cut export configuraton.
        /// </summary>
        public ILogicDCGateway Gateway { get; set; }

        /// <summary>
        /// indicates if the bad takes should also be exported inside the Director's Cut
        /// </summary>
        public DataPrimitif<bool> DoExportBadTakes { get; private set; }

        /// <summary>
        /// indicates if an additional EDIT have to be created when the Director's Cut is exported in an EDL or an AAF DirectorsCutMob
        /// </summary>
        public DataPrimitif<bool> DoCreateAnEdit { get; private set; }

        /// <summary>
        /// File format of the Director's Cut export.
        /// </summary>
        public DataPrimitif<string> FileFormat { get; private set; }

        /// <summary>
        /// Nearline directory.
        /// </summary>
        public ILogicDirectory Directory { get; set; }

        /// <summary>
        /// Target of the module.
        /// </summary>
        public ILogicTarget Target { get; set; }

        /// <summary>
        /// Gateway, Directory and Target are created empty so that To and Clone can read their IDs
        /// before From has run. If a factory call throws, the exception is logged and the remaining
        /// members stay null.
        /// </summary>
        public DCSettings()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Name = new DataPrimitif<string>();

                Gateway = LogicFactory.Instance.CreateILogicDCGateway(m_LogType);
                DoExportBadTakes = new DataPrimitif<bool>();
                DoCreateAnEdit = new DataPrimitif<bool>();
                FileFormat = new DataPrimitif<string>();
                Directory = LogicFactory.Instance.CreateILogicDirectory(m_LogType);
                Target = LogicFactory.Instance.CreateILogicTarget(m_LogType);
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Fills the LogicData object from a DataAccess object, loading the linked gateway, target and directory.
        /// </summary>
        public void From(IDADC_Settings _da)
        {
            try
            {
                // A null record is ignored and leaves every field unchanged.
                if (_da != null)
                {
                    ID.CopyFrom(_da.ID);
                    Name.CopyFrom(_da.Name);

                    // A fresh gateway is always assigned, even when loading fails. A gateway
                    // missing from the database therefore replaces the old one with an empty
                    // gateway instead of keeping it.
                    ILogicDCGatewayInternal tmpGtw = LogicFactoryInternal.Instance.CreateILogicDCGateway(m_LogType) as ILogicDCGatewayInternal;
                    IDADC_Gateway gtwDA = DAFactory.Instance.CreateIDADC_Gateway(m_LogType);
                    gtwDA.ID.Value = (int)_da.GatewayID;
                    // Only a successful load fills the gateway; any other return code leaves it
                    // with default values.
                    if (gtwDA.LoadFromDB() == ReturnCode.OK)
                    {
                        tmpGtw.From(gtwDA);
                    }
                    Gateway = tmpGtw;

                    DoExportBadTakes.CopyFrom(_da.DoExportBadTakes);
                    DoCreateAnEdit.CopyFrom(_da.DoCreateAnEdit);
                    FileFormat.CopyFrom(_da.FileFormat);

                    IDATarget tmpTarget = DAFactory.Instance.CreateIDATarget(m_LogType);
                    tmpTarget.ID.Value = (int)_da.TargetID;
                    // The target and directory loads do not check their return codes, so a failed
                    // load is still passed to From.
                    tmpTarget.LoadFromDB();
                    (Target as ILogicInternalTarget).From(tmpTarget);
 
                    IDADirectory tmpDirectory = DAFactory.Instance.CreateIDADirectory(m_LogType);
                    tmpDirectory.ID.Value = (int)_da.DirectoryID;
                    tmpDirectory.LoadFromDB();
                    (Directory as ILogicInternalDirectory).From(tmpDirectory);
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Creates and maintains a private DataAccess partition with a property mapping corresponding to the LogicData partition mapping.
        /// </summary>
        public IDADC_Settings To()
        {
            try
            {
                if (m_DADCSettings == null)
                {
                    // The record is created once and reused, so every call returns the same
                    // instance with updated values.
                    m_DADCSettings = DAFactory.Instance.CreateIDADC_Settings("LogicData");
                }

                m_DADCSettings.ID.CopyFrom(ID);
                m_DADCSettings.Name.CopyFrom(Name);

                // Only the IDs of the linked gateway, target and directory are stored, not their
                // contents.
                m_DADCSettings.GatewayID.Value = (Int32)Gateway.ID;
                m_DADCSettings.DoExportBadTakes.CopyFrom(DoExportBadTakes);
                m_DADCSettings.DoCreateAnEdit.CopyFrom(DoCreateAnEdit);
                m_DADCSettings.FileFormat.CopyFrom(FileFormat);

                m_DADCSettings.TargetID.CopyFrom(Target.ID);
                m_DADCSettings.DirectoryID.CopyFrom(Directory.ID);
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            return (m_DADCSettings);
        }

        /// <summary>
        /// The gateway, directory and target are deep-cloned, so changing the copy does not affect
        /// the original. If any of them is null, the exception is logged and a partly filled copy
        /// is returned.
        /// </summary>
        public object Clone()
        {
            ILogicDCSettingsInternal copy = null;

            try
            {
                copy = LogicFactoryInternal.Instance.CreateILogicDCSettingsInternal(m_LogType);
                copy.ID.CopyFrom(this.ID);
                copy.Name.CopyFrom(this.Name);
                copy.Gateway = this.Gateway.Clone() as ILogicDCGateway;
                copy.DoExportBadTakes.CopyFrom(this.DoExportBadTakes);
                copy.DoCreateAnEdit.CopyFrom(this.DoCreateAnEdit);
                copy.FileFormat.CopyFrom(this.FileFormat);
                copy.Directory = this.Directory.Clone() as ILogicDirectory;
                copy.Target = this.Target.Clone() as ILogicTarget;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return copy;
        }
    }
}
