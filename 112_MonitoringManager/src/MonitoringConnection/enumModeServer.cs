/*
 * Server modes, with explicit values from Closed at zero to three.
 */
namespace MonitoringConnection
{
	public enum enumModeServer
	{
		Closed=0,
		Opened=1,
		Opening=2,
		OpeningSocket=3,
	}
}
