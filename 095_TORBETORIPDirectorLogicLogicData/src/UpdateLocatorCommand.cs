/*
 * Records a locator change on a timeline element as a timeline command. The constructor stores the
 * element, the mode, the TC and NewTC values, the index and the description, and sets the command
 * type to TLUpdateLocator. The public properties let callers read or change these values after
 * construction.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class UpdateLocatorCommand : TimelineCommand, ILogicUpdateLocatorCommand
    {
        #region FIELD
        /// <summary>
        /// The only constructor overwrites all four fields, so these initial values are replaced at
        /// construction; Description can still become null if null is passed in.
        /// </summary>
        private int m_TC = 0;
        private int m_newTC = 0;
        private int m_index = 0;
        private string m_description = "";
        #endregion

        #region PUBLIC METHODS
        public int TC{
            get { 
                return m_TC; 
            }
            set { 
                m_TC = value;
            }
        }

        public int NewTC{
            get { 
                return m_newTC; 
            }
            set { 
                m_newTC = value;
            }
        }

        public int Index{
            get { 
                return m_index;
            }
            set {
                m_index = value;
            }
        }

        public string Description{
            get { 
                return m_description;
            }
            set { 
                m_description = value;
            }
        }
        #endregion

        #region CONSTRUCTOR
        public UpdateLocatorCommand(ILogicDataTimelineElem _elt, 
                                    LogicTimeline.LogicModes _mode, 
                                    int _tc,
                                    int _newTc,
                                    int _index, 
                                    string _description)
            : base()
        {
            // Unlike the slide and slip commands, this constructor does not set TimelineTracks, so
            // it keeps whatever the base constructor leaves.
            TimeLineElement = _elt;
            Mode = _mode;
            Type = (int)LogicCommandType.TLUpdateLocator;
            m_description = _description;
            m_index = _index;
            m_TC = _tc;
            m_newTC = _newTc;
        }
        #endregion

        #region INTERNAL METHODS
        public override ILogicCommand Undo()
        {
            return null;
        }

        public override ILogicCommand Redo()
        {
            return null;
        }

        public override string ToString()
        {
            // Reads TimeLineElement.ID, so it throws if the command was built with a null element.
            return "Update Locator " + TimeLineElement.ID;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
        }
        #endregion
    }
}
