/*
 * Contract for timeline children that raise an event when a player control is clicked.
 */
namespace TimeLine
{
	public interface ITimeLineChild
	{
		event System.EventHandler ePlayerControlClick;
	}
}
