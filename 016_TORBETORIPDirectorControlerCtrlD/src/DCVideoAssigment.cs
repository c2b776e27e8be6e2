/*
 * Bindable control-layer record of one video assignment: settings id, index, gateway input, data
 * source, DirectorsCutInputType, capacity and an audio-export flag. The constructor creates a
 * source and a gateway input from the control factory, so a new instance has both. Set copies all
 * seven properties by reference from another control object. From and To carry the settings id,
 * index, source, input type and audio flag to or from the logic form. Clone builds an independent
 * copy by cloning the capacity and gateway input and rebuilding the source. Exceptions are logged
 * rather than thrown, except a failure creating the logic object in To.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class DCVideoAssigment : DataBase<ILogicDCVideoAssigment>, ICtrlDCVideoAssigmentInternal
    {
        #region Variables
        private ICtrlDCGatewayInput m_GatewayInput;
        private ICtrlDataSource m_Source;
        private DirectorsCutInputType m_InputType;
        private int m_DCSettingsID;
        private ushort m_Index;
        /// <summary>
        /// TimeCode is a reference here; Clone checks it for null before cloning.
        /// </summary>
        private TimeCode m_Capacity;
        private bool m_DoExportAudio;
        #endregion

        #region Properties
        public TimeCode Capacity
        {
            get
            {
                return m_Capacity;
            }
            set
            {
                m_Capacity = value;
                OnPropertyChanged("Capacity");
            }
        }

        public bool DoExportAudio
        {
            get
            {
                return m_DoExportAudio;
            }
            set
            {
                m_DoExportAudio = value;
                OnPropertyChanged("DoExportAudio");
            }
        }

        public DirectorsCutInputType InputType
        {
            get
            {
                return m_InputType;
            }
            set
            {
                m_InputType = value;
                OnPropertyChanged("InputType");
            }
        }

        public ICtrlDataSource Source
        {
            get
            {
                return m_Source;
            }
            set
            {
                m_Source = value;
                OnPropertyChanged("Source");
            }
        }

        public ICtrlDCGatewayInput GatewayInput
        {
            get
            {
                return m_GatewayInput;
            }
            set
            {
                m_GatewayInput = value;
                OnPropertyChanged("GatewayInput");
            }
        }

        public ushort Index
        {
            get
            {
                return m_Index;
            }
            set
            {
                m_Index = value;
                OnPropertyChanged("Index");
            }
        }

        public int DCSettingsID
        {
            get
            {
                return m_DCSettingsID;
            }
            set
            {
                m_DCSettingsID = value;
                OnPropertyChanged("DCSettingsID");
            }
        }

        #endregion

        #region Constructors
        public DCVideoAssigment()
            : base()
        {
            // From casts Source and calls From on it. Creating the source here gives that call an
            // object to fill; with a null Source it would throw and be logged instead of copying.
            Source = CtrlFactory.Instance.CreateICtrlDataSource(m_LogType);
            GatewayInput = CtrlFactory.Instance.CreateICtrlDCGatewayInput(m_LogType);
        }
        #endregion

        #region Methods ICtrlDCVideoAssigmentInternal members

        /// <summary>
        /// Set copies references, so this object and _video share the same GatewayInput and Source
        /// instances afterwards, and a change made through either shows in both. A null _video
        /// throws on the first line; the exception is logged and nothing changes.
        /// </summary>
        public void Set(ICtrlDCVideoAssigment _video)
        {
            try
            {
                this.DCSettingsID = _video.DCSettingsID;
                this.Index = _video.Index;
                this.GatewayInput = _video.GatewayInput;
                this.Source = _video.Source;
                this.InputType = _video.InputType;
                this.Capacity = _video.Capacity;
                this.DoExportAudio = _video.DoExportAudio;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override void From(ILogicDCVideoAssigment _video)
        {
            try
            {
                this.DCSettingsID = (int)_video.DCSettingsID;
                this.Index = (ushort)_video.Index;
                (this.Source as ICtrlDataSourceInternal).From(_video.Source);
                // The logic side stores the input type as a raw value, and To writes it back as a
                // byte. The enum values therefore round-trip only if they fit in a byte: for
                // example, 2 becomes byte 2 and reads back as 2.
                this.InputType = (DirectorsCutInputType)_video.InputType.Value;
                this.DoExportAudio = _video.DoExportAudio;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The logic object is created outside the try. A factory failure therefore reaches the
        /// caller, while a failure while filling the object is logged and the partly filled object
        /// is returned.
        /// </summary>
        public override ILogicDCVideoAssigment To()
        {
            ILogicDCVideoAssigment tmpLogicDCVideoAssigment = LogicFactory.Instance.CreateILogicDCVideoAssigment(m_LogType);
            try
            {
                tmpLogicDCVideoAssigment.DCSettingsID.Value = DCSettingsID;
                tmpLogicDCVideoAssigment.Index.Value = Index;
                // With a null Source, the logic object keeps whatever source the factory gave it.
                if (Source != null)
                {
                    tmpLogicDCVideoAssigment.Source = (Source as ICtrlDataSourceInternal).To();
                }
                tmpLogicDCVideoAssigment.InputType.Value = (byte)InputType;
                tmpLogicDCVideoAssigment.DoExportAudio.Value = DoExportAudio;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return tmpLogicDCVideoAssigment;
        }
        #endregion

        #region Membrs of ICloneable
        public object Clone()
        {
            // The new object comes from the internal factory, and its properties are then
            // overwritten one by one.
            ICtrlDCVideoAssigmentInternal objNewDCVideoAssigment = CtrlFactoryInternal.Instance.CreateICtrlDCVideoAssigmentInternal(m_LogType);
            try
            {
                // Capacity, the gateway input and Source are cloned when present.
                if (this.Capacity != null)
                    objNewDCVideoAssigment.Capacity = (TimeCode)this.Capacity.Clone();
                objNewDCVideoAssigment.DCSettingsID = this.DCSettingsID;
                objNewDCVideoAssigment.DoExportAudio = this.DoExportAudio;
                if (this.GatewayInput != null)
                    objNewDCVideoAssigment.GatewayInput = (ICtrlDCGatewayInput)((ICtrlDCGatewayInputInternal)this.GatewayInput).Clone();
                objNewDCVideoAssigment.Index = this.Index;
                objNewDCVideoAssigment.InputType = this.InputType;
                // Source is first shared by reference. When a source exists, the block below
                // replaces it with an independent copy; when it is null, the clone keeps null.
                objNewDCVideoAssigment.Source = this.Source;
                if (this.Source != null)
                {
                    // The copy is made by converting the source to its logic form with To and
                    // reading that back into a fresh control source with From, so the clone and
                    // the original no longer share a source.
                    ICtrlDataSource objNewSource = CtrlFactory.Instance.CreateICtrlDataSource(m_LogType);
                    (objNewSource as ICtrlDataSourceInternal).From((this.Source as ICtrlDataSourceInternal).To());
                    objNewDCVideoAssigment.Source = objNewSource;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return objNewDCVideoAssigment;
        }
        #endregion

        #region Membrs of IEquatable
        /// <summary>
        /// Explicit implementation, reached only through an
        /// IEquatable&lt;ILogicDCVideoAssigment&gt; reference. Only the settings id and index are
        /// compared: id 5 with index 2 matches any logic assignment with id 5 and index 2, whatever
        /// its source or input type. A null other throws here, because there is no try.
        /// </summary>
        bool IEquatable<ILogicDCVideoAssigment>.Equals(ILogicDCVideoAssigment other)
        {
            bool bRes = false;
            if (DCSettingsID == other.DCSettingsID && Index == other.Index)
            {
                bRes = true;
            }
            return bRes;
        }
        #endregion
    }
}
