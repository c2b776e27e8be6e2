/*
 * Represents one macro command on the control side: an index, a type that can be reset to the one
 * given at construction, a macro type and an inner playlist tag (XTTag). From and To convert only
 * MacroType and XTTag to and from the logic-layer tag, mapping between the control and logic macro
 * enums by member name. Index and Type travel through the constructor instead, which is how Clone
 * rebuilds a copy. Parameters builds a display text from XTTag's command, link and parameter
 * characters on first read and keeps it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class MacroCommandeTag : DataBase<ILogicMacroCommandeTag>, ICtrlMacroCommandeTagInternal
    {
        private const string stackModule = "MacroCommandeTag";
        #region Attributes

        private string m_Parameter;
        /// <summary>
        /// Type given to the constructor. ResetType restores it, and nothing else changes it.
        /// </summary>
        private CtrlPlaylistMacroType m_defaultType;
        private CtrlPlaylistMacroType m_Type;
        
        #endregion

        #region Accesors

        /// <summary>
        /// Inner tag, replaced by a freshly created instance on each From. Parameters reads its
        /// Command, Param, LinkTo and delay fields.
        /// </summary>
        public ICtrlIpdBasedPlaylistTag XTTag { get; set; }

        public CtrlMacroType MacroType { get; set; }

        public void ResetType()
        {
            Type = m_defaultType;
        }

        #endregion

        public MacroCommandeTag(int _Index, CtrlPlaylistMacroType _Type)
        {
            Index       = _Index;
            m_defaultType = _Type;
            // Type starts at the enum's zero value, so this raises PropertyChanged only when the
            // default type is non-zero.
            ResetType();
        }

        /// <summary>
        /// Copy made through the logic form: a new macro of the same index and type takes this
        /// one's values by From(To()).
        /// </summary>
        public object Clone()
        {
            // The clone's constructor gets this tag's current Type, which becomes its default, so
            // ResetType on the clone returns to that rather than to this tag's default. The cached
            // Parameters text isn't carried over and is rebuilt on the clone's first read.
            MacroCommandeTag clone = new MacroCommandeTag(Index, Type);
            clone.From(To());
            return clone;
        }

        #region ICtrlMacroCommandeTag Membres

        public int Index { get; set; }

        public string Parameters
        {
            get
            {
                // Text is computed once. While XTTag is null it stays null and is retried on the
                // next read; once built, it is kept even if From later replaces XTTag.
                if (m_Parameter == null)
                {
                    if (XTTag != null)
                    {
                        short tshEffectDuration;
                        string tsConfig;
                        CIPRemoteConstants.GPIType teGPIType;
                        // Commands other than GPI and mixer config leave this empty string as the
                        // cached result.
                        m_Parameter = string.Empty;
                        if (XTTag.Command == CIPRemoteConstants.TagCommands.TO_DO_GPI)
                        {
                            // Param characters 2 and 3 hold the effect duration, low byte first:
                            // for example, chars 0x10 and 0x01 give 0x10 + (0x01 << 8) = 272. Each
                            // char is cut to its low byte. A Param shorter than four characters
                            // throws out of this getter, which has no try.
                            tshEffectDuration = (Int16)(byte)XTTag.Param.ToCharArray()[2];
                            tshEffectDuration += (Int16)(((byte)XTTag.Param.ToCharArray()[3]) << 8);
                            tsConfig = "#";
                            // Param char 0 is shown as a decimal number after '#', and char 1
                            // selects the GPI type.
                            tsConfig += ((byte)XTTag.Param.ToCharArray()[0]).ToString() + " - ";
                            teGPIType = (CIPRemoteConstants.GPIType)(byte)XTTag.Param.ToCharArray()[1];
                            // Only the two pulse types append the duration. The level types show
                            // just their name, and any other GPI value adds nothing after the
                            // dash.
                            if (teGPIType == CIPRemoteConstants.GPIType.PulseHigh)
                            {
                                tsConfig += "Pulse High";
                                tsConfig += " - " + TimeCode.TransformFieldTransitionToString(tshEffectDuration);
                            }
                            else if (teGPIType == CIPRemoteConstants.GPIType.PulseLow)
                            {
                                tsConfig += "Pulse Low";
                                tsConfig += " - " + TimeCode.TransformFieldTransitionToString(tshEffectDuration);
                            }
                            else if (teGPIType == CIPRemoteConstants.GPIType.LevelHigh)
                            {
                                tsConfig += "Level High";
                            }
                            else if (teGPIType == CIPRemoteConstants.GPIType.LevelLow)
                            {
                                tsConfig += "Level Low";
                            }
                            tsConfig += "\nLinked to " + ((CIPRemoteConstants.MacroCommandeLinkType)XTTag.LinkTo).ToString();
                            // The delay part is added only when AdvanceDelay differs from
                            // NO_DELAY; the link part is always added.
                            if (XTTag.AdvanceDelay != (byte)CIPRemoteConstants.MacroCommandeDelayType.NO_DELAY)
                                tsConfig += " with a " + ((CIPRemoteConstants.MacroCommandeDelayType)XTTag.AdvanceDelay).ToString() + " of " + TimeCode.TransformFieldTransitionToString(XTTag.AdvanceDelayDuration);
                            m_Parameter = tsConfig;
                        }
                        else if (XTTag.Command == CIPRemoteConstants.TagCommands.TO_DO_UDP)
                        {
                            char[] tcStatus = XTTag.Param.ToCharArray();
                            if (tcStatus[0] == Convert.ToChar(1))
                            {
                            }
                        }
                        else if (XTTag.Command == CIPRemoteConstants.TagCommands.TO_DO_TCP)
                        {
                            char[] tcStatus = XTTag.Param.ToCharArray();
                            if (tcStatus[0] == Convert.ToChar(1))
                            {
                            }
                        }
                        else if (XTTag.Command == CIPRemoteConstants.TagCommands.TO_SET_MIXER_CONFIG)
                        {
                            char[] XTparam = XTTag.Param.ToCharArray();
                            bool Issource = false, IsBkg__Audio__CH1 = false, IsOn__Video__CH2 = false;
                            // The mute flags are filled by reference from the parameter
                            // characters. The source flag is checked first, so when it is set the
                            // other two are not looked at.
                            LogicStatic.Instance.PlaylistManager.GetIsMuteTag(XTparam, ref Issource, ref IsBkg__Audio__CH1, ref IsOn__Video__CH2); 
                            Int16 EffectMixDuration = LogicStatic.Instance.PlaylistManager.GetFiedEffectDurationOfTag(XTparam);
                            string buff = "";
                            if (Issource == true)
                            {
                                buff = ("Linked to " + ((CIPRemoteConstants.MacroCommandeLinkType)XTTag.LinkTo).ToString()) + ", " + "Mix duration " + TimeCode.TransformFieldTransitionToString(EffectMixDuration);
                            }
                            else if (IsBkg__Audio__CH1 == true)
                            {
                                // Reading Parameters can change Type to MUTE here. The setter
                                // already raises PropertyChanged if Type changed, so the next line
                                // adds a second notification, or the only one when Type was
                                // already MUTE.
                                Type = CtrlPlaylistMacroType.MUTE;
                                OnPropertyChanged("Type");
                                buff = ("Linked to " + ((CIPRemoteConstants.MacroCommandeLinkType)XTTag.LinkTo).ToString()) + ", " + "Mix duration " + TimeCode.TransformFieldTransitionToString(EffectMixDuration);
                            }
                            else
                            {
                                // When neither flag is set, the description comes from the
                                // playlist manager and the link is appended after five spaces.
                                buff = LogicStatic.Instance.PlaylistManager.GetConfigDescription(XTparam);
                                buff += "     Linked to " + ((CIPRemoteConstants.MacroCommandeLinkType)XTTag.LinkTo).ToString(); ;
                            }
                            m_Parameter = buff;
                        }
                    }
                }
                return m_Parameter;                       
            }
        }

        public CtrlPlaylistMacroType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        #endregion

        #region ICtrlMacroCommandeTagInternal Membres

        public override void From(ILogicMacroCommandeTag _obj)
        {
            try
            {
                // The enum conversion goes through the member name, so it works only when
                // CtrlMacroType has a member named like the logic value. Otherwise Enum.Parse
                // throws, the error is logged, and XTTag is left as it was.
                MacroType = (CtrlMacroType) Enum.Parse(typeof(CtrlMacroType), _obj.MacroType.ToString());
                XTTag = CtrlFactoryInternal.Instance.CreateICtrlIpdBasedPlaylistTag(stackModule);
                (XTTag as ICtrlDataBaseInternal<ILogicIpdBasedPlaylistTag>).From(_obj.XTTag);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, ex);
            }
        }

        public override ILogicMacroCommandeTag To()
        {
            ILogicMacroCommandeTag Instance = null;
            try
            {
                Instance = LogicFactory.Instance.CreateILogicMacroCommandeTag(stackModule);
                // Same name-based mapping in the other direction. If anything fails, the partly
                // filled instance is returned, or null when the factory call itself threw.
                Instance.MacroType = (LogicMacroType) Enum.Parse(typeof(LogicMacroType), MacroType.ToString());
                Instance.XTTag = (XTTag as ICtrlDataBaseInternal<ILogicIpdBasedPlaylistTag>).To();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, ex);
            }
            return Instance;
        }

        #endregion
    }
}
