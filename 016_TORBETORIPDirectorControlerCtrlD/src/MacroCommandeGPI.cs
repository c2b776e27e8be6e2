/*
 * Represents one GPI macro command in a playlist for the controller layer: GPI number, signal
 * type, pulse duration, linked track, macro type and comment, plus a readable Parameters summary.
 * From and To convert to and from the logic macro, mapping each enum by member name. Clone goes
 * through that same conversion. The playlist macro type has a default, given at construction, that
 * ResetType restores. Conversion errors are logged, not thrown.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class MacroCommandeGPI : DataBase<Logic.LogicData.ILogicMacroCommandeGPI>,
                                        ICtrlMacroCommandeGPIInternal
    {
        private const string LOG_CALLER_NAME = "MacroCommandeGPI";
        #region Fields

        private string m_Parameters;

        private CtrlMacroType m_MacroType;
        private int m_NumGPI;
        private int m_PulseDuration;
        private int m_SelectedTrack;
        private CtrlGPIType m_TypeGpi;

        /// <summary>
        /// Default set at construction; ResetType copies it back into Type.
        /// </summary>
        private CtrlPlaylistMacroType m_defaultType;
        private CtrlPlaylistMacroType m_Type;

        #endregion

        #region Constructeur

        public MacroCommandeGPI(int _Index, CtrlPlaylistMacroType _Type)
        {
            Index = _Index;

            m_defaultType = _Type;
            ResetType();
        }

        /// <summary>
        /// Copy made through the logic form: a new macro of the same index and type takes this
        /// one's values by From(To()).
        /// </summary>
        public object Clone()
        {
            // The clone's default type is this macro's current Type, not its default, so ResetType
            // on the clone returns to that value.
            MacroCommandeGPI clone = new MacroCommandeGPI(Index, Type);
            clone.From(To());
            return clone;
        }

        #endregion

        #region Properties


        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Comment is an auto-property and raises no change notification.
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Each of the next five setters announces a change of Parameters rather than of its own
        /// name, so listeners bound to the summary text refresh.
        /// </summary>
        public CtrlMacroType MacroType
        {
            get { return m_MacroType; }
            set
            {
                if (m_MacroType != value)
                {
                    m_MacroType = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        public int NumGPI
        {
            get { return m_NumGPI; }
            set
            {
                if (m_NumGPI != value)
                {
                    m_NumGPI = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        public int PulseDuration
        {
            get { return m_PulseDuration; }
            set
            {
                if (m_PulseDuration != value)
                {
                    m_PulseDuration = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        public int SelectedTrack
        {
            get { return m_SelectedTrack; }
            set
            {
                if (m_SelectedTrack != value)
                {
                    m_SelectedTrack = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        public CtrlGPIType TypeGpi
        {
            get { return m_TypeGpi; }
            set
            {
                if (m_TypeGpi != value)
                {
                    m_TypeGpi = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        /// <summary>
        /// Rebuilt on every read from '#' and NumGPI, the signal type, and the linked track. For
        /// NumGPI 3, GPIPulseHigh and SelectedTrack 2 it gives "#3 - Pulse High - Link to G2
        /// Track". A TypeGpi outside the four handled values adds nothing between the separators.
        /// </summary>
        public string Parameters
        {
            get
            {
                if (m_Parameters == null)
                {
                    m_Parameters = string.Empty;
                }

                m_Parameters = "#" + NumGPI + " - ";

                switch (TypeGpi)
                {
                    case CtrlGPIType.GPIDirectHigh:
                        m_Parameters += "Level High";
                        break;

                    case CtrlGPIType.GPIDirectLow:
                        m_Parameters += "Level Low";
                        break;

                    case CtrlGPIType.GPIPulseHigh:
                        m_Parameters += "Pulse High";
                        break;

                    case CtrlGPIType.GPIPulseLow:
                        m_Parameters += "Pulse Low";
                        break;
                }

                m_Parameters += " - Link to ";

                // Track 0 is shown as the V track; any other index n, including a negative one, is
                // shown as Gn.
                switch (SelectedTrack)
                {
                    case 0:
                        m_Parameters += "V Track";
                        break;

                    default:
                        m_Parameters += "G" + SelectedTrack + " Track";
                        break;
                }

                return m_Parameters;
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

        #region Methodes

        #region internal

        public override void From(TORBETOR.IPDirector.Logic.LogicData.ILogicMacroCommandeGPI _obj)
        {
            try
            {
                Comment = _obj.Comment;
                // Enums are mapped by name through ToString and Enum.Parse, so a logic value with
                // no same-named controller member throws. The exception is logged and the
                // remaining fields keep their old values.
                MacroType = (CtrlMacroType)Enum.Parse(typeof(CtrlMacroType), _obj.MacroType.ToString());
                NumGPI = _obj.NumGPI;
                PulseDuration = _obj.PulseDuration;
                SelectedTrack = _obj.SelectedTrack;
                TypeGpi = (CtrlGPIType)Enum.Parse(typeof(CtrlGPIType), _obj.TypeGpi.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
            }
        }

        public override Logic.LogicData.ILogicMacroCommandeGPI To()
        {
            Logic.LogicData.ILogicMacroCommandeGPI ret = null;
            try
            {
                // A new logic object is created on each call. If a conversion below throws, the
                // partly filled object is still returned; if creation itself throws, null is
                // returned.
                ret = Logic.LogicFactory.Instance.CreateILogicMacroCommandeGPI(LOG_CALLER_NAME);
                ret.Comment = Comment;
                ret.MacroType = (Logic.LogicData.LogicMacroType)Enum.Parse(typeof(Logic.LogicData.LogicMacroType), MacroType.ToString());
                ret.NumGPI = NumGPI;
                ret.PulseDuration = PulseDuration;
                ret.SelectedTrack = SelectedTrack;
                ret.TypeGpi = (Logic.LogicTimeline.LogicGPIType)Enum.Parse(typeof(Logic.LogicTimeline.LogicGPIType), TypeGpi.ToString());

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
            }
            return ret;
        }

        #endregion

        #region Count

        public void ResetType()
        {
            Type = m_defaultType;
        }

        #endregion


        #endregion
    }
}
