namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Public face of a source dictionary; ICtrlSourceDictInternal adds the parent clip grouping.
	/// No class implements it here.
	/// </summary>
	public interface ICtrlSourceDict
	{
	}
}
