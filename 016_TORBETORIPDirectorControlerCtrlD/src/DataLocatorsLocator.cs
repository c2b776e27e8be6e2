/*
 * Converts a locator record between the logic layer's ILogicDataLocatorsLocator and a
 * controller-side holder that exposes each field through a wrapper property. From copies values in
 * from a clone of a logic object, and To builds a logic object from the current values. Both
 * methods share the m_ILogicDataLocatorsLocator field, and each call replaces it. Exceptions in
 * either direction are logged under the CtrlData log type rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class DataLocatorsLocator : ICtrlDataLocatorsLocatorInternal
	{
		public DataPrimitif<int> Id{ get { return m_Id;} }
		public DataPrimitif<int> ParentId{ get { return m_ParentId;} }
		public DataPrimitif<string> Description{ get { return m_Description;} }
		public DataPrimitif<int> ElementId{ get { return m_ElementId;} }
		public DataPrimitif<byte> ElementType{ get { return m_ElementType;} }
		public DataObject<TimeCode> TimeCodePrimary{ get { return m_TimeCodePrimary;} }
		public DataPrimitif<byte> PrimaryType{ get { return m_PrimaryType;} }
		public DataObject<TimeCode> TimeCodeTod{ get { return m_TimeCodeTod;} }
		public DataObject<TimeCode> TimeCodeUser{ get { return m_TimeCodeUser;} }
		public DataPrimitif<int> Color{ get { return m_Color;} }
		public DataPrimitif<byte> Action{ get { return m_Action;} }
		public DataPrimitif<byte> TCNegative{ get { return m_TCNegative;} }
		public DataObject<TimeCode> VirtualTimecode{ get { return m_VirtualTimecode;} }
		
		/// <summary>
		/// Holds the logic object the last From or To call worked on: the clone in From, the
		/// factory-made object in To.
		/// </summary>
		private ILogicDataLocatorsLocator m_ILogicDataLocatorsLocator;
		
		public void From( ILogicDataLocatorsLocator _obj )
		{
			try
			{
				// Works on a clone rather than _obj itself, so the holders taken over below belong
				// to the clone, not to the caller's object.
				m_ILogicDataLocatorsLocator = _obj.Clone().ReturnValue;
			
				// The non-timecode fields take over the clone's own holders and replace the ones
				// created at construction. The four timecode fields instead keep this object's
				// holders and receive a cloned TimeCode value.
				m_Id = m_ILogicDataLocatorsLocator.Id;
				m_ParentId = m_ILogicDataLocatorsLocator.ParentId;
				m_Description = m_ILogicDataLocatorsLocator.Description;
				m_ElementId = m_ILogicDataLocatorsLocator.ElementId;
				m_ElementType = m_ILogicDataLocatorsLocator.ElementType;
				m_TimeCodePrimary.Value = (TimeCode)m_ILogicDataLocatorsLocator.TimeCodePrimary.Value.Clone();
				m_PrimaryType = m_ILogicDataLocatorsLocator.PrimaryType;
				m_TimeCodeTod.Value = (TimeCode)m_ILogicDataLocatorsLocator.TimeCodeTod.Value.Clone();
				m_TimeCodeUser.Value = (TimeCode)m_ILogicDataLocatorsLocator.TimeCodeUser.Value.Clone();
				m_Color = m_ILogicDataLocatorsLocator.Color;
				m_Action = m_ILogicDataLocatorsLocator.Action;
				m_TCNegative = m_ILogicDataLocatorsLocator.TCNegative;
				m_VirtualTimecode.Value = (TimeCode)m_ILogicDataLocatorsLocator.VirtualTimecode.Value.Clone();
	
			}
			catch( Exception e )
			{
				// An exception part way through leaves the fields copied so far in place and the
				// rest unchanged, and the caller learns of it only through the log.
				InfraStaticPublic.Instance.Log.AddException( m_LogType, e );
			}
		}
		
		public ILogicDataLocatorsLocator To()
		{
			try
			{
				// Asks the factory for the logic object to fill rather than reusing the clone kept
				// from From.
				m_ILogicDataLocatorsLocator = LogicFactory.Instance.CreateILogicDataLocatorsLocator("DataTimelineTag.To()");
			  	
			  	// Each cast reads the plain value out of this object's wrapper before it is
			  	// written into the logic object's matching field.
			  	m_ILogicDataLocatorsLocator.Action.Value = (byte)this.Action;
			  	m_ILogicDataLocatorsLocator.Color.Value = (int)this.Color;
			  	m_ILogicDataLocatorsLocator.Description.Value = (string)this.Description;
			  	m_ILogicDataLocatorsLocator.ElementId.Value = (int)this.ElementId;
			  	m_ILogicDataLocatorsLocator.ElementType.Value = (byte)this.ElementType;
			  	m_ILogicDataLocatorsLocator.Id.Value = (int)this.Id;
			  	m_ILogicDataLocatorsLocator.ParentId.Value = (int)this.ParentId;
			  	m_ILogicDataLocatorsLocator.PrimaryType.Value = (byte)this.PrimaryType;
			  	m_ILogicDataLocatorsLocator.TCNegative.Value = (byte)this.TCNegative;
			  	// Cloning keeps the returned object and this holder from sharing a TimeCode
			  	// instance.
			  	m_ILogicDataLocatorsLocator.TimeCodePrimary.Value = (TimeCode)this.TimeCodePrimary.Value.Clone();
			  	m_ILogicDataLocatorsLocator.TimeCodeTod.Value = (TimeCode)this.TimeCodeTod.Value.Clone();
			  	m_ILogicDataLocatorsLocator.TimeCodeUser.Value = (TimeCode)this.TimeCodeUser.Value.Clone();
			  	m_ILogicDataLocatorsLocator.VirtualTimecode.Value = (TimeCode)this.VirtualTimecode.Value.Clone();
				
				return m_ILogicDataLocatorsLocator;
			}
			catch( Exception e )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType, e );
			}
			// Reached only after a logged exception, so callers must handle a null result.
			return null;
		}
		
		#region Variables
		/// <summary>
		/// Category passed to the log with each exception caught in From and To.
		/// </summary>
		protected	string	m_LogType = "CtrlData";
  		/// <summary>
  		/// Each holder starts empty, so the properties can be read before From has ever run.
  		/// </summary>
  		protected	DataPrimitif<int>	m_Id = new DataPrimitif<int>();
		protected	DataPrimitif<int>	m_ParentId = new DataPrimitif<int>();
		protected	DataPrimitif<string>	m_Description = new DataPrimitif<string>();
		protected	DataPrimitif<int>	m_ElementId = new DataPrimitif<int>();
		protected	DataPrimitif<byte>	m_ElementType = new DataPrimitif<byte>();
		/// <summary>
		/// Timecode holders are created once here and never reassigned; From only replaces the
		/// TimeCode inside them.
		/// </summary>
		protected	DataObject<TimeCode>	m_TimeCodePrimary = new DataObject<TimeCode>();
		protected	DataPrimitif<byte>	m_PrimaryType = new DataPrimitif<byte>();
		protected	DataObject<TimeCode>	m_TimeCodeTod = new DataObject<TimeCode>();
		protected	DataObject<TimeCode>	m_TimeCodeUser = new DataObject<TimeCode>();
		protected	DataPrimitif<int>	m_Color = new DataPrimitif<int>();
		protected	DataPrimitif<byte>	m_Action = new DataPrimitif<byte>();
		protected	DataPrimitif<byte>	m_TCNegative = new DataPrimitif<byte>();
		protected	DataObject<TimeCode>	m_VirtualTimecode = new DataObject<TimeCode>();
		#endregion Variables
	}
}
