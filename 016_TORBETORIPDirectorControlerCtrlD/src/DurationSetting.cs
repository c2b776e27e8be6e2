/*
 * Wraps one duration value as text and keeps the logic setting it was read from, so To can write
 * the text back into that same object, or create one when none exists.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicUserManager;

using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	class DurationSetting : DataBase<ICtrlDurationSettingInternal, ILogicDurationSetting>, ICtrlDurationSettingPrivate
	{

		#region Private

		private string m_Value;

		#endregion

		public ILogicDurationSetting SourceDurationSetting { get; private set; }

		public string Value
		{
			get { return m_Value; }
			set
			{
				if (m_Value != value)
				{
					m_Value = value; OnPropertyChanged("Value");
				}
			}
		}

		public DurationSetting(string _value)
		{
			m_Value = _value;
		}

		public override void From(ILogicDurationSetting _obj)
		{
			// Writes the field directly, so loading from a logic setting raises no Value change
			// notification.
			m_Value = _obj.Value; SourceDurationSetting = _obj;            
		}

		public override ILogicDurationSetting To()
		{
			try
			{
				if (SourceDurationSetting == null)
				{
					SourceDurationSetting = LogicFactory.Instance.CreateILogicDurationSetting("CtrlData", "00s00");
				}

				SourceDurationSetting.Value = m_Value;
			}
			catch (Exception _e)
			{
				InfraStaticPublic.Instance.Log.AddException(c, _e);
			}
			return SourceDurationSetting;
		}

		public object Clone()
		{
			// Only the text is copied, so the clone has no source setting and its first To creates
			// a new logic object.
			DurationSetting _obj = new DurationSetting(m_Value);

			return _obj ;
		}

    }
}
