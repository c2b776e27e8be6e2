/*
 * Holds a colour picked in a WPF colour dialog together with an integer array of custom colours,
 * behind plain get/set properties; the class is marked serializable.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    [Serializable]
    class ColorDlg : ICtrlColorDlg
    {
        #region members
        System.Windows.Media.Color m_DlgColor;
        int[] m_CustomColor;
        #endregion
        //--------------------------------------------------------------------------
        #region constructors
        public ColorDlg()
        {
        }

        /// <summary>
        /// Both values are assigned through the properties. The array is kept by reference, so
        /// later changes the caller makes to its elements also show through CustomColor.
        /// </summary>
        public ColorDlg( System.Windows.Media.Color _color, int[] _customColor )
            : this()
        {
            DlgColor = _color;
            CustomColor = _customColor;
        }
        #endregion
        //----------------------------------------------------------------------
        #region properties
        public System.Windows.Media.Color DlgColor
        {
            get { return m_DlgColor; }
            set { m_DlgColor = value; }
        }
        public int[] CustomColor
        {
            get { return m_CustomColor; }
            set { m_CustomColor = value; }
        }
        #endregion
    }
}
