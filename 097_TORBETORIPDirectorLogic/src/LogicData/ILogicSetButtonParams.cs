/*
 * Three settable flags passed together when setting a button: EnabledOrChecked, PlayOrPause and
 * Value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetButtonParams
    {
	    bool EnabledOrChecked { get; set; }
	    bool PlayOrPause { get; set; }
	    bool Value { get; set; }
    }
}
