/*
 * Controller-side data objects mirror logic-layer values: a PLOSD configuration over six channels,
 * one GPI output, a fixed set of eight GPI inputs, a timeline clip record, export thread
 * parameters and an extended LSM identifier. The DataBase-derived classes keep private copies of
 * each value. Their setters raise a property-changed notification only when the value actually
 * changes, and From and To move the values across the layer boundary. From converts each logic
 * value through the shared enum conversion helper and remembers the logic object. To writes the
 * local values back into that same remembered object, or into a new one from LogicFactory, so
 * calling From and then To updates the caller's logic instance in place.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    // PLOSDConfig
    internal class PLOSDConfig : DataBase<ICtrlPLOSDConfigInternal, ILogicPLOSDConfig>, ICtrlPLOSDConfigPrivate,
        ICtrlPLOSDConfigInternal
    {
        /// <summary>
        /// Six per-channel global modes and six per-channel modes mirror the logic object's Chan1
        /// to Chan6 values one to one. The channel number is part of each name and there is no
        /// array, so adding a channel needs a new field, a property, and one line each in From and
        /// To.
        /// </summary>
        private CtrlGlobalOSDMode m_Chan1GlobalMode;
        private CtrlGlobalOSDMode m_Chan2GlobalMode;
        private CtrlGlobalOSDMode m_Chan3GlobalMode;
        private CtrlGlobalOSDMode m_Chan4GlobalMode;
        private CtrlGlobalOSDMode m_Chan5GlobalMode;
        private CtrlGlobalOSDMode m_Chan6GlobalMode;

        private CtrlPLOSDMode m_Chan1Mode;
        private CtrlPLOSDMode m_Chan2Mode;
        private CtrlPLOSDMode m_Chan3Mode;
        private CtrlPLOSDMode m_Chan4Mode;
        private CtrlPLOSDMode m_Chan5Mode;
        private CtrlPLOSDMode m_Chan6Mode;

        /// <summary>
        /// TC is copied as a plain bool with no conversion, while the other fields of this class
        /// each go through the conversion helper in both directions.
        /// </summary>
        private bool m_TC;
        private CtrlPLOSDClipInfo m_Info;
        private CtrlPLOSDDisplayRemainingTime m_TimeTransition;
        private CtrlPLOSDDisplayRemainingTime m_TimePlaylistElement;


        /// <summary>
        /// Holds the logic object last passed to From, or the one To had to create. To writes into
        /// it and returns it, so anyone else holding that instance sees the changes.
        /// </summary>
        public ILogicPLOSDConfig SourcePLOSDConfig { get; private set; }

        /// <summary>
        /// Each setter in this class compares with the stored value and calls OnPropertyChanged
        /// only on a real change, so assigning the same value raises nothing. The name is passed as
        /// text, so it must match the property name exactly for listeners to react.
        /// </summary>
        public CtrlGlobalOSDMode Chan1GlobalMode
        {
            get { return m_Chan1GlobalMode; }
            set
            {
                if (m_Chan1GlobalMode != value)
                {
                    m_Chan1GlobalMode = value;
                    OnPropertyChanged("Chan1GlobalMode");
                }
            }
        }

        public CtrlGlobalOSDMode Chan2GlobalMode
        {
            get { return m_Chan2GlobalMode; }
            set
            {
                if (m_Chan2GlobalMode != value)
                {
                    m_Chan2GlobalMode = value;
                    OnPropertyChanged("Chan2GlobalMode");
                }
            }
        }

        public CtrlGlobalOSDMode Chan3GlobalMode
        {
            get { return m_Chan3GlobalMode; }
            set
            {
                if (m_Chan3GlobalMode != value)
                {
                    m_Chan3GlobalMode = value;
                    OnPropertyChanged("Chan3GlobalMode");
                }
            }
        }

        public CtrlGlobalOSDMode Chan4GlobalMode
        {
            get { return m_Chan4GlobalMode; }
            set
            {
                if (m_Chan4GlobalMode != value)
                {
                    m_Chan4GlobalMode = value;
                    OnPropertyChanged("Chan4GlobalMode");
                }
            }
        }

        public CtrlGlobalOSDMode Chan5GlobalMode
        {
            get { return m_Chan5GlobalMode; }
            set
            {
                if (m_Chan5GlobalMode != value)
                {
                    m_Chan5GlobalMode = value;
                    OnPropertyChanged("Chan5GlobalMode");
                }
            }
        }

        public CtrlGlobalOSDMode Chan6GlobalMode
        {
            get { return m_Chan6GlobalMode; }
            set
            {
                if (m_Chan6GlobalMode != value)
                {
                    m_Chan6GlobalMode = value;
                    OnPropertyChanged("Chan6GlobalMode");
                }
            }
        }

        public CtrlPLOSDMode Chan1Mode
        {
            get { return m_Chan1Mode; }
            set
            {
                if (m_Chan1Mode != value)
                {
                    m_Chan1Mode = value;
                    OnPropertyChanged("Chan1Mode");
                }
            }
        }

        public CtrlPLOSDMode Chan2Mode
        {
            get { return m_Chan2Mode; }
            set
            {
                if (m_Chan2Mode != value)
                {
                    m_Chan2Mode = value;
                    OnPropertyChanged("Chan2Mode");
                }
            }
        }

        public CtrlPLOSDMode Chan3Mode
        {
            get { return m_Chan3Mode; }
            set
            {
                if (m_Chan3Mode != value)
                {
                    m_Chan3Mode = value;
                    OnPropertyChanged("Chan3Mode");
                }
            }
        }

        public CtrlPLOSDMode Chan4Mode
        {
            get { return m_Chan4Mode; }
            set
            {
                if (m_Chan4Mode != value)
                {
                    m_Chan4Mode = value;
                    OnPropertyChanged("Chan4Mode");
                }
            }
        }

        public CtrlPLOSDMode Chan5Mode
        {
            get { return m_Chan5Mode; }
            set
            {
                if (m_Chan5Mode != value)
                {
                    m_Chan5Mode = value;
                    OnPropertyChanged("Chan5Mode");
                }
            }
        }

        public CtrlPLOSDMode Chan6Mode
        {
            get { return m_Chan6Mode; }
            set
            {
                if (m_Chan6Mode != value)
                {
                    m_Chan6Mode = value;
                    OnPropertyChanged("Chan6Mode");
                }
            }
        }

        public bool TC
        {
            get { return m_TC; }
            set
            {
                if (m_TC != value)
                {
                    m_TC = value;
                    OnPropertyChanged("TC");
                }
            }
        }

        /// <summary>
        /// A change is detected with the type's own != operator, and only then is the notification
        /// raised.
        /// </summary>
        public CtrlPLOSDClipInfo Info
        {
            get { return m_Info; }
            set
            {
                if (m_Info != value)
                {
                    m_Info = value;
                    OnPropertyChanged("Info");
                }
            }
        }

        public CtrlPLOSDDisplayRemainingTime TimeTransition
        {
            get { return m_TimeTransition; }
            set
            {
                if (m_TimeTransition != value)
                {
                    m_TimeTransition = value;
                    OnPropertyChanged("TimeTransition");
                }
            }
        }

        public CtrlPLOSDDisplayRemainingTime TimePlaylistElement
        {
            get { return m_TimePlaylistElement; }
            set
            {
                if (m_TimePlaylistElement != value)
                {
                    m_TimePlaylistElement = value;
                    OnPropertyChanged("TimePlaylistElement");
                }
            }
        }

        /// <summary>
        /// It is declared after the properties, but as a field initializer it is assigned before
        /// any constructor body runs, so the catch blocks in the constructors already log under it.
        /// </summary>
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Leaves every field at its default and SourcePLOSDConfig null, so a later To has to
        /// create a fresh logic object.
        /// </summary>
        public PLOSDConfig()
        {
        }

        /// <summary>
        /// Fills the new object from a logic instance by delegating to From, which also records
        /// that instance as SourcePLOSDConfig.
        /// </summary>
        public PLOSDConfig(ILogicPLOSDConfig _other)
        {
            try
            {
                From(_other);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Empty override: calling it leaves this object unchanged.
        /// </summary>
        public override void SetInternal(ICtrlPLOSDConfigInternal _obj)
        {
        }


        /// <summary>
        /// Each logic value is converted in turn and written straight to its field, bypassing the
        /// setters, so no property-changed notification fires during the copy. If _obj is null, the
        /// first read throws, the exception is logged and nothing changes. If a conversion throws
        /// midway, the earlier fields keep their new values while the later ones and
        /// SourcePLOSDConfig keep the old ones.
        /// </summary>
        public override void From(ILogicPLOSDConfig _obj)
        {
            try
            {
                m_Chan1GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan1GlobalMode);
                m_Chan2GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan2GlobalMode);
                m_Chan3GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan3GlobalMode);
                m_Chan4GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan4GlobalMode);
                m_Chan5GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan5GlobalMode);
                m_Chan6GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGlobalOSDMode(
                        _obj.Chan6GlobalMode);
                m_Chan1Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan1Mode);
                m_Chan2Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan2Mode);
                m_Chan3Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan3Mode);
                m_Chan4Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan4Mode);
                m_Chan5Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan5Mode);
                m_Chan6Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDMode(_obj.Chan6Mode);
                m_TC = _obj.TC;
                m_Info =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDClipInfo(_obj.Info);
                m_TimeTransition =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDDisplayRemainingTime(
                        _obj.TimeTransition);
                m_TimePlaylistElement =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPLOSDDisplayRemainingTime(
                        _obj.TimePlaylistElement);

                // Assigned last, so only a copy that ran to the end replaces the remembered logic
                // object that To later writes back into.
                SourcePLOSDConfig = _obj;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Reverses From by converting each controller value with the matching ConvertCtrl method
        /// and assigning it onto the remembered logic object.
        /// </summary>
        public override ILogicPLOSDConfig To()
        {
            try
            {
                // Without a prior From, a new logic object comes from the factory. If that
                // creation throws, the catch logs it and null is returned.
                if (SourcePLOSDConfig == null)
                {
                    SourcePLOSDConfig = (ILogicPLOSDConfig) LogicFactory.Instance.CreateILogicPLOSDConfig("CtrlData");
                }
                SourcePLOSDConfig.Chan1GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan1GlobalMode);
                SourcePLOSDConfig.Chan2GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan2GlobalMode);
                SourcePLOSDConfig.Chan3GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan3GlobalMode);
                SourcePLOSDConfig.Chan4GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan4GlobalMode);
                SourcePLOSDConfig.Chan5GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan5GlobalMode);
                SourcePLOSDConfig.Chan6GlobalMode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGlobalOSDMode(
                        m_Chan6GlobalMode);
                SourcePLOSDConfig.Chan1Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan1Mode);
                SourcePLOSDConfig.Chan2Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan2Mode);
                SourcePLOSDConfig.Chan3Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan3Mode);
                SourcePLOSDConfig.Chan4Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan4Mode);
                SourcePLOSDConfig.Chan5Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan5Mode);
                SourcePLOSDConfig.Chan6Mode =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDMode(m_Chan6Mode);
                SourcePLOSDConfig.TC = m_TC;
                SourcePLOSDConfig.Info =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDClipInfo(m_Info);
                SourcePLOSDConfig.TimeTransition =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDDisplayRemainingTime
                        (m_TimeTransition);
                SourcePLOSDConfig.TimePlaylistElement =
                    CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPLOSDDisplayRemainingTime(
                        m_TimePlaylistElement);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Returned even after a failure, so the caller may receive an object in which only the
            // first properties were overwritten.
            return SourcePLOSDConfig;
        }
    }


    // InfoGPIOut
    internal class InfoGPIOut : DataBase<ICtrlInfoGPIOutInternal, ILogicInfoGPIOut>, ICtrlInfoGPIOutPrivate,
        ICtrlInfoGPIOutInternal
    {
        /// <summary>
        /// The three shorts and the bool are copied unchanged in both directions. Action and
        /// Trigger are the only values mapped through the conversion helper.
        /// </summary>
        private short m_Advanced;
        private short m_Delay;
        private bool m_Enabled;
        private short m_PulseDuration;
        private CtrlGPIAction m_Action;
        private CtrlGPITrigger m_Trigger;
        /// <summary>
        /// From and To carry only the six values above, so Index keeps whatever was last assigned
        /// on this object and is neither read from nor sent to the logic side.
        /// </summary>
        private int m_Index;

        /// <summary>
        /// Holds the logic object from the last successful From, or the one To created. To writes
        /// back into this same instance.
        /// </summary>
        public ILogicInfoGPIOut SourceInfoGPIOut { get; private set; }

        public int Index
        {
            get { return m_Index; }
            set
            {
                if (m_Index != value)
                {
                    m_Index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        public CtrlGPIAction Action
        {
            get { return m_Action; }
            set
            {
                if (m_Action != value)
                {
                    m_Action = value;
                    OnPropertyChanged("Action");
                }
            }
        }

        public short Advanced
        {
            get { return m_Advanced; }
            set
            {
                if (m_Advanced != value)
                {
                    m_Advanced = value;
                    OnPropertyChanged("Advanced");
                }
            }
        }

        public short Delay
        {
            get { return m_Delay; }
            set
            {
                if (m_Delay != value)
                {
                    m_Delay = value;
                    OnPropertyChanged("Delay");
                }
            }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        public short PulseDuration
        {
            get { return m_PulseDuration; }
            set
            {
                if (m_PulseDuration != value)
                {
                    m_PulseDuration = value;
                    OnPropertyChanged("PulseDuration");
                }
            }
        }

        public CtrlGPITrigger Trigger
        {
            get { return m_Trigger; }
            set
            {
                if (m_Trigger != value)
                {
                    m_Trigger = value;
                    OnPropertyChanged("Trigger");
                }
            }
        }


        public override void SetInternal(ICtrlInfoGPIOutInternal _obj)
        {
        }

        /// <summary>
        /// Fields are written directly, so no notifications are raised. A null argument or a
        /// failing conversion is logged, and the values copied before the failure remain.
        /// </summary>
        public override void From(ILogicInfoGPIOut _obj)
        {
            try
            {
                m_Advanced = _obj.Advanced;
                m_Enabled = _obj.Enabled;
                m_Delay = _obj.Delay;
                m_PulseDuration = _obj.PulseDuration;
                m_Action = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPIAction(_obj.Action);
                m_Trigger = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPITrigger(_obj.Trigger);

                // Set only once every value has been copied.
                SourceInfoGPIOut = _obj;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// If no logic object is remembered, one is created from the factory. The six values are
        /// then written into it and the instance is returned, or null if creation itself failed.
        /// </summary>
        public override ILogicInfoGPIOut To()
        {
            try
            {
                if (SourceInfoGPIOut == null)
                {
                    SourceInfoGPIOut = (ILogicInfoGPIOut) LogicFactory.Instance.CreateILogicInfoGPIOut("CtrlData");
                }
                SourceInfoGPIOut.Advanced = m_Advanced;
                SourceInfoGPIOut.Enabled = m_Enabled;
                SourceInfoGPIOut.Delay = m_Delay;
                SourceInfoGPIOut.PulseDuration = m_PulseDuration;
                SourceInfoGPIOut.Action = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPIAction(m_Action);
                SourceInfoGPIOut.Trigger = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPITrigger(m_Trigger);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return SourceInfoGPIOut;
        }

        /// <summary>
        /// As a field initializer, it is set before the constructor body runs, even though it is
        /// declared near the end of the class.
        /// </summary>
        protected string m_LogType = "CtrlData";

        public InfoGPIOut()
        {
        }
    }

    // InfoGPIIns
    internal class InfoGPIIns : DataBase<ICtrlInfoGPIInsInternal, ILogicInfoGPIIns>, ICtrlInfoGPIInsPrivate,
        ICtrlInfoGPIInsInternal
    {
        /// <summary>
        /// Filled with eight entries by the parameterless constructor. From and To pair these
        /// entries with the logic array by position.
        /// </summary>
        private List<ICtrlInfoGPIIn> m_InfoGPIInList;

        public ILogicInfoGPIIns SourceInfoGPIIns { get; private set; }

        /// <summary>
        /// Returns the list object itself, so callers can change its entries or its length. To
        /// walks whatever count the list has at that moment.
        /// </summary>
        public List<ICtrlInfoGPIIn> InfoGPIInList
        {
            get { return m_InfoGPIInList; }
        }


        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Creates eight controller entries through CtrlFactory and numbers them i + 1, so position
        /// 0 has Index 1 and position 7 has Index 8.
        /// </summary>
        public InfoGPIIns()
        {
            m_InfoGPIInList = new List<ICtrlInfoGPIIn>();
            for (int i = 0; i < 8; i++)
            {
                ICtrlInfoGPIIn tmpLogicInfoGPIIn;
                tmpLogicInfoGPIIn = (ICtrlInfoGPIIn) CtrlFactory.Instance.CreateICtrlInfoGPIIn("CtrlData");
                tmpLogicInfoGPIIn.Index = i + 1;
                m_InfoGPIInList.Add(tmpLogicInfoGPIIn);
            }
        }

        /// <summary>
        /// Chaining to this() builds the eight numbered entries before any values are copied into
        /// them.
        /// </summary>
        public InfoGPIIns(ILogicInfoGPIIns _logicInfoGPIIns) : this()
        {
            try
            {
                // The loop is bounded by the logic array's length. With 9 logic items,
                // m_InfoGPIInList[8] throws: the error is logged, the first eight entries are
                // already copied and SourceInfoGPIIns stays unset. With fewer than 8, the
                // remaining entries keep their defaults.
                for (int i = 0; i < _logicInfoGPIIns.InfoGPIInList.Length; i++)
                {
                    ((ICtrlInfoGPIInInternal) m_InfoGPIInList[i]).From(_logicInfoGPIIns.InfoGPIInList[i]);
                }
                SourceInfoGPIIns = _logicInfoGPIIns;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override void SetInternal(ICtrlInfoGPIInsInternal _obj)
        {
        }

        /// <summary>
        /// Updates the existing entries in place rather than replacing them, so references to list
        /// entries held elsewhere stay valid. The length rules are the same as in the constructor.
        /// </summary>
        public override void From(ILogicInfoGPIIns _obj)
        {
            try
            {
                for (int i = 0; i < _obj.InfoGPIInList.Length; i++)
                {
                    ((ICtrlInfoGPIInInternal) m_InfoGPIInList[i]).From(_obj.InfoGPIInList[i]);
                }
                SourceInfoGPIIns = _obj;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override ILogicInfoGPIIns To()
        {
            try
            {
                if (SourceInfoGPIIns == null)
                {
                    SourceInfoGPIIns = (ILogicInfoGPIIns) LogicFactory.Instance.CreateILogicInfoGPIIns("CtrlData");
                }
                // The loop is bounded by the local count. If the logic array is shorter, the first
                // out-of-range slot throws, the error is logged, and the partly filled object is
                // still returned.
                for (int i = 0; i < m_InfoGPIInList.Count; i++)
                {
                    // Each entry's own To produces the logic element, which is stored into the
                    // array slot at the same position.
                    SourceInfoGPIIns.InfoGPIInList[i] = ((ICtrlInfoGPIInInternal) m_InfoGPIInList[i]).To();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return SourceInfoGPIIns;
        }
    }

    // TimelineClipInfo
    internal class TimelineClipInfo : ICtrlTimelineClipInfo
    {
        #region ICtrlTimelineClipInfo Members

        /// <summary>
        /// Plain data holder with auto-properties and no change notification, conversion or checks,
        /// so every value is stored exactly as assigned and nothing here links to the logic layer.
        /// </summary>
        public uint BorneIn { get; set; }

        public uint BorneOut { get; set; }

        public string ClipLouthID { get; set; }

        public int ClipProtectIn { get; set; }

        public byte DiffStatus { get; set; }

        public string DisplayLSMKey { get; set; }

        public TimeCode Duration { get; set; }

        public int Id { get; set; }

        public bool IsInJobResoreList { get; set; }

        public TimeCode LimitIn { get; set; }

        public TimeCode LimitOut { get; set; }

        public short LsmID { get; set; }

        public uint LsmSerialNum { get; set; }

        public int MediaItemID { get; set; }

        public CIPRemoteConstants.Mode Mode { get; set; }

        public int MSListID { get; set; }

        public string Name { get; set; }

        public CIPRemoteConstants.AssetItemSLSMType NbChannelAV { get; set; }

        public CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }

        public CIPRemoteConstants.StorageType StorageType { get; set; }

        public TimeCode TCIn { get; set; }

        public TimeCode TCOut { get; set; }

        public TimeCode TCSourceTOD { get; set; }

        public TimeCode TCSourceUSR { get; set; }

        public CIPRemoteConstants.AssetItemType Type { get; set; }

        public CIPRemoteConstants.TypeMachine TypeMachine { get; set; }

        public string VarID { get; set; }

        public byte VideoFormat { get; set; }

        public byte XFileStatus { get; set; }

        #endregion
    }


    // DataTimelineExportThreadParam
    internal class DataTimelineExportThreadParam : ICtrlDataTimelineExportThreadParam
    {
        /// <summary>
        /// Two settable values with no notification or checks. PK is 0 and DestinationFile is null
        /// until they are assigned.
        /// </summary>
        private int m_PK;
        private string m_DestinationFile;

        #region ICtrlDataTimelineExportThreadParam Members

        public int PK
        {
            get { return m_PK; }
            set { m_PK = value; }
        }

        public string DestinationFile
        {
            get { return m_DestinationFile; }
            set { m_DestinationFile = value; }
        }

        #endregion
    }


    // IDLSMEx
    internal class IDLSMEx : IDLSM, ICtrlIDLSMExInternal
    {
        #region ICtrlIDLSMEx Members

        /// <summary>
        /// Adds a serial number to the base identifier. The serial takes part in IsValid, Equals,
        /// GetHashCode and ToString.
        /// </summary>
        private uint m_LsmSerialNum;

        public uint LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set
            {
                if (m_LsmSerialNum != value)
                {
                    m_LsmSerialNum = value;
                    OnPropertyChanged("LsmSerialNum");
                }
            }
        }

        private static IDLSMEx m_empty = new IDLSMEx();

        /// <summary>
        /// Overrides the base hook so m_ILogicIDLSM receives an ILogicIDLSMEx from the factory
        /// instead of a base logic object.
        /// </summary>
        public override void CreateILogic()
        {
            m_ILogicIDLSM = LogicFactory.Instance.CreateILogicIDLSMEx("Ctrldata");
        }

        /// <summary>
        /// Base fields are copied first, then the serial goes through its setter, so a changed
        /// serial raises OnPropertyChanged here. There is no try/catch, so a null _obj or a failing
        /// cast reaches the caller.
        /// </summary>
        public void From(ILogicIDLSMEx _obj)
        {
            base.From(_obj);
            LsmSerialNum = (uint) _obj.LsmSerialNum;
        }

        /// <summary>
        /// This method hides the base To with new, so a call through an IDLSM-typed reference runs
        /// the base version and the serial is not written.
        /// </summary>
        public new ILogicIDLSMEx To()
        {
            ILogicIDLSMEx obj = null;
            try
            {
                // If base.To returns something that is not an ILogicIDLSMEx, the as cast gives
                // null. The next line then throws, the exception is logged, and null is returned.
                obj = base.To() as ILogicIDLSMEx;
                obj.LsmSerialNum.Value = LsmSerialNum;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return obj;
        }

        /// <summary>
        /// Emptiness is decided by value through Equals against the shared Empty instance, not by
        /// reference. An exception during the check is logged and gives false.
        /// </summary>
        public bool IsEmpty()
        {
            try
            {
                return Equals(CtrlStatic.Instance.IDLSMExStatic.Empty);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// A serial of 0 makes the identifier invalid whatever the base check says. With serial 5,
        /// the result is simply that of base.IsValid.
        /// </summary>
        public override bool IsValid()
        {
            try
            {
                return base.IsValid() && m_LsmSerialNum != 0;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Any ICtrlIDLSMEx goes to the three-field comparison below. Anything else, null included,
        /// falls back to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            ICtrlIDLSMEx ctrlIDLSM = obj as ICtrlIDLSMEx;
            if (ctrlIDLSM != null)
            {
                return Equals(ctrlIDLSM);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Only Camera, LsmSerialNum and LsmID are compared, and other base state is ignored.
        /// _other must not be null; Equals(object) ensures this, but direct callers must check for
        /// themselves.
        /// </summary>
        public bool Equals(ICtrlIDLSMEx _other)
        {
            return _other.Camera == m_Camera && _other.LsmSerialNum == m_LsmSerialNum && _other.LsmID == m_LsmID;
        }

        /// <summary>
        /// Sums the same three fields that Equals compares, so equal objects get equal hashes.
        /// Example: Camera 2, serial 100, LsmID 1 gives 103, and Camera 3, serial 99, LsmID 1 also
        /// gives 103. A serial above int.MaxValue turns negative in an unchecked context. The
        /// fields are settable, so changing them after the object is used as a dictionary key
        /// changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return m_Camera + (int) LsmSerialNum + m_LsmID;
        }

        /// <summary>
        /// The LsmID and Camera are written back to back with no separator, then a slash and the
        /// serial. With numeric values LsmID 1, Camera 2 and serial 100 the result is "12/100", the
        /// same text as LsmID 12 with Camera 0 removed, so the text does not always identify one
        /// object.
        /// </summary>
        public override string ToString()
        {
            return m_LsmID.ToString() + m_Camera + "/" + m_LsmSerialNum;
        }

        #endregion
    }
}
