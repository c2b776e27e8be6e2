/*
 * Carries the message text and the title for an error message box.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicShowErrorMessageBoxParams
    {
	    string Message { get; set; }
	    string Title { get; set; }
    }
}
