using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>Grid column whose cells are buttons showing the cell's value; a click is handled by the grid's CellContentClick.</summary>
    public class IpdCustomButtonGridColumn : DataGridViewButtonColumn
    {
        public IpdCustomButtonGridColumn()
        {
            FlatStyle = FlatStyle.Flat;
        }
    }
}
