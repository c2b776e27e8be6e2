/*
 * Form that clears all its child controls on closing, before the base closing logic runs.
 */
using System.Windows.Forms;

using LorviDor;

namespace PlayerControler.Players
{
	class FormOCX : IpdForm
	{
        #region Override methods
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			this.Controls.Clear();
			base.OnClosing(e);
		}
        #endregion
	}
}
