/*
 * A command that stores the given byte in the inherited m_25msMultiplicator field.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class SetBuzzer : SendCommandData, ILogicSetBuzzer
	{
		#region Constructor
		public SetBuzzer(byte _25msMultiplicator)
		{
			this.m_25msMultiplicator = _25msMultiplicator;
		}
		#endregion
	}
}
