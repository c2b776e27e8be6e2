using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// This class is a logic DC target
    /// </summary>
    internal class DCTarget : ILogicDCTargetInternal
    {
    	#region private datamember

        /// <summary>
        /// Logging type string for this class
        /// </summary>
        private const string m_LogType = "LogicDCTarget";
        /// <summary>
        /// This is the object that is returned in the To Method, it contain data in Data Acess Level Format
        /// </summary>
        private IDADC_Target m_DADCTarget;

        #endregion


        #region public member
        /// <summary>
        /// The DCSettingsID public member.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> DCSettingsID { get; private set; }
        /// <summary>
        /// The Index public member.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> Index { get; private set; }
        /// <summary>
        /// The Target public member.
        /// </summary>
        public ILogicTarget Target { get; set; }
        /// <summary>
        /// The Directory public member.
        /// </summary>
        public ILogicDirectory Directory { get; set; }
    	#endregion



    	#region constructors
    	
        /// <summary>
        /// default constructor        
        /// </summary>
        public DCTarget()
        {
            // If any factory call throws, the exception is only logged and later members stay
            // null, so From, To and Clone can then fail and log in turn.
            try
            {
                DCSettingsID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
                Index = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
                Target = LogicFactory.Instance.CreateILogicTarget(m_LogType);
                Directory = LogicFactory.Instance.CreateILogicDirectory(m_LogType);            
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }
     	#endregion

    	#region from / to

        /// <summary>
        /// This method load public members from DA level
        /// </summary>
        public void From(IDADC_Target _da)
        {
            try
            {
                if (_da != null)
                {
                    // When _da is null nothing changes and the previous values are kept.
                    DCSettingsID.CopyFrom(_da.DCSettingsID);
                    Index.CopyFrom(_da.Index);

                    //Load target from database
			        IDATarget _target = DAFactory.Instance.CreateIDATarget(m_LogType);
			        // The DA record stores only the target and directory IDs; the full objects are
			        // reloaded from the database here, one query each, every time From runs.
			        _target.ID.Value = _da.TargetID;
			        ((IDADataObjectBase<IDATarget>)_target).LoadFromDB(false);
			        ((IConvertible<DataAccess.DADataObject.IDATarget>)Target).From(_target);
			        //Load directory from database
			        IDADirectory _directory = DAFactory.Instance.CreateIDADirectory(m_LogType);
			        _directory.ID.Value = _da.DirectoryID;
			        ((IDADataObjectBase<IDADirectory>)_directory).LoadFromDB(false);
			        ((IConvertible<DataAccess.DADataObject.IDADirectory>)Directory).From(_directory);
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }
        /// <summary>
        /// this method send Public member to a DA level format
        /// </summary>
        public IDADC_Target To()
        {
            try
            {
                //if first To call, build a Data Acces level object
                if (m_DADCTarget == null)
                {
                    // The DA object is created once and reused, so every To call returns the same
                    // instance, and a later call overwrites what an earlier caller holds.
                    m_DADCTarget = DAFactory.Instance.CreateIDADC_Target(m_LogType);
                }
                //copy public member to data in Data Acces level object
                m_DADCTarget.DCSettingsID.CopyFrom(DCSettingsID);
                m_DADCTarget.Index.CopyFrom(Index);
                // Only the IDs of Target and Directory are written back; other changes to those
                // objects are not carried by this record.
                m_DADCTarget.TargetID.CopyFrom(Target.ID);
                m_DADCTarget.DirectoryID.CopyFrom(Directory.ID);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            // If the first call fails before the DA object exists, null is returned.
            return m_DADCTarget;
        }
    	#endregion

    	#region ICloneable Members

        public object Clone()
        {
            // Target and Directory are deep-cloned, so the copy shares no child objects with this
            // one. A failure part-way returns a partly filled clone, or null if the factory
            // failed.
            ILogicDCTargetInternal _clone = null;
            try
            {
                _clone = LogicFactoryInternal.Instance.CreateILogicDCTarget(m_LogType);
                // Clone Own Data
                _clone.DCSettingsID.CopyFrom(DCSettingsID);
                _clone.Index.CopyFrom(Index);
                //Clone Objects
                _clone.Target = (ILogicTarget)Target.Clone();
                _clone.Directory = (ILogicDirectory)Directory.Clone();
                return _clone;
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _clone;
        }

        #endregion
    }
}
