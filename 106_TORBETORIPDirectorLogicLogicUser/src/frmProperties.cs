/*
 * A form that only stores the element accessor and the single element ID passed to its
 * constructor; it defines no controls or other behaviour.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class frmProperties : Form
    {
        private DAElements _Element;
        private int _ElementID;

        public frmProperties(DAElements _Element, int _ElementID)
        {
            this._Element = _Element;
            this._ElementID = _ElementID;
        }
    }
}
