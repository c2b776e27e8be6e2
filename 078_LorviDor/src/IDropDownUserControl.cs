using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Contract for a user control that drops down from a DataGridView cell.
    /// </summary>
    public interface IDropDownUserControl
    {
        void Showing(DataGridViewCell _Cell);										// Appellé à l'ouverture du userControl
        void Closing();																// Appellé avant la fermeture du userControl
    }
}
