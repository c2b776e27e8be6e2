/*
 * Declares an internal generic class over three type parameters, with no members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class CtrlListInternal<T, U, V>
	{
	}
}
