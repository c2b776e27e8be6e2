/*
 * View-model holding an ID, a text, an unsigned Field and a signed FieldX, each raising a
 * property-change notification only when its value actually changes.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class JogBarBowl:GfxViewModelBase
    {

        #region Properties
        uint m_Field;
        public uint Field
        {
            get { return m_Field; }
            set
            {
                // Equality guard: setting Field to 5 twice raises one notification, not two.
                if (m_Field != value)
                {
                    m_Field = value;
                    OnPropertyChanged("Field");
                }
            }
        }
        string m_Text;
        public string Text
        {
            get { return m_Text; }
            set
            {
                // String inequality compares contents, so assigning an equal but distinct string
                // raises nothing.
                if (m_Text != value)
                {
                    m_Text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        int m_ID;
        public int ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        int m_FieldX;
        public int FieldX
        {
            get { return m_FieldX; }
            set
            {
                if (m_FieldX != value)
                {
                    m_FieldX = value;
                    OnPropertyChanged("FieldX");
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the backing fields directly, so construction raises no notifications, and FieldX
        /// is left at 0.
        /// </summary>
        public JogBarBowl(int _ID, string _Text, uint _Field)
        {
            m_ID = _ID;
            m_Text = _Text;
            m_Field = _Field;
        }


        /// <summary>
        /// Empty override, so disposing this object releases nothing of its own.
        /// </summary>
        protected override void Dispose(Boolean _explicit)
        {
        }
    }
}
