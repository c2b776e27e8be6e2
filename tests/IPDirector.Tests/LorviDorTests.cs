using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using LorviDor.TimeCodeEdit;
using Xunit;

namespace IPDirector.Tests
{
    // 078: the time code box takes a typed time code and gives it back as its value; the controls paint
    // their own styles.
    public class LorviDorTests
    {
        [Fact]
        public void TimeCodeBoxGivesBackTheTypedTimeCode()
        {
            using (Form form = new Form())
            {
                IpdTimeCode box = new IpdTimeCode();
                form.Controls.Add(box);
                form.Show();
                TimeCodeGlobalInfo gone = null;
                box.GotoTC += (sender, e) => gone = e.TimeCodeGlobalInfo;

                box.EnterInEditMode();
                MaskedTextBox text = (MaskedTextBox)box.Controls["m_TextBox"];
                text.Text = "10:20:30:12";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { new KeyEventArgs(Keys.Enter) });

                Assert.NotNull(gone);
                Assert.Equal("10:20:30:12", box.Value.PrimaryTc.Value.ToString(true, false, false));
                Assert.False(box.EditMode);
            }
        }

        // The channel status control fills its rounded background with the gradient colours it is given.
        [Fact]
        public void ChannelStatusPaintsItsBackgroundInItsColours()
        {
            using (Form form = new Form())
            {
                IpdChannelStatus status = new IpdChannelStatus();
                form.Controls.Add(status);
                form.Show();
                status.BackGroundColorFrom = Color.Blue;
                status.BackGroundColorTo = Color.Blue;

                using (Bitmap bitmap = new Bitmap(status.Width, status.Height))
                {
                    status.DrawToBitmap(bitmap, new Rectangle(Point.Empty, status.Size));
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(98, 20).ToArgb());   // right of both labels
                }
            }
        }

        // Painting the time code button of a tool strip raises its Paint event once.
        [Fact]
        public void TimeCodeStripButtonPaintsOnce()
        {
            using (Form form = new Form())
            {
                ToolStrip strip = new ToolStrip();
                StripTC button = new StripTC();
                strip.Items.Add(button);
                form.Controls.Add(strip);
                form.Show();
                int paints = 0;
                button.Paint += (sender, e) => paints++;

                using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
                {
                    strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
                }
                Assert.Equal(1, paints);
            }
        }
    }
}
