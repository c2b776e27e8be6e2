using System.Reflection;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor.TimeCodeEdit;
using Xunit;

namespace IPDirector.Tests
{
    // 078: the time code box takes a typed time code and gives it back as its value.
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
    }
}
