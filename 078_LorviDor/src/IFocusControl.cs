using System.Windows.Forms;

namespace LorviDor
{
	/// <summary>
	/// Implementers declare their own focus neighbours; nothing in this interface moves focus
	/// itself.
	/// </summary>
	public interface IFocusControl
	{
			Control NextControlToFocus	{ get; set; }											// Le control à aller lors du passage à l'autre
			Control PreviousControlToFocus { get; set; }											// Le control à aller avant
			bool ActiveNextControlOnEnter { get; set; }  											// Active l'appel à la proriété NextControlToFocus si l'enter est pressé

	}
}
