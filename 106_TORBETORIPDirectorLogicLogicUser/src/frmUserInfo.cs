/*
 * A form that stores its two constructor arguments, an integer and an options string, in fields
 * and defines nothing else.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class frmUserInfo : Form
    {
        private int p;
        private string _options;

        public frmUserInfo(int p, string _options)
        {
            this.p = p;
            this._options = _options;
        }
    }
}
