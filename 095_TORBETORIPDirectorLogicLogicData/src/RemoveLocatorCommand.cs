using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation ILogicRemoveLocatorCommand
    /// </summary>
    internal class RemoveLocatorCommand : TimelineCommand, ILogicRemoveLocatorCommand
    {
    	#region Attributes
        /// <summary>
        /// Track Time Code
		/// </summary>
        private int m_TC;

        /// <summary>
        /// Sequential number of the Locator (Position in the Location collection in LogicLocationManager)
		/// </summary>
        private int m_index;
		
	    /// <summary>
		/// Locator description
		/// </summary>
        private String m_description;
        
    	#endregion    
    
    	#region Implementations of Interfaces
    	
		/// <summary>
        /// Track Time Code
		/// </summary>
		public int TC
        {
            get { return m_TC; }
            set { m_TC = value; }
        }

        /// <summary>
        /// Sequential number of the Locator (Position in the Location collection in LogicLocationManager)
		/// </summary>
		public int Index
        {
            get { return m_index; }
            set    { m_index = value; }
        }
		
		/// <summary>
		/// Locator description
		/// </summary>
		public String Description
        {
            get	{ return m_description; }
            set { m_description = value; }
        }
		
    	#endregion
    
    	#region Methods
		/// <summary>
		/// Only stores the values; no track or timeline context is set here.
		/// </summary>
		public RemoveLocatorCommand(ILogicDataTimelineElem _elt, LogicModes _mode, int _tc, int _index, string _description)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            Type = (int)LogicCommandType.TLRemoveLocator;
            m_description = _description;
            m_index = _index;
            m_TC = _tc;
        }

        public override ILogicCommand Undo()
        {
			
			// Unlike the other commands, Undo and Redo return null, so callers must handle a null
			// result.
			return null;
        }

        public override ILogicCommand Redo()
        {
			return null;
        }

        public override string ToString()
        {
			// Throws when the command was built without an element.
			return "Remove Locator " + TimeLineElement.ID;
        }

        
        /// <summary>
        /// Sends nothing and leaves Ticket unchanged.
        /// </summary>
        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
        }
    	#endregion
    }
}
