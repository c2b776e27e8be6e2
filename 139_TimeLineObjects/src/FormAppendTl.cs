/*
 * Shows a small dialog with Open, Append and Cancel and reports the choice through DialogResult:
 * Yes for Open, No for Append, Cancel for Cancel. O, A (either case) and Escape press the matching
 * button. The shortcut handler is attached to the form and to each button, so it works whichever
 * control has focus.
 */
using System;
using System.Windows.Forms;

namespace TimeLineObjects
{
    public partial class FormAppendTl : LorviDor.IpdForm
    {
        public FormAppendTl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls created there already exist when the
            // colours are applied.
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            // Key presses go to the focused control, which is why the same handler is attached to
            // the form and to all three buttons.
            this.KeyPress += new KeyPressEventHandler(FormAppendTl_KeyPress);
            this.btnOpen.KeyPress += new KeyPressEventHandler(FormAppendTl_KeyPress);
            this.btnCancel.KeyPress += new KeyPressEventHandler(FormAppendTl_KeyPress);
            this.btnAppend.KeyPress += new KeyPressEventHandler(FormAppendTl_KeyPress);
        }

        private void FormAppendTl_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if ((e.KeyChar == 'O') || (e.KeyChar == 'o'))
            {
                this.btnOpen.PerformClick();
            }
            else if ((e.KeyChar == 'A') || (e.KeyChar == 'a'))
            {
                this.btnAppend.PerformClick();
            }
            else if (e.KeyChar == (int)Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Open is reported as Yes and Append as No, so callers must map these results back to
            // the buttons.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnAppend_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormAppendTl_Activated(object sender, EventArgs e)
        {
            this.Refresh();
        }
    }
}
