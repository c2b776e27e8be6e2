/*
 * Shows a ColourSetting as a flat button cell painted in the colour, with the colour's name or a
 * SettingFactory ARGB string as its text. setSettingValue paints the cell from the setting, a
 * click on an editable cell lets the user pick a new colour through a ColorDialog, and
 * getSettingValue stores the cell's text (the name or ARGB string), not a Color, into the held
 * setting.
 */
using System;
using LorviDor;
using System.Drawing;
using System.Windows.Forms;

using Settings;

using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    public class ColourSettingCell : DataGridViewButtonCell, ISettingsBindableCell
    {
        private ColourSetting m_setting;
        private int m_LogType = 32;
        
        public ColourSettingCell(ColourSetting _setting)
        {
            m_setting = _setting;
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;

                // Throws if the value is not a Color; the catch logs it, and the setting keeps the
                // new value while the cell keeps its old look.
                Color _c = (Color)m_setting.Value;
                this.Style.BackColor = _c;
                this.Style.SelectionBackColor = _c;
                // Flat style lets the button face show the back colour.
                FlatStyle = FlatStyle.Flat;

                // Named colours such as Red show their name; any other colour shows its ARGB
                // string.
                if (_c.IsKnownColor)
                {
                    this.Value = _c.Name;
                }
                else
                {
                    this.Value = SettingFactory.FromARGBValue(_c.A, _c.R, _c.G, _c.B);
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        public Setting getSettingValue()
        {
            m_setting.Value = Value;
            return m_setting;
        }

        #endregion

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);

            try
            {
                if (this.ReadOnly)
                {
                    return;
                }

                ColorDialog _cd = new ColorDialog();
                _cd.AllowFullOpen = true;
                _cd.ShowHelp = true;

                // The cell background already holds the current colour, whether named or ARGB.
                _cd.Color = this.Style.BackColor;

                // Cancelling the dialog leaves both the text and the colours unchanged.
                if (_cd.ShowDialog() == DialogResult.OK)
                {
                    if (_cd.Color.IsKnownColor)
                    {
                        this.Value = _cd.Color.Name;
                    }
                    else
                    {
                        this.Value = SettingFactory.FromARGBValue(_cd.Color.A, _cd.Color.R, _cd.Color.G, _cd.Color.B);
                    }

                    this.Style.BackColor = _cd.Color;
                    this.Style.SelectionBackColor = _cd.Color;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

    }
}
