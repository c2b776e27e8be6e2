/*
 * A form that stores the element accessor together with either one element ID or an array of IDs,
 * depending on the constructor used. The field set by the other constructor keeps its default, 0
 * or null. GroupIDs is an auto-property that nothing here assigns.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class frmPublish : Form
    {
        private DAElements _Element;
        private int _ElementID;
        private int[] _ElementsIDs;

        public frmPublish(DAElements _Element, int _ElementID)
        {
            this._Element = _Element;
            this._ElementID = _ElementID;
        }

        public frmPublish(DAElements _Element, int[] _ElementsIDs)
        {
            this._Element = _Element;
            this._ElementsIDs = _ElementsIDs;
        }

        public int[] GroupIDs { get; set; }
    }
}
