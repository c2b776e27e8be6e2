using System;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;

namespace TimeLineObjects
{
    /// <summary>
    /// Asks whether a timeline is copied or moved, and what of it: the edit list only, or the
    /// edit list with short or long copies of its clips. ShowDialog answers Yes for a copy, No for
    /// a move and Cancel; ChoosenType holds the part chosen.
    /// </summary>
    public class FormCopyMoveTL : IpdForm
    {
        public enum copyMoveType
        {
            NONE,
            EDL_ONLY,
            COPY_SHORT,
            COPY_LONG
        }

        private RadioButton rbEdlOnly = new RadioButton();
        private RadioButton rbShort = new RadioButton();
        private RadioButton rbLong = new RadioButton();
        private Button btnCopy = new Button();
        private Button btnMove = new Button();
        private Button btnCancel = new Button();

        public FormCopyMoveTL()
        {
            Text = "Copy / Move timeline";
            ClientSize = new Size(330, 160);
            rbEdlOnly.Text = "Edit list only";
            rbEdlOnly.SetBounds(12, 10, 300, 22);
            rbEdlOnly.Checked = true;
            rbShort.Text = "Edit list and short copies of the clips";
            rbShort.SetBounds(12, 34, 300, 22);
            rbLong.Text = "Edit list and long copies of the clips";
            rbLong.SetBounds(12, 58, 300, 22);
            btnCopy.Text = "Copy";
            btnCopy.DialogResult = DialogResult.Yes;
            btnCopy.SetBounds(60, 95, 80, 26);
            btnMove.Text = "Move";
            btnMove.DialogResult = DialogResult.No;
            btnMove.SetBounds(150, 95, 80, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(240, 95, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { rbEdlOnly, rbShort, rbLong, btnCopy, btnMove, btnCancel });
            CancelButton = btnCancel;
        }

        public copyMoveType ChoosenType
        {
            get { return rbLong.Checked ? copyMoveType.COPY_LONG : rbShort.Checked ? copyMoveType.COPY_SHORT : copyMoveType.EDL_ONLY; }
        }
    }
}
