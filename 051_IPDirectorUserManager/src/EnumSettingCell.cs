/*
 * Presents an EnumSetting as a combo box of the labels EnumLanguageInfo gives for the setting's
 * enum type, translating between label and enum value in both directions. Two setting IDs narrow
 * the list: 303 keeps only Mix and Cut, and 301 keeps Mix, Cut and any entry starting with Wipe.
 */
using System;
using LorviDor;
using System.Windows.Forms;

using Settings;

using CLog = Log.CLog;


namespace IP_Director_User_Manager
{
    // -------------------------------------------------------------------------- //
    // --------- Enum cell  -------------------------------------- //
    // -------------------------------------------------------------------------- //

    public class EnumSettingCell : DataGridViewComboBoxCell, ISettingsBindableCell
    {
        private const int c_MixCutOnlySettingId = 303;
        private const int c_MixCutWipeSettingId = 301;

        private EnumSetting m_setting;
        private int m_LogType = 32;

        public EnumSettingCell(EnumSetting _setting)
        {
            m_setting = _setting;

            // The setting must already hold a value, since its runtime type picks the list; a null
            // value throws out of the constructor, which has no catch.
            System.Collections.Generic.List<string> lst = EnumLanguageInfo.Infos.GetPossibleValues(_setting.Value.GetType());

            int _MaxLength = 0;

            foreach (string curst in lst)
            {
                if ((int)_setting.ID == c_MixCutOnlySettingId && (curst != "Mix" && curst != "Cut"))
                {
                    continue;
                }

                if ((int)_setting.ID == c_MixCutWipeSettingId && (curst != ("Mix") && curst != "Cut" && !curst.StartsWith("Wipe")))
                {
                    continue;
                }

                base.Items.Add(curst);

                if (curst.Trim().Length > _MaxLength)
                {
                    _MaxLength = curst.Trim().Length;
                }
            }
            
            // About five pixels per character with a floor of 100: a 30-character longest label
            // gives 150, a 12-character one gives 60 and so 100.
            this.DropDownWidth = Math.Max(100, (_MaxLength * 100) / 20);
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;
                this.Value = EnumLanguageInfo.Infos.GetLabel((Enum)m_setting.Value);
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        public Setting getSettingValue()
        {
            try
            {
                // The current value's type is needed to parse the label back; a null value leaves
                // the setting as is, and a failed lookup is logged and the unchanged setting
                // returned.
                if (m_setting.Value != null)
                {
                    m_setting.Value = EnumLanguageInfo.Infos.GetEnum(m_setting.Value.GetType(), this.Value.ToString());
                }
                return m_setting;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            return m_setting;
        }

        #endregion
    }
}
