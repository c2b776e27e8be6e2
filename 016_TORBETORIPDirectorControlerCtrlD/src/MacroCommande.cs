/*
 * Represents one playlist macro command with an index, a selectable macro type and a video format
 * byte. It notifies listeners when the type changes. TypeSubList offers the four types a caller
 * can choose from, and both the constructor and ResetType set the type to PlayerType.
 */
using System;
using System.Xml.Serialization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class MacroCommande : ICtrlMacroCommande, INotifyPropertyChanged
    {
        #region Properties
        public List<CtrlPlaylistMacroType> TypeSubList
        {
            get
            {
                // Built on first read and cached. Every caller gets the same list instance, so a
                // change made to it is seen by all callers.
                if( m_TypeSubList == null )
                {
                    m_TypeSubList = new List<CtrlPlaylistMacroType>();
                    m_TypeSubList.Add(CtrlPlaylistMacroType.PlayerType);
                    m_TypeSubList.Add(CtrlPlaylistMacroType.PlayerIndex);
                    m_TypeSubList.Add(CtrlPlaylistMacroType.SetVideoFormat);
                    m_TypeSubList.Add(CtrlPlaylistMacroType.LoadSequenceType);
                }
                return m_TypeSubList;
            }
        }

        public int Index { get; set; }
        private List<CtrlPlaylistMacroType> m_TypeSubList;

        CtrlPlaylistMacroType m_Type;
        public CtrlPlaylistMacroType Type
        {
            get{return m_Type;}
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    // Only Type raises PropertyChanged; Index and VideoFormat change silently. The
                    // null check skips raising the event when no handler is attached.
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Type"));
                }
            }
        }
        #endregion

        #region Constructor

        public MacroCommande(int _Index)
        {
            Index = _Index;
            // Runs before any handler can be attached, so the initial PlayerType assignment raises
            // no event.
            ResetType();
        }

        /// <summary>
        /// Copy of the index, type and video format.
        /// </summary>
        public object Clone()
        {
            // The copy starts at PlayerType and then takes this Type. Its TypeSubList is not
            // copied; it is rebuilt on first read with the same four entries.
            MacroCommande clone = new MacroCommande(Index);
            clone.Type = Type;
            clone.VideoFormat = VideoFormat;
            return clone;
        }

        #endregion
        #region ICtrlPlaylistMacro Members

        public string Parameters
        {
            get
            {
                return "No Parameter";
            }
        }

        public byte VideoFormat { get; set; }

        public void ResetType()
        {
            Type = CtrlPlaylistMacroType.PlayerType;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
