using System;
using System.Collections;
using System.Windows.Forms;

using CLog = Log.CLog;
using LorviDor;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Summary description for XTChoiceSettingCell.
	/// </summary>
	public class XTChoiceSettingCell : DataGridViewComboBoxCell, ISettingsBindableCell
	{
		private Settings.StringSetting m_setting;
		private int m_LogType = 32;

		/// <summary>
		/// Each server is added as its ToString text, so the stored value must match that text to
		/// show as selected.
		/// </summary>
		public XTChoiceSettingCell(Settings.StringSetting _setting, ArrayList _ListOfLSMs)
		{
			//Choice is the list of possible value that can be chosen by the user

			m_setting = _setting;
			foreach(LSMItem item in _ListOfLSMs)
			{
				Items.Add(item.ToString());
			}
		}

		#region ISettingsBindableCell Members
		public void setSettingValue(Settings.Setting _setting)
		{
			try
			{
				m_setting.Value = _setting.Value;
				base.Value = m_setting.Value;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Any exception from copying the value goes to the caller, unlike setSettingValue, which
		/// logs it.
		/// </summary>
		public Settings.Setting getSettingValue()
		{
			m_setting.Value = base.Value;
			return m_setting;
		}
		#endregion
	}
}
