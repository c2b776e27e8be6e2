/*
 * Masked text cell for a time setting. Its entered text is normalized by length both when the user
 * leaves the cell and before the value is read back into the setting, so the setting receives the
 * padded text.
 */
using System;
using System.Windows.Forms;

using CLog = Log.CLog;
using LorviDor;
using IpdMaskedColumn = LorviDor.IpdMaskedColumn;
using RenlaNix;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Summary description for TimeSettingCell.
	/// </summary>
	public class TimeSettingCell : IpdMaskedColumn.MaskedTextBoxCell, ISettingsBindableCell
	{
		private int m_LogType = 32;
		private Settings.TimeSetting m_setting;

		/// <summary>
		/// The video standard is cast to byte and passed with true to the masked base cell.
		/// </summary>
		public TimeSettingCell(Settings.TimeSetting _setting, CIPRemoteConstants.LSM_Video _lsmVideo) 
			: base((byte)_lsmVideo,true)
		{
			m_setting = _setting;
		}

		/// <summary>
		/// Pads by length: a 10-character value gains one trailing "0" and a 9-character value
		/// gains "00". Any other length has its spaces replaced by "0". A null or non-string Value
		/// throws in the cast or on Length; that exception is logged and the value is left
		/// unchanged.
		/// </summary>
		private void Validate()
		{
			try
			{
				string txt = "";
				txt = (string)base.Value;
				#region "Reformating hh:mm:ss:dd to hh:mm:ss:ddd"
				switch (txt.Length)
				{
					case 10:
						txt = txt + "0";
						break;
					case 9:
						txt = txt + "00";
						break;
					default: //11
						txt = txt.Replace(" ", "0");
						break;
				}
				base.Value = txt;
				#endregion
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Normalizing runs before the base leave handling; a failure is logged and does not stop
		/// the base call.
		/// </summary>
		protected override void OnLeave(int rowIndex, bool throughMouseClick)
		{
			try
			{
				Validate();
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
			base.OnLeave (rowIndex, throughMouseClick);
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
		/// Normalizes before copying the value. It returns null only if normalizing or the copy
		/// throws.
		/// </summary>
		public Settings.Setting getSettingValue()
		{
			try
			{
				Validate();
				m_setting.Value = base.Value;
				return m_setting;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
			return null;
		}

		#endregion
	}
}
