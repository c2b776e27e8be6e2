namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using System.Threading;

    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// CtrlDataBase concret autour d'un ILogicDCTake
    /// </summary>
    internal class DCTake : DataBase<ILogicDCTake>, ICtrlDCTakePrivate, ICtrlDCTakeInternal
    {
        /// <summary>
        /// Type pour les logs
        /// </summary>
        private const string m_LogType = "CtrlDCTake";

        /// <summary>
        /// ID du TAKE
        /// </summary>
        private Int32 m_ID;

        /// <summary>
        /// Index du TAKE
        /// </summary>
        private UInt16 m_Index;

        /// <summary>
        /// ID de la production du take
        /// </summary>
        private Int32 m_ProductionID;

        /// <summary>
        /// Scene du take
        /// </summary>
        private UInt16 m_SceneNumber;

        /// <summary>
        /// TC track du take
        /// </summary>
        private TimeCode m_TCTrack;

        /// <summary>
        /// TCIn du take
        /// </summary>
        private TimeCode m_TCIn;

        /// <summary>
        /// TCOut du take
        /// </summary>
        private TimeCode m_TCOut;

        /// <summary>
        /// This takes is a bad take for the rough cut tape
        /// </summary>
        private Boolean m_IsBad;

        /// <summary>
        /// Nom du take
        /// </summary>
        private String m_Name;

        /// <summary>
        /// Durée en timecode du take ( TCOut - TCIn )
        /// </summary>
        private TimeCode m_Duration;

        /// <summary>
        /// Takes sources
        /// </summary>
        private ILogicDCTake m_SourceDCTake;

        /// <summary>
        /// Thread de calcul dynamique du TCOut
        /// </summary>
        private Thread ComputeTCOutThread;

        /// <summary>
        /// Il faut que le thread s'arrête
        /// </summary>
        private volatile bool m_ComputeTCOutShouldStop = false;

        /// <summary>
        /// Statut d'affichage du take
        /// </summary>
        private CtrlDCTakeVisualStatus m_VisualStatus;

        /// <summary>
        /// Statut d'enregistrement XT
        /// </summary>
        private CtrlDCTakeStatus m_XTStatus;

        /// <summary>
        /// Statut d'enregistrement Stream
        /// </summary>
        private CtrlDCTakeStatus m_StreamStatus;

        /// <summary>
        /// Statut logique du take
        /// </summary>
        private CtrlDCTakeLogicStatus m_LogicStatus;

        /// <summary>
        /// Statut de la tentative d'association de la source de CUT
        /// </summary>
        private CtrlDCCutAssociationStatus m_CutAssociationStatus;

        /// <summary>
        /// Statut de la tentative de création de la source par take
        /// </summary>
        private CtrlDCSourceByTakeCreationStatus m_SourceByTakeCreationStatus;

        /// <summary>
        /// Nombre d'enregistrement XT en cours 
        /// </summary>
        private Int32 m_NbRunningXT;

        /// <summary>
        /// Nombre d'enregistrement Stream en cours 
        /// </summary>
        private Int32 m_NbRunningStream;

        /// <summary>
        /// Initializes a new instance of the DCTake class.
        /// </summary>        
        public DCTake()
        {
        }

        /// <summary>
        /// ID du TAKE
        /// </summary>
        public Int32 ID
        {
            get { return this.m_ID; }
            set
            {
                if (this.m_ID != value)
                {
                    this.m_ID = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Index du TAKE
        /// </summary>
        public UInt16 Index
        {
            get { return this.m_Index; }
            set
            {
                if (this.m_Index != value)
                {
                    this.m_Index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// Id de la Production
        /// </summary>
        public Int32 ProductionID
        {
            get { return this.m_ProductionID; }
            set
            {
                if (this.m_ProductionID != value)
                {
                    this.m_ProductionID = value;
                    this.OnPropertyChanged("ProductionID");
                }
            }
        }

        /// <summary>
        /// Numero de scène
        /// </summary>
        public UInt16 SceneNumber
        {
            get { return this.m_SceneNumber; }
            set
            {
                if (this.m_SceneNumber != value)
                {
                    this.m_SceneNumber = value;
                    this.OnPropertyChanged("SceneNumber");
                }
            }
        }

        /// <summary>
        /// Statut visuelle de ce take
        /// </summary>
        public CtrlDCTakeVisualStatus VisualStatus
        {
            get { return this.m_VisualStatus; }
            set
            {
                if (this.m_VisualStatus != value)
                {
                    this.m_VisualStatus = value;
                    this.OnPropertyChanged("VisualStatus");
                }
            }
        }

        /// <summary>
        /// Time code track de début du take
        /// </summary>
        public TimeCode TCTrack
        {
            get { return this.m_TCTrack; }
            set
            {
                if (this.m_TCTrack != value)
                {
                    this.m_TCTrack = value;
                    this.OnPropertyChanged("TCTrack");
                }
            }
        }

        /// <summary>
        /// Time code de début du take
        /// </summary>
        public TimeCode TCIn
        {
            get { return this.m_TCIn; }
            set
            {
                if (this.m_TCIn != value)
                {
                    this.m_TCIn = value;
                    this.setTCDuration();
                    this.OnPropertyChanged("TCIn");
                }
            }
        }

        /// <summary>
        /// Time code de fin du take
        /// </summary>
        public TimeCode TCOut
        {
            get { return this.m_TCOut; }
            set
            {
                if (this.m_TCOut != value)
                {
                    this.m_TCOut = value;
                    this.setTCDuration();
                    this.OnPropertyChanged("TCOut");
                }
            }
        }

        /// <summary>
        /// this take is bad or not
        /// </summary>
        public Boolean IsBad
        {
            get { return this.m_IsBad; }
            set
            {
                if (this.m_IsBad != value)
                {
                    this.m_IsBad = value;
                    this.OnPropertyChanged("IsBad");
                }
            }
        }

        /// <summary>
        /// Nom du take
        /// </summary>
        public String Name
        {
            get { return this.m_Name; }
            set
            {
                if (this.m_Name != value)
                {
                    this.m_Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Durée de ce take
        /// </summary>
        public TimeCode Duration
        {
            get { return this.m_Duration; }
            set
            {
                if (this.m_Duration != value)
                {
                    this.m_Duration = value;
                    this.OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Return SourceDCTake
        /// </summary>
        public ILogicDCTake SourceDCTake
        {
            get
            {
                return this.m_SourceDCTake;
            }

            set
            {
                if (this.m_SourceDCTake != value)
                {
                    this.m_SourceDCTake = value;
                    this.OnPropertyChanged("SourceDCTake");

                }
            }
        }

        /// <summary>
        /// Statut d'enregistrement XT
        /// </summary>
        public CtrlDCTakeStatus XTStatus
        {
            get { return this.m_XTStatus; }
            set
            {
                if (this.m_XTStatus != value)
                {
                    this.m_XTStatus = value;
                    this.OnPropertyChanged("XTStatus");
                }
            }
        }

        /// <summary>
        /// Statut d'enregistrement Stream
        /// </summary>
        public CtrlDCTakeStatus StreamStatus
        {
            get { return this.m_StreamStatus; }
            set
            {
                if (this.m_StreamStatus != value)
                {
                    this.m_StreamStatus = value;
                    this.OnPropertyChanged("StreamStatus");
                }
            }
        }

        /// <summary>
        /// Statut logic du take
        /// </summary>
        public CtrlDCTakeLogicStatus LogicStatus
        {
            get { return this.m_LogicStatus; }
            set
            {
                if (this.m_LogicStatus != value)
                {
                    this.m_LogicStatus = value;
                    this.OnPropertyChanged("LogicStatus");
                }
            }
        }

        /// <summary>
        /// Status of the CUT source creation. Only OK,NO_CUT_PLAYLIST,ERROR,AND UNDEFINED are relevant for CtrlDCTake data
        /// </summary>
        public CtrlDCCutAssociationStatus CutAssociationStatus
        {
            get { return this.m_CutAssociationStatus; }
            set
            {
                if (this.m_CutAssociationStatus != value)
                {
                    this.m_CutAssociationStatus = value;
                    this.OnPropertyChanged("CutAssociationStatus");
                }
            }
        }

        /// <summary>
        /// Status of the source by take creation. Only OK and ERROR are relevant for CtrlDCTake data
        /// </summary>
        public CtrlDCSourceByTakeCreationStatus SourceByTakeCreationStatus
        {
            get { return this.m_SourceByTakeCreationStatus; }
            set
            {
                if (this.m_SourceByTakeCreationStatus != value)
                {
                    this.m_SourceByTakeCreationStatus = value;
                    this.OnPropertyChanged("SourceByTakeCreationStatus");
                }
            }
        }

        /// <summary>
        /// Nb de record Stream
        /// </summary>
        public Int32 NbRunningStream
        {
            get { return this.m_NbRunningStream; }
            set
            {
                if (this.m_NbRunningStream != value)
                {
                    this.m_NbRunningStream = value;
                    this.OnPropertyChanged("NbRunningStream");
                }
            }
        }

        /// <summary>
        /// Nb de record XT
        /// </summary>
        public Int32 NbRunningXT
        {
            get { return this.m_NbRunningXT; }
            set
            {
                if (this.m_NbRunningXT != value)
                {
                    this.m_NbRunningXT = value;
                    this.OnPropertyChanged("NbRunningXT");
                }
            }
        }

        /// <summary>
        /// Démarer le thread de calcul du TCOut
        /// </summary>
        public void StartTCOutComputation()
        {
            // Each call creates and starts a new thread; the previous one is not joined or stopped
            // here, so callers should call StopTCOutComputation first or two loops will write
            // TCOut at the same time.
            this.m_ComputeTCOutShouldStop = false;
            this.ComputeTCOutThread = new Thread(this.DoComputeTCOut);
            this.ComputeTCOutThread.Start();
        }

        /// <summary>
        /// Arrêter le thread de calcul du TCOut
        /// </summary>
        public void StopTCOutComputation()
        {
            this.m_ComputeTCOutShouldStop = true;
        }

        /// <summary>
        /// Thread de calcul du TCOut
        /// </summary>
        private void DoComputeTCOut()
        {
            try
            {
                // The flag is cleared by StartTCOutComputation before the thread starts, so a
                // StopTCOutComputation call made before the thread gets here is kept.

                Int32 CounterRecheckDate = 0;

                // Until the first recheck the estimate is based on TCIn, so during the first
                // second TCOut counts up from the start of the take.
                TimeCode LastComputeTCOut = this.TCIn;

                DateTime LastRecheckDate = DateTime.Now;

                // boucle tant que le thread ne reçoit pas une demande d'arrêt
                while (!this.m_ComputeTCOutShouldStop)
                {
                    var currentdate = DateTime.Now;
                    // Si le compteur devient supérieur à 9
                    // on recheck la date et heure actuelle du SDTI
                    if (CounterRecheckDate > 9)
                    {
                        // on recheck 1 fois par seconde
                        CounterRecheckDate = 0;
                        LastComputeTCOut = LogicStatic.Instance.StatusPollingClient.GetSDTIDate();
                        LastRecheckDate = currentdate;
                    }

                    // on copie la dernière valeur du timecode de fin de record ( TCIn dans le cas d'un record non stoppé )
                    TimeCode ComputeTCOut = (TimeCode)LastComputeTCOut.Clone();

                    // Elapsed wall-clock time since the last SDTI read, turned into centiseconds.
                    // Example: 350 ms after a recheck gives 350 / 10 = 35 centiseconds added to
                    // the last read value.
                    ComputeTCOut.AddCentiSecondes(Convert.ToUInt64((currentdate - LastRecheckDate).TotalMilliseconds) / 10);

                    // The setter runs on this worker thread, so both the duration update and the
                    // PropertyChanged events are raised off the UI thread.
                    this.TCOut = ComputeTCOut;
                    CounterRecheckDate++;

                    Thread.Sleep(100);
                }

                // After a stop request the final TCOut is the SDTI time read at that moment, not
                // the last estimate.
                this.TCOut = LogicStatic.Instance.StatusPollingClient.GetSDTIDate();
            }
            catch (Exception oException)
            {
                // Any exception ends the loop for good. It is only logged, and TCOut keeps its
                // last estimated value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        /// <summary>
        /// Calcul de la durée du take en fonction des time code in et out
        /// </summary>
        private void setTCDuration()
        {
            try
            {
                // The duration is computed only when both timecodes are set and not Empty;
                // otherwise it is reset to Empty, so setting TCIn before TCOut gives an empty
                // duration at first.
                if (this.TCIn != null && this.TCIn != TimeCode.Empty && this.TCOut != null && this.TCOut != TimeCode.Empty)
                {
                    this.Duration = TimeCode.GetDuration(this.TCIn, this.TCOut);
                }
                else
                {
                    this.Duration = TimeCode.Empty;
                }
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        /// <summary>
        /// Permet de synchroniser les information du CtrlDCTake passé en paramêtre avec celui ci
        /// </summary>
        /// <param name="_obj"></param>
        public void Set(ICtrlDCTake _obj)
        {
            try
            {
                // The cast requires _obj to also implement ICtrlDCTakePrivate; if it does not, the
                // exception is logged and none of the fields are copied.
                this.SourceDCTake = ((ICtrlDCTakePrivate)_obj).SourceDCTake;
                this.ID = _obj.ID;

                this.Index = _obj.Index;
                this.ProductionID = _obj.ProductionID;
                this.SceneNumber = _obj.SceneNumber;

                // TCIn is set before TCOut, so the duration is recomputed twice and reaches its
                // final value only after the second assignment.
                this.TCIn = _obj.TCIn;
                this.TCOut = _obj.TCOut;
                this.IsBad = _obj.IsBad;
                this.Name = _obj.Name;

                this.XTStatus = _obj.XTStatus;
                this.StreamStatus = _obj.StreamStatus;

                this.LogicStatus = _obj.LogicStatus;

                this.CutAssociationStatus = _obj.CutAssociationStatus;

                this.SourceByTakeCreationStatus = _obj.SourceByTakeCreationStatus;

                this.NbRunningStream = _obj.NbRunningStream;
                this.NbRunningXT = _obj.NbRunningXT;

                this.VisualStatus = _obj.VisualStatus;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        /// <summary>
        /// Permet de paramétrer cette instance avec des valeurs venant de l'objet logique passé en paramêtre
        /// </summary>
        /// <param name="SourceObj"></param>
        public override void From(ILogicDCTake SourceObj)
        {
            try
            {
                this.SourceDCTake = SourceObj;
                // Each .Value is read without a null check on the wrapper; a failure partway
                // through is logged and leaves this object partly updated.
                this.ID = SourceObj.ID.Value;

                this.Index = SourceObj.Index.Value;
                this.ProductionID = SourceObj.ProductionID.Value;
                this.SceneNumber = SourceObj.SceneNumber.Value;

                this.TCIn = SourceObj.TCIn.Value;
                this.TCOut = SourceObj.TCOut.Value;
                this.IsBad = SourceObj.IsBad.Value;
                this.Name = SourceObj.Name.Value;

                this.XTStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeRecordStatus(SourceObj.XTStatus.Value);
                this.StreamStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeRecordStatus(SourceObj.StreamStatus.Value);

                this.LogicStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeLogicStatus(SourceObj.LogicStatus.Value);

                this.CutAssociationStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCCutAssociationStatus(SourceObj.CutAssociationStatus.Value);

                this.SourceByTakeCreationStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCDCSourceByTakeCreationStatus(SourceObj.SourceByTakeCreationStatus.Value);

                this.VisualStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeVisualStatus(SourceObj.VisualStatus.Value);

                this.NbRunningXT = SourceObj.NbRunningXT.Value;
                this.NbRunningStream = SourceObj.NbRunningStream.Value;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        /// <summary>
        /// Permet de convertir les paramêtre de l'instance en objet logique
        /// </summary>
        /// <returns></returns>
        public override ILogicDCTake To()
        {
            try
            {
                // A take that has no logic source gets a new one, which is kept. Later To calls
                // write to that same instance.
                if (this.SourceDCTake == null)
                {
                    this.SourceDCTake = LogicFactory.Instance.CreateILogicDCTake(m_LogType);
                }

                this.SourceDCTake.ID.Value = this.ID;

                this.SourceDCTake.Index.Value = this.Index;
                this.SourceDCTake.ProductionID.Value = this.ProductionID;
                this.SourceDCTake.SceneNumber.Value = this.SceneNumber;

                this.SourceDCTake.TCIn.Value = this.TCIn;
                this.SourceDCTake.TCOut.Value = this.TCOut;
                this.SourceDCTake.IsBad.Value = this.IsBad;
                this.SourceDCTake.Name.Value = this.Name;

                this.SourceDCTake.XTStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeRecordStatus(this.XTStatus);
                this.SourceDCTake.StreamStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeRecordStatus(this.StreamStatus);

                this.SourceDCTake.LogicStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeLogicStatus(this.LogicStatus);

                this.SourceDCTake.CutAssociationStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCCutAssociationStatus(this.CutAssociationStatus);

                this.SourceDCTake.SourceByTakeCreationStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCDCSourceByTakeCreationStatus(this.SourceByTakeCreationStatus);

                this.SourceDCTake.VisualStatus.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCTakeVisualStatus(this.VisualStatus);

                this.SourceDCTake.NbRunningStream.Value = this.NbRunningStream;
                this.SourceDCTake.NbRunningXT.Value = this.NbRunningXT;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }

            // If an exception was logged, the returned source may hold only part of the values.
            return this.SourceDCTake;
        }

        /// <summary>
        /// Demander à cloner l'instance
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            var oCloned = CtrlFactoryInternal.Instance.CreateICtrlDCTakeInternal(m_LogType);
            var oSource = this.m_SourceDCTake;
            try
            {
                this.m_SourceDCTake = LogicFactory.Instance.CreateILogicDCTake(m_LogType);
                ((ICtrlDataBaseInternal<ILogicDCTake>)oCloned).From(((ICtrlDataBaseInternal<ILogicDCTake>)this).To());
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
            finally
            {
                this.m_SourceDCTake = oSource;
            }
            return oCloned;
        }

        /// <summary>
        /// Surcharge de l'interface IEquatable, afin de connaître si 2 instances CtrlDCTake sont les mêmes, en fonction de leurs différentes propriétés
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public Boolean Equals(ICtrlDCTake other)
        {
            var bRes = false;

            if (other != null)
            {
                // Identity is by ID alone, and only for positive IDs. Two takes with ID 0 or a
                // negative ID are never equal, even to themselves.
                if (ID > 0 && other.ID > 0 && ID == other.ID)
                {
                    bRes = true;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Test d'égalité entre la source stocké et celle passée en paramêtre
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public Boolean Equals(ILogicDCTake other)
        {
            // Compares the stored logic source, not this object's current field values.
            return SourceDCTake != null && SourceDCTake.Equals(other);
        }
    }
}
