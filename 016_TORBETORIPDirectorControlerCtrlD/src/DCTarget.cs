using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Transfer target pairing a target and a directory with a settings ID and index.
	/// </summary>
	internal class DCTarget : DataBase<ILogicDCTarget>, ICtrlDCTargetInternal, System.ICloneable, IEquatable<ILogicDCTarget>
	{
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public DCTarget()
		{
			// Target and Directory are created up front because From casts and fills them in place
			// and would fail on null.
			this.Target = CtrlFactory.Instance.CreateICtrlTarget(m_LogType);
			this.Directory = CtrlFactory.Instance.CreateICtrlDirectory(m_LogType);
		}
		#endregion  // Constructors

		#region Properties
		private int m_DCSettingsID;
		/// <summary>
		/// Get/Set the ID of the DCSettings
		/// </summary>
		public int DCSettingsID
		{
			get { return m_DCSettingsID; }
			set
			{
				if (m_DCSettingsID != value)
				{
					m_DCSettingsID = value;
					OnPropertyChanged("DCSettingsID");
				}
			}
		}
		private byte m_Index;
		/// <summary>
		/// Get/Set Index of the settings
		/// </summary>
		public byte Index
		{
			get { return m_Index; }
			set
			{
				if (m_Index != value)
				{
					m_Index = value;
					OnPropertyChanged("Index");
				}
			}
		}
		private ICtrlTarget m_Target;
		/// <summary>
		/// Get/Set Target
		/// </summary>
		public ICtrlTarget Target
		{
			get { return m_Target; }
			set
			{
				if (m_Target != value)
				{
					m_Target = value;
					OnPropertyChanged("Target");
				}
			}
		}
		private ICtrlDirectory m_Directory;
		/// <summary>
		/// Get/Set Directory
		/// </summary>
		public ICtrlDirectory Directory
		{
			get { return m_Directory; }
			set
			{
				if (m_Directory != value)
				{
					m_Directory = value;
					OnPropertyChanged("Directory");
				}
			}
		}
		private string m_InputName;
		/// <summary>
		/// InputName
		/// </summary>
		public string InputName
		{
			get { return m_InputName; }
			set
			{
				if (m_InputName != value)
				{
					m_InputName = value;
					OnPropertyChanged("InputName");
				}
			}
		}
		#endregion  // Properties

		#region Methods
		/// <summary>
		/// Set the value of the variable with the value of _obj
		/// </summary>
		/// <param name="_obj">An ICtrlDCTarget Object</param>
		public void Set(ICtrlDCTarget _obj)
		{
			try
			{
				this.DCSettingsID = _obj.DCSettingsID;
				this.Index = _obj.Index;
				// Shares the caller's Target and Directory objects by reference rather than
				// copying them.
				this.Target = _obj.Target;
				this.Directory = _obj.Directory;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Parse an ILogicDCTarget object and put the datas in the current object
		/// </summary>
		/// <param name="SourceObj">An ILogicDCTarget Object</param>
		public override void From(ILogicDCTarget SourceObj)
		{
			try
			{
				this.DCSettingsID = SourceObj.DCSettingsID.Value;
				this.Index = SourceObj.Index.Value;
				(this.Target as ICtrlTargetInternal).From(SourceObj.Target);
				(this.Directory as ICtrlInternalDirectory).From(SourceObj.Directory);
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Make an ILogicDCTarget object with the datas from this object and return it
		/// </summary>
		/// <returns>An ILogicDCTarget</returns>
		public override ILogicDCTarget To()
		{
			// Always builds a new logic object, so each call returns a separate instance.
			ILogicDCTarget DCTarget = LogicFactory.Instance.CreateILogicDCTarget(m_LogType);
			try
			{
				DCTarget.DCSettingsID.Value = this.DCSettingsID;
				DCTarget.Index.Value = this.Index;
				DCTarget.Target = (this.Target as ICtrlTargetInternal).To();
				DCTarget.Directory = (this.Directory as ICtrlInternalDirectory).To();
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return DCTarget;
		}

		/// <summary>
		/// Clone this instance
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			ICtrlDCTargetInternal DCTarget = (ICtrlDCTargetInternal)(CtrlFactoryInternal.Instance.CreateICtrlDCTargetInternal(m_LogType));
			try
			{

				//assign value to newly created object
				DCTarget.Directory = CtrlFactory.Instance.CreateICtrlDirectory(m_LogType);
				(DCTarget.Directory as ICtrlInternalDirectory).From((m_Directory as ICtrlInternalDirectory).To());
				DCTarget.DCSettingsID = this.DCSettingsID;
				DCTarget.Index = this.Index;
				DCTarget.Target = CtrlFactory.Instance.CreateICtrlTarget(m_LogType);
				(DCTarget.Target as ICtrlTargetInternal).From((m_Target as ICtrlTargetInternal).To());
				// A null InputName becomes an empty string in the clone.
				DCTarget.InputName = m_InputName != null ? m_InputName : "";
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return DCTarget;
		}
		#endregion  // Methods

		#region IEquatable<ILogDCTarget> Members

		bool IEquatable<ILogicDCTarget>.Equals(ILogicDCTarget other)
		{
			bool returnValue = false;
			// Equality depends on DCSettingsID alone; Index, Target and Directory are ignored.
			if (this.DCSettingsID == other.DCSettingsID)
			{
				returnValue = true;
			}
			return returnValue;
		}

		#endregion
	}//DCTarget
}
