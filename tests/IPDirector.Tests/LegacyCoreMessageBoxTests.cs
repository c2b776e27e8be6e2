/*
 * Tests the ZensaRo message box in two ways. In the first, a WinForms timer polls the open forms
 * while Show blocks, finds the Yes button by name, records the form and its layout, and clicks the
 * button. The assertions then check the title, the layout and the answer. In the second, the
 * static ShowMessageBox switch is turned off, the answers given without any form are checked, and
 * the switch is then restored.
 */
using System.Windows.Forms;
using LorviDor;
using TORVOLINMessageBox;
using Xunit;

namespace IPDirector.Tests
{
    // 037: the message box (ZensaRo, an IpdForm) opens with the buttons asked for and answers with the one clicked.
    public class LegacyCoreMessageBoxTests
    {
        [Fact]
        public void MessageBoxAnswersWithTheClickedButton()
        {
            ZensaRo shown = null;
            bool laidOut = false;
            // A Forms timer ticks through the message loop that the modal Show pumps, so the
            // handler runs while the box is open, on the same thread.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ZensaRo && form.Visible)
                    {
                        // Stopping before the click keeps a later tick from clicking a second box.
                        timer.Stop();
                        shown = (ZensaRo)form;
                        IpdButton yes = (IpdButton)form.Controls.Find("pYesNobYes", true)[0];
                        // the button shows, inside the form's client area
                        laidOut = yes.Visible && yes.Width > 0 && form.ClientRectangle.Contains(form.RectangleToClient(yes.RectangleToScreen(yes.ClientRectangle)));
                        yes.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            DialogResult answer = ZensaRo.MessageBox.Show("Delete the clip?", "Clip", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            timer.Dispose();

            Assert.NotNull(shown);
            Assert.Equal("Clip", shown.Text);
            Assert.True(laidOut);
            Assert.Equal(DialogResult.Yes, answer);
        }

        [Fact]
        public void HiddenMessageBoxGivesTheSafeAnswer()
        {
            // ShowMessageBox is static, so the finally block must reset it, or later tests would
            // get answers without a form.
            ZensaRo.ShowMessageBox = false;
            try
            {
                // With no form shown, YesNo answers No and AbortRetryIgnore answers Ignore.
                Assert.Equal(DialogResult.No, ZensaRo.MessageBox.Show("Delete the clip?", "Clip", MessageBoxButtons.YesNo));
                Assert.Equal(DialogResult.Ignore, ZensaRo.MessageBox.Show("Retry?", "Clip", MessageBoxButtons.AbortRetryIgnore));
            }
            finally
            {
                ZensaRo.ShowMessageBox = true;
            }
        }
    }
}
